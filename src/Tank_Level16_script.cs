/*
 * Loads the scene named by sceneName as soon as an object called Player enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Tank_Level16_script : MonoBehaviour
{
    public string sceneName;
	void OnTriggerEnter2D(Collider2D collider){
       if(collider.gameObject.name.Equals("Player")){
        SceneManager.LoadScene (sceneName);
           
        }
    }
}
