/*
 * Runs a timed cutscene: 1.5 seconds after start the Animator's "ON" trigger fires, and 3.5
 * seconds after that sceneName is loaded, five seconds overall.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class cutsene_mountain_2_script : MonoBehaviour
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

        yield return new WaitForSeconds(1.5f);
        anim.SetTrigger("ON");

        StartCoroutine(Next());
    }

    IEnumerator Next()
    {

        yield return new WaitForSeconds(3.5f);
        SceneManager.LoadScene(sceneName);
    }
}
