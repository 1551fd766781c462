using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lab_script : MonoBehaviour
{
    private Animator anim;


    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        StartCoroutine(Leave());
    }


    /// <summary>
    /// Fires ON once, 4 seconds after Start, then ends.
    /// </summary>
    IEnumerator Leave()
    {

        yield return new WaitForSeconds(4);
        anim.SetTrigger("ON");


    }
}
