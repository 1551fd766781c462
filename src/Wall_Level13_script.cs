/*
 * Fetches its own BoxCollider2D at start, replacing whatever the Inspector assigned to the field.
 */
using UnityEngine;

public class Wall_Level13_script : MonoBehaviour
{
    public BoxCollider2D boxCollider2D;
   void Start(){
	    boxCollider2D = GetComponent<BoxCollider2D>();
	}

    void OnTriggerEnter2D(Collider2D collision){
    }
}
