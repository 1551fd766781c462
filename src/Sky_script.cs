/*
 * Runs a closing sequence: three seconds after start it fires the Animator's "ON" trigger, and
 * three seconds after that it loads the "Thanks" scene, six seconds in all.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Sky_script : MonoBehaviour
{
    private Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        StartCoroutine(On());
    }

  
    IEnumerator On(){
          yield return new WaitForSeconds(3);
          anim.SetTrigger("ON");
          StartCoroutine(Next());
    }

     IEnumerator Next(){
         yield return new WaitForSeconds(3);
          SceneManager.LoadScene ("Thanks");
    }
}
