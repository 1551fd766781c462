// "Level 1", first in the build order, built from the project's scripts with the fields its scene file would set.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the objects of "Level 1" in code whenever the scene manager loads that scene, giving each
/// component the field values a scene file would set. Tags and layers are set where engine lookups
/// depend on them, such as Camera.main and layer masks. Four of the built components stay in static
/// fields for outside code to read.
/// </summary>
public static class Level1
{
    /// <summary>
    /// Reassigned on each build. Once another scene loads, these point at destroyed objects, which
    /// compare equal to null, so readers must test them first.
    /// </summary>
    public static PlayerController player;
    public static Transform gun;
    public static Scientist_script scientist;
    public static Life_script lives;

    public static void Build()
    {
        // Layer 8 is the only bit in the player's whatIsGround mask (1 << 8 = 256), so this is the
        // only object built here that passes it.
        var ground = new GameObject("Ground") { layer = 8 };
        ground.transform.position = new Vector3(10, -0.5f, 0);
        // The 60 by 1 box centred at (10, -0.5) spans x from -20 to 40, with its top at y 0. The
        // player's default 1 by 1 box at y 0.5 rests exactly on that top.
        ground.AddComponent<BoxCollider2D>(new { size = new Vector2(60, 1) });

        // As a prefab it gets no messages and no physics; only its copies do.
        var fireball = new GameObject("Fireball") { isPrefab = true };
        fireball.AddComponent<CircleCollider2D>(new { isTrigger = true, radius = 0.25f });
        // The Rigidbody2D is built first, as an argument, and gravityScale 0 leaves its vertical
        // speed unchanged each physics step. In a copy, rb is remapped to the copy's own body.
        fireball.AddComponent<Fireball_script>(new { rb = fireball.AddComponent<Rigidbody2D>(new { gravityScale = 0f }) });

        var playerObject = new GameObject("Player") { tag = "Player" };
        playerObject.transform.position = new Vector3(0, 0.5f, 0);
        var groundCheck = new GameObject("GroundCheck", playerObject.transform);
        // This is a world position: with the parent at (0, 0.5) it becomes local (0, -0.5), the
        // bottom of the player's box.
        groundCheck.transform.position = new Vector3(0, 0, 0);
        playerObject.AddComponent<Rigidbody2D>();
        playerObject.AddComponent<Animator>();
        playerObject.AddComponent<BoxCollider2D>();
        // Each property name must match a field of PlayerController exactly, or AddComponent
        // throws.
        player = playerObject.AddComponent<PlayerController>(new { speed = 6f, jumpForce = 6f, extraJumpsValue = 1,
            GroundCheck = groundCheck.transform, checkRadius = 0.2f, whatIsGround = (LayerMask)(1 << 8) });
        gun = new GameObject("Gun", playerObject.transform).transform;
        gun.position = new Vector3(0.6f, 0.5f, 0);
        gun.gameObject.AddComponent<Gun_script>(new { Gun = gun, Fireball = fireball });

        var far = new GameObject("Mountains");
        far.transform.position = new Vector3(0, 2, 5);
        var near = new GameObject("Trees");
        near.transform.position = new Vector3(0, 1, 2);
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.transform.position = new Vector3(0, 1, -10);
        camera.AddComponent<Camera>();
        camera.AddComponent<MainCamera_script>(new { target = playerObject.transform });
        camera.AddComponent<GMParallaxing_script>(new { backgrounds = new[] { far.transform, near.transform } });

        new GameObject("GameMaster") { tag = "GameMaster" }.AddComponent<GameMaster_script>();

        var scientistObject = new GameObject("Scientist");
        scientistObject.transform.position = new Vector3(12, 0.5f, 0);
        var scientistCheck = new GameObject("groundCheckNew", scientistObject.transform);
        scientistCheck.transform.position = new Vector3(11.3f, 0.1f, 0);
        scientistObject.AddComponent<Animator>();
        scientistObject.AddComponent<BoxCollider2D>(new { isTrigger = true });
        scientist = scientistObject.AddComponent<Scientist_script>(new { speed = 1f, distance = 1f, groundCheckNew = scientistCheck.transform });

        var flag = new GameObject("Flag");
        flag.transform.position = new Vector3(25, 1, 0);
        flag.AddComponent<BoxCollider2D>(new { isTrigger = true, size = new Vector2(1, 2) });
        flag.AddComponent<Flag_script>(new { anim = flag.AddComponent<Animator>(), sceneName = "Level 2" });

        var livesObject = new GameObject("Lives");
        livesObject.AddComponent<Text>();
        lives = livesObject.AddComponent<Life_script>();

        var pauseMenu = new GameObject("PauseMenu");
        // GameObject.Find skips inactive objects, so the menus are handed to PauseMenu_script
        // directly.
        pauseMenu.SetActive(false);
        var howToPlay = new GameObject("HowToPlay");
        howToPlay.SetActive(false);
        new GameObject("Canvas").AddComponent<PauseMenu_script>(new { pauseMenuUI = pauseMenu, howToPlayUI = howToPlay });
    }
}
