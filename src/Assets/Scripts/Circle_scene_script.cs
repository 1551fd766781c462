using UnityEngine;

public class Circle_scene_script : MonoBehaviour
{

     public Animator Circle_anim;
    // Start is called before the first frame update
    void Start()
    {
        // Replaces any Animator assigned in the Inspector with the one on this object.
        Circle_anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
