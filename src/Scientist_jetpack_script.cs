/*
 * A flying enemy that drifts along its local left until damage drops its health to zero. It then
 * drops its collider, plays the dead animation and is destroyed 1.5 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Scientist_jetpack_script : MonoBehaviour
{
 public float speed;
    public int health = 100;

	private Animator anim;
	private BoxCollider2D boxCollider2D;
	void Start()
	{
		anim = GetComponent<Animator>();
		anim.SetBool("isDead",false);
		boxCollider2D = GetComponent<BoxCollider2D>();
    }

    void Update()
    {
        // Stopping once health is under 1 keeps the body still while it dies.
        if(health>=1){
        transform.Translate(Vector2.left*speed*Time.deltaTime);
        }
    }

	 public void TakeDamage(int damage){
		health-=damage;
		if(health<=0){
			Destroy(boxCollider2D);
		Die();
		}
		
	}

	private void Die(){
     anim.SetBool("isDead",true);
     StartCoroutine(Death());
    }

    IEnumerator Death(){
    yield return new WaitForSeconds(1.5f);
        Destroy(gameObject);
    }

}
