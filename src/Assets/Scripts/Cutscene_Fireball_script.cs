/*
 * Runs a fixed cutscene: two seconds after start it fires the Animator's "Move" trigger, and two
 * seconds later it loads "Cutscene Castle dead", about four seconds in total.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Cutscene_Fireball_script : MonoBehaviour
{

    private Animator anim;


    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        StartCoroutine(Move());
    }

    IEnumerator Move()
    {

        yield return new WaitForSeconds(2);
        anim.SetTrigger("Move");

        StartCoroutine(Next());
    }

    IEnumerator Next()
    {

        yield return new WaitForSeconds(2);
        SceneManager.LoadScene("Cutscene Castle dead");
    }
}
