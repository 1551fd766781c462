/*
 * Caches this object's EdgeCollider2D in a private field when the scene starts.
 */
using UnityEngine;

public class Spike_script : MonoBehaviour
{
 private EdgeCollider2D edgeCollider2D;
   void Start()
    {
        edgeCollider2D = GetComponent<EdgeCollider2D>();
    }    
}
