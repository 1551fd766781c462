/*
 * Checks enemy and projectile behaviour by building small scenes in code with the Scene helpers,
 * running them at 60 frames a second and asserting on positions, health bars, animator parameters
 * and the active scene. Each test starts with Scene.New, which resets lives, pause, input, time
 * scale and the quit flag before loading. Each component gets its settings as an anonymous object
 * passed to AddComponent.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class EnemyTests
{
    /// <summary>
    /// Builds a gravity-free trigger ball of radius 0.25 at (0, y) and attaches projectile script T
    /// with the body just added and speed 20, so T alone decides which projectile kind is tested.
    /// </summary>
    static GameObject Fireball<T>(float y) where T : Component, new()
    {
        var ball = Scene.Make("Fireball", 0, y);
        ball.AddComponent<CircleCollider2D>(new { isTrigger = true, radius = 0.25f });
        ball.AddComponent<T>(new { rb = ball.AddComponent<Rigidbody2D>(new { gravityScale = 0f }), speed = 20f });
        return ball;
    }

    [Fact]
    public void FireballsAreStoppedByFlagsGridsAndLevel13Walls()
    {
        Scene.New();
        Scene.Box("Flag", 2, 0, true).AddComponent<Flag_script>();
        Scene.Box("Grid", 2, 5, true).AddComponent<Grid_script>();
        Scene.Box("Wall", 2, 10, true).AddComponent<Wall_Level13_script>();
        // Each of the first three balls shares a row with a stopper that should destroy it. The
        // fourth is a plain fireball on the Level 13 wall's row, and that wall is expected to let
        // it through.
        var balls = new[] { Fireball<Fireball_script>(0), Fireball<Fireball_script>(5), Fireball<Fireball_Level13_script>(10), Fireball<Fireball_script>(10) };
        Scene.Run(0.5f);
        // Destroyed objects compare equal to null in Unity, so these checks test destruction, not
        // the local array entries.
        Assert.True(balls[0] == null && balls[1] == null && balls[2] == null);
        Assert.True(balls[3] != null);
    }

    /// <summary>
    /// Gives a walker distance 1 and its own transform as ground check; callers that need the probe
    /// elsewhere replace groundCheckNew afterwards.
    /// </summary>
    static T Walker<T>(string name, float x, float y, float speed) where T : Component, new()
    {
        var walker = Scene.Make(name, x, y);
        walker.AddComponent<Animator>();
        walker.AddComponent<BoxCollider2D>(new { isTrigger = true });
        return walker.AddComponent<T>(new { speed, distance = 1f, groundCheckNew = walker.transform });
    }

    [Fact]
    public void ScientistsTurnAtTheEdgeAndLevel17OnesStopAtTheCastleWall()
    {
        Scene.New();
        // A box 4 wide and 1 tall centred at (-1, -0.5) spans x -3 to 1 with its top at y 0, under
        // the scientist standing at 0.5.
        Scene.Box("Ground", -1, -0.5f).GetComponent<BoxCollider2D>().size = new Vector2(4, 1);
        var scientist = Walker<Scientist_script>("Scientist", 0, 0.5f, 2f);
        // The expected numbers fit a walk left at 2 units a second. The probe sits 0.7 ahead, so
        // it passes the ground's end at x = -3 when the scientist is near -2.3. After the turn,
        // the scientist walks back into the -2.3 to -1.5 window.
        scientist.groundCheckNew = Scene.Make("groundCheckNew", -0.7f, 0.1f, scientist.transform).transform;
        var level17 = Walker<Scientist_Level17_script>("Scientist_Level17", 0, 10, 2f);
        Scene.Box("CastleWall", -2, 10);
        Scene.Run(1.5f);
        Assert.Equal(-180f, scientist.transform.eulerAngles.y);
        var x = scientist.transform.position.x;
        Assert.InRange(x, -2.3f, -1.5f);
        Scene.Run(0.2f);
        Assert.True(scientist.transform.position.x > x);
        // The Level 17 scientist, 2 units from the CastleWall box at the same speed, is expected
        // to be destroyed rather than turn.
        Assert.True(level17 == null);
    }

    [Fact]
    public void SpikeBallSpeedsUpAtHalfHealthAndLoadsTheNextSceneWhenBeaten()
    {
        Scene.New();
        var healthBar = Scene.Make("HealthBar", 0, 0).AddComponent<Slider>();
        var spikeBall = Walker<SpikeBall_script>("SpikeBall", 0, 0, 10f);
        spikeBall.healthBar = healthBar;
        spikeBall.sceneName = "Cutscene 2";
        Scene.Run(0.1f);
        Assert.Equal(2500f, healthBar.value);
        Assert.Equal(10f, spikeBall.speed);
        // Half of 2500 reaches the half-health point: stage2 is set and speed goes from 10 to 60.
        spikeBall.TakeDamage(1250);
        Scene.Run(1f / 60);
        Assert.Equal(1250f, healthBar.value);
        Assert.True(spikeBall.GetComponent<Animator>().GetBool("stage2"));
        Assert.Equal(60f, spikeBall.speed);
        spikeBall.TakeDamage(1249);
        // Beating the boss loads the next scene after a delay: the test scene is still active at
        // 1.9 s and the new one by 2.1 s.
        Scene.Run(1.9f);
        Assert.Equal("Test", SceneManager.activeScene);
        Scene.Run(0.2f);
        Assert.Equal("Cutscene 2", SceneManager.activeScene);
    }

    [Fact]
    public void TankSlowsAfterRammingThePlayerSpeedsUpAtHalfHealthAndLoadsTheNextSceneWhenBeaten()
    {
        Scene.New();
        var tank = Scene.Make("Tank", 0, 0);
        var anim = tank.AddComponent<Animator>();
        tank.AddComponent<EdgeCollider2D>(new { isTrigger = true });
        var healthBar = Scene.Make("HealthBar", 0, 0).AddComponent<Slider>();
        // The configured speed of 10 is expected to be replaced: 70 at the start, 30 within four
        // seconds of ramming the Player box, and 90 after half damage.
        var script = tank.AddComponent<Tank_script_new>(new { healthBar, speed = 10f, groundCheckNew = tank.transform, distance = 1f, sceneName = "Cutscene tank" });
        Scene.Box("Player", 0, 0);
        Scene.Run(0.1f);
        Assert.Equal(2500f, healthBar.value);
        Assert.Equal(70f, script.speed);
        Scene.Run(4f);
        Assert.Equal(30f, script.speed);
        script.TakeDamage(1250);
        Scene.Run(1f / 60);
        Assert.True(anim.GetBool("stage2"));
        Assert.Equal(90f, script.speed);
        script.TakeDamage(1250);
        Scene.Run(1f / 60);
        Assert.True(anim.GetBool("tankdead"));
        Scene.Run(2f);
        Assert.Equal("Cutscene tank", SceneManager.activeScene);
    }

    [Fact]
    public void TankshotFiresATankballEveryThreeSecondsThatKillsThePlayer()
    {
        Scene.New("Level 1");
        var player = Level1.player;
        // The template handed to Tankshot_script. Its copies are found by the name Unity gives
        // instantiated clones, "Tankball(Clone)".
        var tankball = new GameObject("Tankball") { isPrefab = true };
        tankball.AddComponent<CircleCollider2D>(new { isTrigger = true, radius = 0.25f });
        tankball.AddComponent<Tankball_script>(new { rb = tankball.AddComponent<Rigidbody2D>(new { gravityScale = 0f }), speed = 20f });
        var tank = Scene.Make("Tank", 8, 0.5f);
        var muzzle = Scene.Make("Tankshot", 7, 0.5f, tank.transform);
        muzzle.AddComponent<Tankshot_script>(new { Tankshot = muzzle.transform, Tankball = tankball });
        Scene.Run(2.9f);
        Assert.Null(GameObject.Find("Tankball(Clone)"));
        Scene.Run(0.2f);
        Assert.NotNull(GameObject.Find("Tankball(Clone)"));
        Scene.Run(0.4f);
        Assert.True(player.GetComponent<Animator>().GetBool("PlayerDead"));
        Scene.Run(1f);
        Assert.True(player == null);
        // At 5.7 s the first ball is gone and the next is not fired yet. By 6.1 s the one fired at
        // about 6 s exists, which matches the three-second period after the first shot near 3 s.
        Scene.Run(1.2f);
        Assert.Null(GameObject.Find("Tankball(Clone)"));
        Scene.Run(0.4f);
        Assert.NotNull(GameObject.Find("Tankball(Clone)"));
    }
}
