/*
 * Runs a timed cutscene: after two seconds it fires "ON", two seconds later "Move", and two more
 * seconds later it loads "Level 16", six seconds after start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class Tank_boom_2_script : MonoBehaviour
{
    private Animator anim;

    void Start()
    {
        anim = GetComponent<Animator>();
        StartCoroutine(ON());
    }

    IEnumerator ON(){
          yield return new WaitForSeconds(2);
          anim.SetTrigger("ON");
          // Each step starts the next coroutine, so the delays add up rather than overlap.
          StartCoroutine(Move());
        }
    IEnumerator Move(){
          yield return new WaitForSeconds(2);
          anim.SetTrigger("Move");
         StartCoroutine(Next());
    }

    IEnumerator Next(){
           yield return new WaitForSeconds(2);
          SceneManager.LoadScene ("Level 16");
    }
}
