/*
 * A tank boss with 2500 health that patrols between ledges, shows its health on a Slider and
 * switches to a faster second stage at half health. On reaching zero it plays its death trigger,
 * drops its collider and loads sceneName two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Tank_script_new : MonoBehaviour
{
    public int health = 2500;
    private EdgeCollider2D edgeCollider2D;
    public Slider healthBar;
    private Animator anim;
    public float speed;
    public Transform groundCheckNew;
	public float distance;
    public string sceneName;
    private bool movingLeft = true;
    void Start()
    {
        anim = GetComponent<Animator>();
        edgeCollider2D = GetComponent<EdgeCollider2D>();
    }

    void Update()
    {
        healthBar.value = health;

      if(health<=1250){
          anim.SetTrigger("stage2");
         // At 1250 or less the speed is forced to 90 every frame, so the 70 and 30 set by the
         // Player trigger only last in stage one.
         speed=90;
         transform.Translate(Vector2.left*speed*Time.deltaTime);
         RaycastHit2D groundInfoNew = Physics2D.Raycast(groundCheckNew.position,Vector2.down,distance);
	      if (groundInfoNew.collider == false){
		   if(movingLeft == true){
			  transform.eulerAngles =  new Vector3(0,-180,0);
			  movingLeft=false;
		   }else{
			  transform.eulerAngles =  new Vector3(0,0,0);
			  movingLeft=true;
		   }
      }
      }else{
        
        // Stage one moves at whatever speed currently holds: the Inspector value, or 70 for four
        // seconds after touching the Player, then 30.
        transform.Translate(Vector2.left*speed*Time.deltaTime);
        RaycastHit2D groundInfoNew = Physics2D.Raycast(groundCheckNew.position,Vector2.down,distance);
	      if (groundInfoNew.collider == false){
		   if(movingLeft == true){
			  transform.eulerAngles =  new Vector3(0,-180,0);
			  movingLeft=false;
		   }else{
			  transform.eulerAngles =  new Vector3(0,0,0);
			  movingLeft=true;
		   }
      }
      }

      // This block runs on every frame while health is zero or below, not just once.
      if(health<=0){
          anim.SetTrigger("tankdead");
          Destroy(edgeCollider2D);
           StartCoroutine(Next());
      }
    }
     
    
    public void TakeDamage(int damage){
		health-=damage;
    }

    void OnTriggerEnter2D(Collider2D collider){
       if(collider.gameObject.name.Equals("Player")){
        speed=70;
        
            StartCoroutine(SpeedDown());
        }
    }

    IEnumerator SpeedDown(){
           yield return new WaitForSeconds(4);
           speed=30;
    }

     IEnumerator Next(){
         yield return new WaitForSeconds(2);
         SceneManager.LoadScene (sceneName);
     }
}
