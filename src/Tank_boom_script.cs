/*
 * Two seconds after the object starts, it fires the Animator's "OFF" trigger once and then does
 * nothing further.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tank_boom_script : MonoBehaviour
{
    
    private Animator anim;
  
    void Start()
    {
        anim = GetComponent<Animator>();
        StartCoroutine(Off());
    }

    IEnumerator Off(){
          yield return new WaitForSeconds(2);
          anim.SetTrigger("OFF");
    }
}
