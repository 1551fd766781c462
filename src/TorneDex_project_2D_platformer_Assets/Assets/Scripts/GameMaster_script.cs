/*
 * Keeps a static reference gm so the static KillPlayer can act on a live instance. KillPlayer
 * destroys the player's GameObject and then runs RespawnPlayer on gm, which waits spawnDelay
 * seconds and reloads the current level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameMaster_script : MonoBehaviour
{
    public static GameMaster_script gm;

    public int spawnDelay = 2;
    public Transform playerPrefab;
    public Transform spawnPoint;
    // Start is called before the first frame update
    void Start()
    {
        // KillPlayer uses gm, so an object tagged "GameMaster" with this component must exist and
        // have run Start first.
        if (gm == null)
        {
            gm = GameObject.FindGameObjectWithTag("GameMaster").GetComponent<GameMaster_script>();
        }
    }

    public static void KillPlayer(PlayerController playerController)
    {
        Destroy(playerController.gameObject);
        gm.StartCoroutine(gm.RespawnPlayer());
    }

    public IEnumerator RespawnPlayer()
    {
        yield return new WaitForSeconds(spawnDelay);
        // The respawn reloads the whole loaded level, so every scene object is reset along with
        // the player.
        Application.LoadLevel(Application.loadedLevel);
    }
}
