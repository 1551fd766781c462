    /*
     * Runs a chained cutscene on an Animator. The "Grow" trigger fires three seconds after start,
     * "Move" two seconds later, and sceneName loads four seconds after that, nine seconds in
     * total. Each coroutine starts the next one, so each wait counts from the previous step.
     */
    using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Camera_script : MonoBehaviour
{
    private Animator anim;
    public string sceneName;
    
    // Start is called before the first frame update
    void Start()
    {

        anim = GetComponent<Animator>();
        StartCoroutine(Grow());

    }


    IEnumerator Grow()
    {

        yield return new WaitForSeconds(3);
        anim.SetTrigger("Grow");
        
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

        yield return new WaitForSeconds(4);

        SceneManager.LoadScene(sceneName);
    }

}
