/*
 * Drives a fast projectile that flies straight and damages enemies it touches. Start sets the
 * Rigidbody2D velocity once and schedules the object's destruction two seconds later.
 * OnTriggerEnter2D checks the hit collider for each enemy component in turn, calls TakeDamage with
 * damage and destroys the fireball on a match. Flags, grids and level-13 walls only absorb it.
 */
using UnityEngine;

public class Fireball_Level13_script : MonoBehaviour
{
    /// <summary>
    /// In units per second, because it is multiplied into a velocity; 350 crosses 700 units before
    /// the two-second lifetime ends.
    /// </summary>
    public float speed = 350f;
    public Rigidbody2D rb;
    public int damage = 50;

    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, 2f);
        // The velocity is set only here, along transform.right, so the spawn rotation fixes the
        // direction: a spawner turned 180 degrees on Y sends the ball left.
        rb.velocity = transform.right * speed;
    }
    void OnTriggerEnter2D(Collider2D hitInfo)
    {
        //Scientist
        Scientist_script scientist = hitInfo.GetComponent<Scientist_script>();
        // These are separate ifs, not else-ifs, and Destroy takes effect only at the end of the
        // frame, so a collider carrying two of these components takes damage from each.
        if (scientist != null)
        {
            scientist.TakeDamage(damage);
            Destroy(gameObject);
        }
        //Scientist Jetpack
        Scientist_jetpack_script scientist_jetpack = hitInfo.GetComponent<Scientist_jetpack_script>();
        if (scientist_jetpack != null)
        {
            scientist_jetpack.TakeDamage(damage);
            Destroy(gameObject);
        }
        //Spikeball
        SpikeBall_script spikeBall = hitInfo.GetComponent<SpikeBall_script>();
        if (spikeBall != null)
        {
            spikeBall.TakeDamage(damage);
            Destroy(gameObject);
        }
        //Tank
        Tank_script_new tank = hitInfo.GetComponent<Tank_script_new>();
        if (tank != null)
        {
            tank.TakeDamage(damage);
            Destroy(gameObject);
        }
        //ScientistDumy
        ScientistDumy_script scientistDumy = hitInfo.GetComponent<ScientistDumy_script>();
        if (scientistDumy != null)
        {
            scientistDumy.TakeDamage(damage);
            Destroy(gameObject);
        }

        //Flag
        if (hitInfo.GetComponent<Flag_script>() != null)
        {
            Destroy(gameObject);
        }

        //Grid
        if (hitInfo.GetComponent<Grid_script>() != null)
        {
            Destroy(gameObject);
        }

        //Wall
        if (hitInfo.GetComponent<Wall_Level13_script>() != null)
        {
            Destroy(gameObject);
        }
    }
}
