/*
 * Horizontal-only player control. FixedUpdate sets x velocity from the Horizontal axis while
 * keeping y, and turns the object 180 degrees on Y when input points against its facing. Update
 * sets the "isRunning" Animator bool from the arrow and A/D keys. No jump, damage or death
 * handling is present.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Player_Controller_big : MonoBehaviour
{
    public bool facingRight = true;
    public float speed;
    private float moveInput;
    private Rigidbody2D rb;
    private bool isGrounded;
    public Transform GroundCheck;
    public float checkRadius;
    public LayerMask whatIsGround;
    private float horizontalMove;
    private Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
    }

    private void FixedUpdate()
    {
        isGrounded = Physics2D.OverlapCircle(GroundCheck.position, checkRadius, whatIsGround);
        moveInput = Input.GetAxis("Horizontal");
        Debug.Log(moveInput);
        // Keeping rb.velocity.y leaves vertical motion to physics.
        rb.velocity = new Vector2(moveInput * speed, rb.velocity.y);

        // Facing changes only on input opposite to it; zero input keeps the last direction.
        if (!facingRight && moveInput > 0)
        {
            Flip();
        }else if  (facingRight && moveInput < 0)
        {
            Flip();
        }
    }

    void Flip()
    {
        facingRight = !facingRight;
        transform.Rotate(0f, 180f, 0f);
    }
    // Update is called once per frame
    void Update()
    {
        // The animation follows these four keys, not the axis value used for movement.
        if(Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
        {
            anim.SetBool("isRunning", true);
        }else
        {
            anim.SetBool("isRunning", false);
        }
    }
}
