using System;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using Xunit;
using static Scenes;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    public JobTests()
    {
        Engine.Reset();
        Engine.build = Build;
    }

    [Fact]
    public void StartMenuLoadsTheGameOrTheInstructions()
    {
        Load("start");
        Get<startb>("menu").btnStartClick();
        Run(0.1);
        Assert.Equal("game", Engine.scene);
        Load("start");
        Get<startIns>("menu").btnIngClick();
        Run(0.1);
        Assert.Equal("ins", Engine.scene);
    }

    [Fact]
    public void BackLoadsTheStartMenu()
    {
        Load("ins");
        Get<InsBtn>("back").btnStartClick();
        Run(0.1);
        Assert.Equal("start", Engine.scene);
    }

    [Fact]
    public void MouseTurnsThePlayerAndTiltsTheCamera()
    {
        Load("game");
        Input.axes["Mouse X"] = 45;
        Input.axes["Mouse Y"] = 10;
        Run(0.1);
        // One frame of axes 45 and 10 is expected to give a player yaw of 90 and an unwrapped
        // camera pitch of -20.
        Assert.Equal(90, Get<Transform>("player").eulerAngles.y);
        Assert.Equal(-20, Get<Transform>("camera").eulerAngles.x);
    }

    [Fact]
    public void KeysWalkSprintAndJump()
    {
        Load("game");
        var player = Get<Transform>("player");
        var anim = player.GetComponent<Animator>();
        (float, int) Step(double seconds)
        {
            Run(seconds);
            return (MathF.Round(player.position.x), anim.integers.Last().value);
        }
        // A yaw of 90 turns forward into world x, so walking shows in position.x.
        player.eulerAngles = new Vector3(0, 90, 0);
        Input.Press(KeyCode.W);
        // A second of W moves 5 and sets 1; with shift the next second adds 10 and sets 2; S then
        // walks the full 15 back.
        Assert.Equal((5, 1), Step(1));
        Input.Press(KeyCode.LeftShift);
        Assert.Equal((15, 2), Step(1));
        Input.Release(KeyCode.W);
        Input.Press(KeyCode.S);
        Assert.Equal((0, 2), Step(1));
        Input.Release(KeyCode.S);
        Assert.Equal((0, 0), Step(0.1));
        Assert.False(Cursor.visible);

        Input.Press(KeyCode.Space);
        // The second Space comes in the air and must not set 4 again; a second later the player is
        // back on y = 0.
        Run(0.1);
        Assert.True(player.position.y > 0);
        Input.Press(KeyCode.Space);
        Run(1);
        Assert.Single(anim.integers, ("animParam", 4));
        Assert.Equal(0, player.position.y);
    }

    [Fact]
    public void ClickShootsABulletFromTheNose()
    {
        Load("game");
        var player = Get<Transform>("player");
        player.eulerAngles = new Vector3(0, 90, 0);
        Input.Click();
        Run(0.1);
        // The click sets 3 at once, yet no bullet is active after 13 frames; the 14th brings one
        // at the nose with the player's yaw, forward times 1000 as force and the shot sound.
        Assert.Equal(3, player.GetComponent<Animator>().integers.Last().value);
        Run(1.2);
        Assert.Equal(0, Count("bullet"));
        Run(0.1);
        var bullet = Get<Transform>("bullet");
        Assert.Equal(Get<Transform>("nose").position, bullet.position);
        Assert.Equal(90, bullet.eulerAngles.y);
        Assert.Equal(player.forward * 1000, bullet.GetComponent<Rigidbody>().force);
        Assert.Equal("shot", player.GetComponent<AudioSource>().played.Single().name);
        Run(3);
        Assert.Equal(0, Count("bullet"));
    }

    [Fact]
    public void GunTriggersOnAClickAndLaterWithout()
    {
        Load("game");
        var gun = Get<Animator>("gun");
        Input.Click();
        // After 14 frames the gun holds only animParam, the 15th adds animParam1, and 13 more
        // frames must add no other.
        Run(1.4);
        Assert.Equal(["animParam"], gun.triggers);
        Run(0.1);
        Assert.Equal("animParam1", gun.triggers.Last());
        Run(1.3);
        Assert.Single(gun.triggers, "animParam1");
    }

    [Fact]
    public void CoinsSpinAndCountWhenTouched()
    {
        Load("game");
        var coins = Engine.FindAll("coin");
        Assert.Equal(10, coins.Count);
        Assert.All(coins, c => Assert.True(c.transform.position is { y: .7f, x: >= -50 and < 50, z: >= -50 and < 50 }));
        Run(1);
        Assert.Equal(77, coins[0].transform.eulerAngles.y, 3);
        var player = GameObject.Find("player");
        Engine.Touch(player, coins[0]);
        // Touching the inactive bullet template must not count: one coin goes and the text reads
        // ": 1".
        Engine.Touch(player, player.GetComponent<movePlayer>().bullet);
        Run(0.1);
        Assert.Equal(9, Count("coin"));
        Assert.Equal(": 1", Text("coins"));
    }

    [Fact]
    public void EnemiesComeEveryFiveSecondsAndChaseThePlayerNearby()
    {
        Load("game");
        Assert.Equal(1, Count("enemy"));
        var player = Get<Transform>("player");
        player.position = new Vector3(3, 0, 4);
        Run(5.1);
        var enemies = Engine.FindAll("enemy");
        Assert.Equal(2, enemies.Count);
        Assert.All(enemies, e => Assert.True(e.transform.position is { y: 7, x: >= -50 and <= 50, z: >= -50 and <= 50 }
            && e.GetComponent<NavMeshAgent>().destination.Equals(player.position)));
        enemies[0].transform.position = new Vector3(500, 7, 0);
        player.position = new Vector3(0, 0, 9);
        Run(0.1);
        // The first enemy, moved 500 away, keeps aiming at (3, 0, 4) after the player moves, so it
        // no longer follows.
        Assert.Equal(new Vector3(3, 0, 4), enemies[0].GetComponent<NavMeshAgent>().destination);
    }

    [Fact]
    public void BulletRemovesTheEnemyAndGoesASecondLater()
    {
        Load("game");
        Input.Click();
        Run(1.4);
        var bullet = GameObject.Find("bullet");
        Engine.Touch(bullet, GameObject.Find("enemy"));
        // Nine frames after the hit the enemy is gone and hit has played once; the bullet goes on
        // the tenth frame, a second after the touch.
        Run(0.9);
        Assert.Equal(0, Count("enemy"));
        Assert.Equal("hit", bullet.GetComponent<AudioSource>().played.Single().name);
        Assert.Equal(1, Count("bullet"));
        Run(0.1);
        Assert.Equal(0, Count("bullet"));
    }

    [Fact]
    public void RoundEndsOnTimeOrOnAnEnemyAndKeepsTheBest()
    {
        Load("game");
        // The built ": 40" already reads ": 39" after the load frame; 390 frames later the scene
        // is still game, and one more frame shows finish.
        Assert.Equal(": 39", Text("time"));
        var player = GameObject.Find("player");
        foreach (var coin in Engine.FindAll("coin").Take(3)) Engine.Touch(player, coin);
        Run(39);
        Assert.Equal("game", Engine.scene);
        Run(0.1);
        Assert.Equal("best score: 3, your score: 3", Scores());
        // Saved scores outlive a scene load, so the best of 3 stays when the next round ends at 0.
        Load("game");
        Engine.Touch(GameObject.Find("player"), GameObject.Find("enemy"));
        Run(0.1);
        Assert.Equal("best score: 3, your score: 0", Scores());
    }

    [Fact]
    public void FinishShowsTheSavedScoresAndTriesAgain()
    {
        Cursor.visible = false;
        Load("finish");
        // The constructor cleared saved scores, so both read 0, and the finish scene shows the
        // cursor again.
        Assert.Equal("best score: 0, your score: 0", Scores());
        Assert.True(Cursor.visible);
        Get<finish>("finish").tryagain();
        Run(0.1);
        Assert.Equal("game", Engine.scene);
    }
}
