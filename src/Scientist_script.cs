/*
 * A patrolling enemy that walks and turns at ledges. On lethal damage it drops its collider, plays
 * the dead animation and is destroyed 1.5 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Scientist_script : MonoBehaviour
{
    public float speed;
    public int health = 100;
    public Transform groundCheckNew;
	public float distance;
    private bool movingLeft = true;
	private BoxCollider2D boxCollider2D;
	private Animator anim;

	void Start()
	{
		anim = GetComponent<Animator>();
		anim.SetBool("isDead",false);
		boxCollider2D = GetComponent<BoxCollider2D>();
		
    }

    void Update()
    {
        
		// Walking and ledge checks run only while health is at least 1, so a dying enemy stops in
		// place.
		if(health>=1){
		transform.Translate(Vector2.left*speed*Time.deltaTime);

	RaycastHit2D groundInfoNew = Physics2D.Raycast(groundCheckNew.position,Vector2.down,distance);
	// No ground below groundCheckNew within distance means a ledge, so it turns to face the other
	// way.
	if (groundInfoNew.collider == false){
		if(movingLeft == true){
			transform.eulerAngles =  new Vector3(0,-180,0);
			movingLeft=false;
		}else{
			transform.eulerAngles =  new Vector3(0,0,0);
			movingLeft=true;
		}
    }

	}}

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
