using UnityEngine;

public class Scientist_jetpack_Level17_script : MonoBehaviour
{
    public float speed;
    private Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        anim.SetBool("isDead", false);
    }

    // Update is called once per frame
    void Update()
    {
        // Moves along its own left axis at speed units per second, independent of frame rate.
        transform.Translate(Vector2.left * speed * Time.deltaTime);
    }

    void OnTriggerEnter2D(Collider2D collider)
    {
        GameObject obj = collider.gameObject;
        // Removed on reaching an object named exactly CastleWall.
        if (obj.name.Equals("CastleWall"))
        {
            Destroy(gameObject);
        }


    }
}
