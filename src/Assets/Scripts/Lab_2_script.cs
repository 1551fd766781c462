/*
 * Plays a timed sequence: seven seconds after start it fires the Animator's "ON" trigger, and four
 * seconds later it loads sceneName, eleven seconds in all.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Lab_2_script : MonoBehaviour
{
    private Animator anim;
    public string sceneName;
    
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        StartCoroutine(Appear());
    }


    IEnumerator Appear()
    {

        yield return new WaitForSeconds(7);
        anim.SetTrigger("ON");

        StartCoroutine(Next());
    }

    IEnumerator Next()
    {

        yield return new WaitForSeconds(4);

        SceneManager.LoadScene(sceneName);
    }
}
