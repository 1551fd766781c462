/*
 * Plays the closing cutscene: 2.5 seconds after start it fires the Animator's "ON" trigger, and
 * three seconds later it loads "End", 5.5 seconds in total.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Castle_death_2_script : MonoBehaviour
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

        yield return new WaitForSeconds(2.5f);
        anim.SetTrigger("ON");

        StartCoroutine(Next());
    }

    IEnumerator Next()
    {

        yield return new WaitForSeconds(3);
        SceneManager.LoadScene("End");
    }

}
