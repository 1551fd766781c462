/*
 * Checks the scene-changing, cutscene, credits, menu, pause, camera, parallax and UI scripts. Each
 * case is built with the Scene helpers, and the tests assert on the active scene, animator
 * parameters, positions and static game state. Scene.New resets lives, pause, input, time scale
 * and the quit flag. A test that changes static state partway through, such as lifeCounter or
 * isQuitCalled, resets it itself before the next check.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
    [Fact]
    public void LevelExitsLoadTheirScenesWhenTheRightThingReachesThem()
    {
        Animator flag = null;
        // Each row builds one exit and gives the delay before it fires and the scene expected
        // afterwards. The second row expects "Test" to stay active, because a Player touching a
        // flag must not load Level 2. The first row wires the flag's Animator, which it keeps in
        // flag.
        var exits = new (Action build, float delay, string scene)[]
        {
            (() => { Scene.Box("Flag", 0, 0, true).AddComponent<Flag_script>(new { anim = flag = new GameObject("Art").AddComponent<Animator>(), sceneName = "Level 2" }); Scene.Box("Fireball(Clone)", 0, 0); }, 2f, "Level 2"),
            (() => { Scene.Box("Flag", 0, 0, true).AddComponent<Flag_script>(new { sceneName = "Level 2" }); Scene.Box("Player", 0, 0); }, 2f, "Test"),
            (() => { Scene.Box("CastleWall", 0, 0, true).AddComponent<CastleWall_script>(); Scene.Box("Player", 0, 0); }, 0f, "Cutscene Castle"),
            (() => { Scene.Box("SceneLoader", 0, 0, true).AddComponent<SceneLoader_script>(); Scene.Box("Fireball_Level13(Clone)", 0, 0); }, 0f, "Level 14"),
            (() => { Scene.Box("Tank_Level16", 0, 0, true).AddComponent<Tank_Level16_script>(new { sceneName = "Cutscene 16" }); Scene.Box("Player", 0, 0); }, 0f, "Cutscene 16"),
            (() => { Scene.Box("Scientist_Level13", 0, 0, true).AddComponent<Scientist_Level13_script>(new { sceneName = "Cutscene 13" }); Scene.Box("Fireball_Level13(Clone)", 0, 0); }, 1.5f, "Cutscene 13"),
        };
        foreach (var (build, delay, scene) in exits)
        {
            Scene.New();
            build();
            // Checks just before and just after each delay. A delay of 2 gives 1.95 × 60 = 117
            // frames, then 6 more reach 2.05 s. For a delay of 0, Run(-0.05) rounds to -3 frames
            // and so runs none.
            Scene.Run(delay - 0.05f);
            Assert.Equal("Test", SceneManager.activeScene);
            Scene.Run(0.1f);
            Assert.Equal(scene, SceneManager.activeScene);
        }
        // Only the first row set anim, so this shows the flag fired its animation when the
        // fireball reached it.
        Assert.True(flag.GetBool("fire"));
    }

    [Fact]
    public void CutsceneSetsItsTriggersThenLoadsTheNextSceneOnTime()
    {
        Scene.New();
        var camera = Scene.Make("Camera", 0, 0);
        var anim = camera.AddComponent<Animator>();
        camera.AddComponent<Camera_script>(new { sceneName = "Level 5" });
        // Grow is expected between 2.95 and 3.05 s and Move by 5.05 s. The scene load comes
        // between 8.95 and 9.05 s.
        Scene.Run(2.95f);
        Assert.False(anim.GetBool("Grow"));
        Scene.Run(0.1f);
        Assert.True(anim.GetBool("Grow"));
        Assert.False(anim.GetBool("Move"));
        Scene.Run(2f);
        Assert.True(anim.GetBool("Move"));
        Scene.Run(3.9f);
        Assert.Equal("Test", SceneManager.activeScene);
        Scene.Run(0.1f);
        Assert.Equal("Level 5", SceneManager.activeScene);
    }

    [Fact]
    public void CreditsQuitAfterEightSeconds()
    {
        Scene.New();
        Scene.Make("Thanks", 0, 0).AddComponent<Thanks_script>();
        // 7.95 s is 477 frames and 8.05 s is 483, bracketing the eight-second quit.
        Scene.Run(7.95f);
        Assert.False(Application.isQuitCalled);
        Scene.Run(0.1f);
        Assert.True(Application.isQuitCalled);
    }

    [Fact]
    public void MenusPlayAndQuit()
    {
        Scene.New();
        var mainMenu = Scene.Make("MainMenu", 0, 0).AddComponent<Main_Menu_script>(new { sceneName = "Level 1" });
        mainMenu.QuitGame();
        Assert.True(Application.isQuitCalled);
        // Cleared by hand so the game-over menu's quit is seen on its own.
        Application.isQuitCalled = false;
        Scene.Make("GameOverMenu", 0, 0).AddComponent<GameOver_script>().QuitGame();
        Assert.True(Application.isQuitCalled);
        // Zeroed so the check after PlayGame proves that starting from the menu restores 15 lives.
        Life_script.lifeCounter = 0;
        mainMenu.PlayGame();
        Scene.Run(0.1f);
        Assert.Equal("Level 1", SceneManager.activeScene);
        Assert.Equal(15, Life_script.lifeCounter);
        Assert.True(Level1.player != null);
    }

    [Fact]
    public void EscapePausesTheWorldAndResumesItFromTheHowToPlayPage()
    {
        Scene.New("Level 1");
        var menu = GameObject.Find("Canvas").GetComponent<PauseMenu_script>();
        var scientist = Level1.scientist.transform;
        // Press runs one frame with Escape held. With timeScale at 0, the scientist's x stays put
        // through a whole second of frames.
        Scene.Press("Escape");
        Assert.True(menu.pauseMenuUI.activeInHierarchy);
        Assert.Equal(0f, Time.timeScale);
        var x = scientist.position.x;
        Scene.Run(1f);
        Assert.Equal(x, scientist.position.x);
        menu.HowToPlay();
        Assert.False(menu.pauseMenuUI.activeInHierarchy);
        Assert.True(menu.howToPlayUI.activeInHierarchy);
        // Escape on the how-to-play page is expected to close it and unpause, after which the
        // scientist moves toward lower x again.
        Scene.Press("Escape");
        Assert.False(menu.howToPlayUI.activeInHierarchy);
        Assert.False(PauseMenu_script.GameIsPaused);
        Scene.Run(0.5f);
        Assert.True(scientist.position.x < x);
    }

    [Fact]
    public void CameraFollowsThePlayerLookingAheadAndFindsTheNextOne()
    {
        Scene.New("Level 1");
        var camera = Camera.main.transform;
        // Pinning yPosRestriction at 2 lets the test expect the camera's y to be exactly 2.
        camera.GetComponent<MainCamera_script>().yPosRestriction = 2f;
        Input.Hold("D");
        Scene.Run(1f);
        Input.Hold();
        Scene.Run(2f);
        // Once the player stops, the camera is expected to rest more than 1 unit ahead of them in
        // the last direction of travel.
        Assert.True(camera.position.x > Level1.player.transform.position.x + 1f);
        Assert.Equal(2f, camera.position.y);
        Input.Hold("A");
        Scene.Run(1f);
        Input.Hold();
        Scene.Run(2f);
        Assert.True(camera.position.x < Level1.player.transform.position.x - 1f);
        UnityEngine.Object.Destroy(Level1.player.gameObject);
        // Only a replacement object tagged Player is given, so the camera must find it and reach
        // roughly x -15 within four seconds.
        Scene.Make("Player", -15, 0.5f).tag = "Player";
        Scene.Run(4f);
        Assert.InRange(camera.position.x, -19f, -14f);
    }

    [Fact]
    public void ParallaxMovesFartherBackgroundsMoreWithTheCamera()
    {
        Scene.New();
        var camera = Scene.Make("Main Camera", 0, 0);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        var far = Scene.Make("Far", 0, 0).transform;
        far.position = new Vector3(0, 0, 10);
        var near = Scene.Make("Near", 0, 0).transform;
        near.position = new Vector3(0, 0, 2);
        Scene.Make("GM", 0, 0).AddComponent<GMParallaxing_script>(new { backgrounds = new[] { far, near }, smoothing = 3f });
        Scene.Run(1f / 60);
        camera.transform.position = new Vector3(1, 0, 0);
        Scene.Run(1f / 60);
        // For a 1-unit camera move, each expected x is the background's z times smoothing 3
        // divided by 60. That gives 0.5 for z 10 and 0.1 for z 2, so the farther background moves
        // more.
        Assert.Equal(10f * 3f / 60, far.position.x, 4);
        Assert.Equal(2f * 3f / 60, near.position.x, 4);
    }

    [Fact]
    public void StatusIndicatorScalesTheBarAndShowsTheHealth()
    {
        var bar = Scene.Make("Bar", 0, 0).AddComponent<RectTransform>();
        var text = Scene.Make("Text", 0, 0).AddComponent<Text>();
        // Needs no loaded scene, since it calls SetHealth directly. 30 of 120 should scale the
        // bar's x to 0.25, keep y at 1 and show "30/120HP".
        Scene.Make("Status", 0, 0).AddComponent<StatusIndicator_script>(new { healthBarRect = bar, healthText = text }).SetHealth(30, 120);
        Assert.Equal(0.25f, bar.localScale.x);
        Assert.Equal(1f, bar.localScale.y);
        Assert.Equal("30/120HP", text.text);
    }

    [Fact]
    public void SnowmanHeadFallsOnlyWhenThePlayerTouchesIt()
    {
        Scene.New();
        var head = Scene.Box("SnowmanHead", 0, 0, true);
        var rb = head.AddComponent<Rigidbody2D>(new { gravityScale = 0f });
        head.AddComponent<snowmanhead_script>();
        Scene.Box("Player", 0, 0);
        Scene.Run(0.05f);
        // The Player box touching the head is expected to turn its gravity on.
        Assert.Equal(2f, rb.gravityScale);
        Scene.Box("Rock", 0, 0);
        Scene.Run(0.05f);
        // After a Rock box overlaps too, the test expects the gravity back at 0.
        Assert.Equal(0f, rb.gravityScale);
    }
}
