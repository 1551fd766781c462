/*
 * Waits 8 seconds after the object starts, then fires its Animator's "ON" trigger once, so the
 * animation begins on a fixed delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class Scientist_no_face_2_script : MonoBehaviour
{
    private Animator anim;

    void Start()
    {
        anim = GetComponent<Animator>();
        StartCoroutine(On());
    }

    IEnumerator On(){
          yield return new WaitForSeconds(8);
          anim.SetTrigger("ON");
        }
}
