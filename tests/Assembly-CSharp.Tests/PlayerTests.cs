/*
 * Drives the Level 1 player through held and pressed keys and checks movement, jumps, shooting,
 * damage to a scientist and the lives cycle. Scene.New loads Level 1 with 15 lives. The player,
 * gun, scientist and lives text are read through Level1's static fields, which are expected to
 * point at the new objects after each reload.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PlayerTests
{
    [Fact]
    public void FireballsKillAScientistOnItsSecondHit()
    {
        Scene.New("Level 1");
        var scientist = Level1.scientist;
        // Placed 4 units right of the origin in the fireball's path. Each hit is expected to cost
        // 50 health, so the second hit leaves 0.
        scientist.transform.position = new Vector3(4, 0.5f, 0);
        Scene.Press("Fire1");
        Scene.Run(0.3f);
        Assert.Equal(50, scientist.health);
        Scene.Press("Fire1");
        Scene.Run(0.3f);
        Assert.Equal(0, scientist.health);
        Assert.True(scientist.GetComponent<Animator>().GetBool("isDead"));
        // The dead scientist loses its collider at once but is expected to be destroyed only
        // between 1.4 and 1.8 s after the second shot.
        Assert.Null(scientist.GetComponent<BoxCollider2D>());
        Scene.Run(1.1f);
        Assert.True(scientist != null);
        Scene.Run(0.4f);
        Assert.True(scientist == null);
    }

    [Fact]
    public void HoldingDRunsRightAndHoldingATurnsTheGunRound()
    {
        Scene.New("Level 1");
        Input.Hold("D");
        Scene.Run(1f);
        Assert.InRange(Level1.player.transform.position.x, 5.7f, 6.1f);
        Assert.True(Level1.player.GetComponent<Animator>().GetBool("isRunning"));
        Assert.True(Level1.gun.right.x > 0.99f);
        Input.Hold("A");
        Scene.Run(0.1f);
        Assert.True(Level1.gun.right.x < -0.99f);
        // Holding A turns the gun to face left and puts it on the player's left side.
        Assert.True(Level1.gun.position.x < Level1.player.transform.position.x);
    }

    [Fact]
    public void JumpsUseTheExtraJumpsThatComeBackOnTheGround()
    {
        Scene.New("Level 1");
        var rb = Level1.player.GetComponent<Rigidbody2D>();
        Scene.Run(0.1f);
        for (int landing = 0; landing < 2; landing++)
        {
            // Per landing, the first press and one more in the air each set vertical speed to 6,
            // and a third press does not. After 2 s, the player is back at y 0.5 with the extra
            // jump restored for the next loop.
            Scene.Press("Space");
            Assert.Equal(6f, rb.velocity.y);
            Scene.Run(0.3f);
            Scene.Press("Space");
            Assert.Equal(6f, rb.velocity.y);
            Scene.Run(0.1f);
            Scene.Press("Space");
            Assert.True(rb.velocity.y < 6f);
            Scene.Run(2f);
            Assert.Equal(0.5f, Level1.player.transform.position.y, 3);
        }
    }

    [Fact]
    public void Fire1ShootsAFireballAlongTheTurnedGunThatIsGoneAfterTwoSeconds()
    {
        Scene.New("Level 1");
        Input.Hold("A");
        Scene.Run(0.1f);
        // The press lasts one frame. The fireball starts at the gun's x and moves at -20, and it
        // is still alive about 1.9 s later but gone by about 2.1 s.
        Scene.Press("A", "Fire1");
        var fireball = GameObject.Find("Fireball(Clone)");
        Assert.Equal(Level1.gun.position.x, fireball.transform.position.x);
        Scene.Run(0.1f);
        Assert.Equal(-20f, fireball.GetComponent<Rigidbody2D>().velocity.x);
        Assert.True(fireball.transform.position.x < Level1.gun.position.x - 1f);
        Scene.Run(1.8f);
        Assert.True(fireball != null);
        Scene.Run(0.2f);
        Assert.True(fireball == null);
    }

    [Fact]
    public void DeathCostsALifeAndReloadsTheLevelUntilNoneAreLeft()
    {
        Scene.New("Level 1");
        var player = Level1.player;
        Input.Hold("D");
        // Holding D for 1.7 s walks the player to a death in Level 1. It costs one life, and the
        // reload about two seconds later gives a new player and the "x 14" lives text.
        Scene.Run(1.7f);
        Assert.True(player.GetComponent<Animator>().GetBool("PlayerDead"));
        Input.Hold();
        Scene.Run(1f);
        Assert.True(player == null);
        Assert.Equal(14, Life_script.lifeCounter);
        Scene.Run(2f);
        Assert.True(Level1.player != null && Level1.player != player);
        Assert.Equal("x 14", Level1.lives.text.text);

        // Trigger boxes for both enemy kinds at the spawn point are expected to cost exactly one
        // life between them.
        Scene.Box("Scientist", 0, 0.5f, true);
        Scene.Box("SpikeBall", 0, 0.5f, true);
        Scene.Run(1.1f);
        Assert.Equal(13, Life_script.lifeCounter);
        Scene.Run(2f);

        player = Level1.player;
        // At y = -25, the player is expected to die within a single frame.
        player.transform.position = new Vector3(0, -25, 0);
        Scene.Run(1f / 60);
        Assert.True(player == null);
        Assert.Equal(12, Life_script.lifeCounter);
        Scene.Run(2.1f);
        Assert.True(Level1.player != null);

        // With no lives left, the next frame is expected to load Game Over instead of reloading
        // the level.
        Life_script.lifeCounter = 0;
        Scene.Run(1f / 60);
        Assert.Equal("Game Over", SceneManager.activeScene);
    }
}
