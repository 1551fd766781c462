// Stand-in for the Unity engine: animator parameters, the camera and the UI text and slider.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // Parameters only: clips and their playing are the engine's art, left out.
    public class Animator : Component
    {
        internal Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        public void SetTrigger(string name) => parameters[name] = true;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var value) && value;
    }

    public class Camera : Component
    {
        public static Camera main => GameObject.all.Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Slider : Component
    {
        public float value;
    }
}
