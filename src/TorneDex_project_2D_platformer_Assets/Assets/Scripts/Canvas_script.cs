using UnityEngine;

public class Canvas_script : MonoBehaviour
{
    /// <summary>
    /// Static, so a single value is shared by all instances and kept across scene loads.
    /// </summary>
    public static Canvas_script canvas_Script;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    
}
