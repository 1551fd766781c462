/*
 * Animates a character in two timed steps: the Animator's "ON" trigger fires four seconds after
 * start and "Move" one second after that. No scene is loaded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lab_person_script : MonoBehaviour
{

    private Animator anim;


    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        StartCoroutine(Infront());
    }


    IEnumerator Infront()
    {

        yield return new WaitForSeconds(4);
        anim.SetTrigger("ON");
        StartCoroutine(Move());
    }

    IEnumerator Move()
    {

        yield return new WaitForSeconds(1);
        anim.SetTrigger("Move");
    }
}
