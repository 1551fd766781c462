/*
 * Fires the Animator's "ON" trigger once, two seconds after start. It loads no scene and does
 * nothing afterward.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class eyes_script : MonoBehaviour
{
    private Animator anim;

   

    // Start is called before the first frame update
    void Start()
    {

        anim = GetComponent<Animator>();
        StartCoroutine(On());
    }


    IEnumerator On()
    {

        yield return new WaitForSeconds(2);
        anim.SetTrigger("ON");
    }
}
