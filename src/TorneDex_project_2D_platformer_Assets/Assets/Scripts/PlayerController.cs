/*
 * Controls the player. FixedUpdate checks for ground, sets horizontal velocity from the Horizontal
 * axis and flips facing. Update handles jumps, the run animation, falling off the world and the
 * game-over check. Death comes two ways: DamagePlayer kills at once through
 * GameMaster_script.KillPlayer, while TakeDamage and contact with named enemies play "PlayerDead"
 * and go through Die after one second. Each death destroys this object, reloads the level and
 * lowers the static Life_script.lifeCounter; once it reaches zero, "Game Over" is loaded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerController : MonoBehaviour
{
    public bool facingRight = true;
    public float speed;
    public int Health = 100;
    public int fallBoundary = -20;
    public float jumpForce;
    private float moveInput;
    private Rigidbody2D rb;
    private bool isGrounded;
    private bool isDying;
    public Transform GroundCheck;
    public float checkRadius;
    public LayerMask whatIsGround;
    private int extraJumps;
    public int extraJumpsValue;
    private float horizontalMove;
    private Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        extraJumps = extraJumpsValue;
        rb = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
    }

    private void FixedUpdate()
    {
        // Grounded means any collider on the whatIsGround layers overlaps a circle of checkRadius
        // around GroundCheck.
        isGrounded = Physics2D.OverlapCircle(GroundCheck.position, checkRadius, whatIsGround);
        moveInput = Input.GetAxis("Horizontal");
        Debug.Log(moveInput);
        // Only x is replaced; y is kept, so gravity and jumps still work.
        rb.velocity = new Vector2(moveInput * speed, rb.velocity.y);

        // A flip happens only when input points against the current facing; zero input leaves
        // facing as it is.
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
        // A 180-degree Y turn reverses transform.right for the player and its children, so a gun
        // point inside it spawns fireballs the other way.
        transform.Rotate(0f, 180f, 0f);
    }
    // Update is called once per frame
    void Update()
    {
        // Space, Up arrow or W use up extraJumps; at zero, only Space jumps, and only while
        // grounded. The ground reset below runs in the same frame with isGrounded from the last
        // FixedUpdate, so a jump taken while still flagged grounded gets its count back at once.
        if ((Input.GetKeyDown(KeyCode.Space) && extraJumps > 0)|| Input.GetKeyDown(KeyCode.UpArrow) && extraJumps > 0 || Input.GetKeyDown(KeyCode.W) && extraJumps > 0)
        {
            // This replaces the whole velocity, so x is 0 until the next FixedUpdate sets it
            // again.
            rb.velocity = Vector2.up * jumpForce;
            extraJumps--;
        }else if(Input.GetKeyDown(KeyCode.Space) && extraJumps == 0 && isGrounded == true)
        {
            rb.velocity = Vector2.up * jumpForce;
        }
        if(isGrounded == true)
        {
            extraJumps = extraJumpsValue;
        }
        // The running animation follows these four keys, not the Horizontal axis that drives
        // movement.
        if(Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
        {
            anim.SetBool("isRunning", true);
        }else
        {
            anim.SetBool("isRunning", false);
        }

        //if fall off the world loses one life------------------------------------------
        if (transform.position.y <= fallBoundary)
        {
            // 9999999 takes Health to zero or below from any normal value. KillPlayer destroys
            // this object by the end of the frame, so the call happens once per fall.
            DamagePlayer(9999999);
        }

        // The counter is static and survives the level reloads that follow each death.
        if (Life_script.lifeCounter <= 0)
        {
            SceneManager.LoadScene("Game Over");
        }
    }
    public void DamagePlayer(int damage)
    {
        // Health is not clamped and can go far below zero.
        Health -= damage;
        if (Health <= 0)
        {
            // This path kills at once with no death animation, unlike TakeDamage and enemy
            // contact.
            GameMaster_script.KillPlayer(this);
            Life_script.lifeCounter--;
        }
    }

    private void OnTriggerEnter2D(Collider2D collider)
    {
        GameObject obj = collider.gameObject;
        // Enemies are matched by exact object name, so an instantiated copy named with "(Clone)"
        // does not count.
        if(obj.name.Equals("Scientist")|| obj.name.Equals("Scientist_jetpack")|| obj.name.Equals("SpikeBall") || obj.name.Equals("Tankball") || obj.name.Equals("ScientistDumy"))
        {
            anim.SetTrigger("PlayerDead");
            StartCoroutine(Die());
        }
        
    }

    IEnumerator Die()
    {
        // Repeated contacts during the one-second delay each start Die, but this guard makes the
        // extra ones end at once. isDying is never cleared, since the level reload creates a new
        // player.
        if (isDying)
        {
            yield break;
        }
        isDying = true;
        // The wait gives the "PlayerDead" animation a second to play before the object is removed.
        yield return new WaitForSeconds(1);
        GameMaster_script.KillPlayer(this);
        // Destroy is deferred to the end of the frame, so this line still runs after KillPlayer.
        Life_script.lifeCounter--;
    }

    public void TakeDamage(int damage)
    {
        Health -= damage;
        if(Health <= 0)
        {
            anim.SetTrigger("PlayerDead");
            StartCoroutine(Die());
        }
    }
}
