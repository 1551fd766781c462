/*
 * A projectile that flies along its local left at speed. It damages and removes itself on hitting
 * an object with a PlayerController, and otherwise expires after two seconds.
 */
using UnityEngine;

public class Tankball_script : MonoBehaviour
{
 
    public Rigidbody2D rb;
    public float speed = 100f;
    public int damage = 9999999;
    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, 2);
        rb.velocity = transform.right * -1f * speed;
    }

    void OnTriggerEnter2D(Collider2D hitInfo)
    {
        PlayerController playerController = hitInfo.GetComponent<PlayerController>();
        if (playerController != null)
            {
                playerController.TakeDamage(damage);
                Destroy(gameObject);
            }

    }
}
