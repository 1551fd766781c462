/*
 * Spawns a Tankball at the Tankshot point with the same rotation every three seconds from start.
 * Each Shoot restarts itself after firing, so the loop runs until this object is disabled or
 * destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tankshot_script : MonoBehaviour
{
    public Transform Tankshot;
    public GameObject Tankball;
    private Tank_script_new tank_Script_new;

    void Awake(){
        tank_Script_new = transform.root.GetComponent<Tank_script_new>();
    }
    // Start is called before the first frame update
   void Start()
   {
       StartCoroutine(Shoot());
   }

     void Shot(){
        Instantiate(Tankball, Tankshot.position, Tankshot.rotation);
   }
    IEnumerator Shoot(){
          yield return new WaitForSeconds(3);
         Shot();
         
         StartCoroutine(Shoot());
     }

}
