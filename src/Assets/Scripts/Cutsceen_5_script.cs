using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Cutsceen_5_script : MonoBehaviour
{

    public string sceneName;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Next());
    }

    IEnumerator Next()
    {

        // Holds the cutscene for eight seconds, then loads sceneName.
        yield return new WaitForSeconds(8);
        SceneManager.LoadScene(sceneName);
    }
}
