using UnityEngine;

public class Scene_changer_off_script : MonoBehaviour
{
    public Animator Scene_anim;
    // Start is called before the first frame update
    void Start()
    {
        // Replaces any Animator assigned in the Inspector with the one on this object.
        Scene_anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
