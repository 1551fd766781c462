using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class Thanks_script : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Next());
    }

     /// <summary>
     /// Eight seconds after load the application quits; the editor ignores this call.
     /// </summary>
     IEnumerator Next(){
         yield return new WaitForSeconds(8);
         Application.Quit();
    }
}
