/*
 * Loads "Cutscene Castle" when a GameObject named exactly "Player" enters this trigger; other
 * colliders are ignored.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class CastleWall_script : MonoBehaviour
{

    

    void OnTriggerEnter2D(Collider2D collider)
    {
        GameObject obj = collider.gameObject;
        if (obj.name.Equals("Player"))
        {
            SceneManager.LoadScene("Cutscene Castle");
        }


    }
}
