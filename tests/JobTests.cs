using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Scenes;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RoundTests
{
    [Fact]
    public void RoundRunsOutToTheFinishScreenWithTheCoinsTouched()
    {
        Engine.build = Build;
        SceneManager.LoadScene("game");
        Engine.Frame(0.1f);
        var player = GameObject.Find("player");
        foreach (var coin in Engine.FindAll("coin").Take(3)) Engine.Touch(player, coin);
        for (int i = 0; i < 39; i++) Engine.Frame(1);
        Assert.Equal("game", Engine.scene);
        Engine.Frame(1);
        Assert.Equal("finish", Engine.scene);
        Assert.Equal("your score: 3", Get<Text>("your score").text);
    }
}
