/*
 * An enemy whose death loads the scene named by sceneName 1.5 seconds after it dies, either from
 * damage or from being touched by a fireball.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class Scientist_Level13_script : MonoBehaviour
{
    public BoxCollider2D boxCollider2D;
    public int health = 100;
	public string sceneName;

	void Start(){
	    boxCollider2D = GetComponent<BoxCollider2D>();
	}

    void OnTriggerEnter2D(Collider2D collider){
       // Unity names instantiated copies with a "(Clone)" suffix, so only spawned copies of the
       // Fireball_Level13 object match this test.
       if(collider.gameObject.name.Equals("Fireball_Level13(Clone)")){
           StartCoroutine(Death());
        }
    }
   

    IEnumerator LoadScene(){
	   yield return new WaitForSeconds(2);
	    SceneManager.LoadScene (sceneName);
	    }

    
    
    public void TakeDamage(int damage){
		health-=damage;
		if(health<=0){
			StartCoroutine(Death());
		}
		
	}

	IEnumerator Death(){
	  yield return new WaitForSeconds(1.5f);
	  SceneManager.LoadScene (sceneName);
	}
}
