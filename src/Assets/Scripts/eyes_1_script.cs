/*
 * Plays a timed sequence: four seconds after start it fires the Animator's "ON" trigger, and two
 * seconds later it loads sceneName, six seconds in all.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class eyes_1_script : MonoBehaviour
{

    private Animator anim;
    public string sceneName;


    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        StartCoroutine(On());
    }


    IEnumerator On()
    {

        yield return new WaitForSeconds(4);
        anim.SetTrigger("ON");
        StartCoroutine(Next());
    }

    IEnumerator Next()
    {

        yield return new WaitForSeconds(2);

        SceneManager.LoadScene(sceneName);
    }
}
