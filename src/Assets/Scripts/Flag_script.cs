/*
 * Ends a level when a fireball hits the flag. A collider whose GameObject is named like an
 * instantiated copy of either fireball prefab fires the "fire" trigger on anim, and two seconds
 * later sceneName is loaded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Flag_script : MonoBehaviour
{
    public Animator anim;

    public string sceneName;
    private Circle_scene_script circle_Scene_Script;
    // Start is called before the first frame update
    void Start()
    {
        circle_Scene_Script = gameObject.GetComponent<Circle_scene_script>();
    }

    void OnTriggerEnter2D(Collider2D collider)
    {
        GameObject obj = collider.gameObject;
        // The match is exact: Unity appends "(Clone)" to instantiated prefabs, so renaming a
        // fireball prefab stops this check from matching. Each hit starts its own LoadScene
        // coroutine.
        if (obj.name.Equals("Fireball(Clone)")|| obj.name.Equals("Fireball_Level13(Clone)"))
        {
            anim.SetTrigger("fire");
            StartCoroutine(LoadScene());
        }
        

    }

    IEnumerator LoadScene()
    {
        yield return new WaitForSeconds(2);
        SceneManager.LoadScene(sceneName);
    }
}
