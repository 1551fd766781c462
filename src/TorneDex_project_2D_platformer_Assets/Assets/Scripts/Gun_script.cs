/*
 * Spawns a Fireball copy at the Gun transform's position and rotation on each press of Fire1. The
 * fireball's own script then sets its speed and direction from that rotation.
 */
using UnityEngine;


public class Gun_script : MonoBehaviour
{

    public Transform Gun;
    public GameObject Fireball;
    private PlayerController playerController;

    private void Awake()
    {
        playerController = transform.root.GetComponent<PlayerController>();
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetButtonDown("Fire1"))
        {
            Shoot();
        }
    }

    void Shoot()
    {
        Instantiate(Fireball, Gun.position, Gun.rotation);
    }
}
