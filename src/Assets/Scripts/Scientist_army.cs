using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Scientist_army : MonoBehaviour
{
    private Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        StartCoroutine(On());
    }
    /// <summary>
    /// Fires ON once, 12 seconds after Start.
    /// </summary>
    IEnumerator On()
    {

        yield return new WaitForSeconds(12);
        anim.SetTrigger("ON");

      
    }
}
