/*
 * Loads "Level 14" when an instantiated level-13 fireball enters this object's trigger. The match
 * is by exact object name, so colliders from any other object leave the scene unchanged.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoader_script : MonoBehaviour
{

    public BoxCollider2D boxCollider2D;
    // Start is called before the first frame update
    void Start()
    {
        boxCollider2D = GetComponent<BoxCollider2D>();    
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
           GameObject obj = collision.gameObject;
            if (obj.name.Equals("Fireball_Level13(Clone)"))
            {
                SceneManager.LoadScene("Level 14");
            }
        
    }
}
