using UnityEngine;

/// <summary>
/// Empty marker; fireballs look for this component to know they hit the grid.
/// </summary>
public class Grid_script : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
