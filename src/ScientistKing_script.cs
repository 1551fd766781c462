/*
 * Plays an exit animation: four seconds after the object starts, it fires the Animator's "ON"
 * trigger once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ScientistKing_script : MonoBehaviour
{
    private Animator anim;
    void Start()
    {
        anim = GetComponent<Animator>();
        StartCoroutine(Leave());
    }

    void Update()
    {
        
    }

    IEnumerator Leave(){
          yield return new WaitForSeconds(4f);
          anim.SetTrigger("ON");
        }
}
