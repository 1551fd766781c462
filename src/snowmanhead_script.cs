/*
 * A head that falls when the Player touches it: Player contact sets gravity to 2, and any other
 * trigger contact sets it to 0.
 */
using UnityEngine;

public class snowmanhead_script : MonoBehaviour
{
  private Rigidbody2D rb;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    private void OnTriggerEnter2D(Collider2D collider){

        if(collider.gameObject.name.Equals("Player")){
      rb.gravityScale = 2f;

        }
        else{
            rb.gravityScale = 0f;
        }
    }
}
