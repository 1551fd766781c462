/*
 * A walker that moves forward each frame, turns around at ledges found by a downward raycast, and
 * deletes itself on entering the CastleWall trigger.
 */
using UnityEngine;

public class Scientist_Level17_script : MonoBehaviour
{
    public float speed;
    public Transform groundCheckNew;
	public float distance;
    private bool movingLeft = true;
	
	private Animator anim;
    // Start is called before the first frame update
        
	void Start()
	{
		anim = GetComponent<Animator>();
		anim.SetBool("isDead",false);
    }

    // Update is called once per frame
    void Update()
    {
		
        // Translate works in local space, so after the 180-degree turn below, the same left vector
        // carries it the other way in the world.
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

	void OnTriggerEnter2D(Collider2D collider){
        if(collider.gameObject.name.Equals("CastleWall")){
				Destroy(gameObject);
        }
    } 

    
}
