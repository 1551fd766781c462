using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Dragon_script : MonoBehaviour
{

    private Animator anim;


    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        StartCoroutine(Grow());
    }


    /// <summary>
    /// Fires Grow once, 3 seconds after Start; no scene change follows.
    /// </summary>
    IEnumerator Grow()
    {

        yield return new WaitForSeconds(3);
        anim.SetTrigger("Grow");
    }
}
