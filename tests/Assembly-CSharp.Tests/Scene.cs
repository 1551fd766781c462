// Does the engine's part for the tests: loads a scene, runs its frames and places objects as a scene file would.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
    /// <summary>
    /// Gives Scene.New("Level 1") a built level. Other names load an empty scene.
    /// </summary>
    static Scene() => SceneManager.AddScene("Level 1", Level1.Build);

    // Loads the scene (an empty one unless registered) as a new game: lives full, not paused, time running, no key held.
    public static void New(string name = "Test")
    {
        // These statics outlive a scene, so each test resets them. This is also why tests run one
        // at a time.
        Life_script.lifeCounter = 15;
        PauseMenu_script.GameIsPaused = false;
        Input.Hold();
        Time.timeScale = 1f;
        Application.isQuitCalled = false;
        SceneManager.LoadScene(name);
        // One zero-length frame sets up the loaded objects without any time passing.
        Application.RunFrame(0f);
    }

    public static void Run(float seconds)
    {
        // Seconds round to 60 Hz frames: 0.05 s is 3 frames, 1/60 s is 1 frame, and 0 or less runs
        // none.
        for (int frame = 0; frame < Math.Round(seconds * 60); frame++) Application.RunFrame(1f / 60);
    }

    public static void Press(params string[] names)
    {
        // Only the named keys are held. A key held earlier stays down only if it is named again.
        Input.Hold(names);
        Run(1f / 60);
    }

    public static GameObject Make(string name, float x, float y, Transform parent = null)
    {
        var obj = new GameObject(name, parent);
        obj.transform.position = new Vector3(x, y, 0);
        return obj;
    }

    public static GameObject Box(string name, float x, float y, bool isTrigger = false)
    {
        var obj = Make(name, x, y);
        obj.AddComponent<BoxCollider2D>(new { isTrigger });
        return obj;
    }
}
