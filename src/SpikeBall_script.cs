/*
 * A boss with 2500 health that patrols between ledges and mirrors its health onto a Slider each
 * frame. It enters a faster second stage at half health and loads sceneName two seconds after
 * health reaches 1 or less.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class SpikeBall_script : MonoBehaviour
{
    public int health = 2500;
    private CircleCollider2D circleCollider2D;
    public Slider healthBar;
    private Animator anim;
    public float speed;
    public Transform groundCheckNew;
	public float distance;
    public string sceneName;
    private bool movingLeft = true;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        circleCollider2D = GetComponent<CircleCollider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // TakeDamage only subtracts; the Slider is refreshed from health here each frame.
        healthBar.value = health;

      if(health<=1250){
          // The trigger and this branch run on every frame at or below 1250, which is half of the
          // starting 2500.
          anim.SetTrigger("stage2");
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
        // Speed is set after this frame's move, so the first stage-two frame still uses the
        // Inspector speed.
        speed=60;
      }else{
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

      // A boss left with exactly 1 health also counts as beaten here.
      if(health<=1){
          Destroy(circleCollider2D);
           StartCoroutine(Next());
      }
    }
    
    public void TakeDamage(int damage){
		health-=damage;
    }

     IEnumerator Next(){
         yield return new WaitForSeconds(2);
         SceneManager.LoadScene (sceneName);
     }


}
