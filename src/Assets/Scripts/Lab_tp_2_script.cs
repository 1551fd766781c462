using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lab_tp_2_script : MonoBehaviour
{

    private Animator anim;


    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        StartCoroutine(On());
    }


    /// <summary>
    /// Fires ON once, one second after Start.
    /// </summary>
    IEnumerator On()
    {

        yield return new WaitForSeconds(1);
        anim.SetTrigger("ON");
    }
}
