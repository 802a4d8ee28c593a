/*
 * Compares three runner scripts, each built by Runner<T> on a tagged "Silly" object with a 600
 * speed and Score.totalScore zeroed. The tests check climbing and wall placement, flip timing and
 * death on an obstacle, and a click that switches sides.
 */
using UnityEngine;
using Xunit;

public class RunnerTests : Scene
{
    /// <summary>
    /// The fields are set through dynamic because the three runner types declare them separately.
    /// </summary>
    static T Runner<T>() where T : Component, new()
    {
        var go = Solid(new GameObject("Silly") { tag = "Silly" }, 10);
        go.AddComponent<Animation>();
        dynamic runner = go.AddComponent<T>();
        (runner.wall01, runner.wall02, runner.playerSpeed) = (Prefab("wall01"), Prefab("wall02"), 600f);
        Score.totalScore = 0;
        return runner;
    }

    [Fact]
    public void EndlessRunnerClimbsPlacesAlternateWallsAndIgnoresObstacles()
    {
        // This obstacle lies in the runner's path, and the last assert shows that EndlessRunner
        // survives it.
        Tagged("Obstacles", 0, 30);
        var runner = Runner<EndlessRunner>();
        Frames(250);
        // 600 units a second is 10 a frame, so 250 frames reach 2500, with one score point per
        // frame.
        Assert.Equal(2500, runner.transform.position.y, 0.5);
        Assert.Equal(250, Score.totalScore);
        Assert.Equal("SillyRunLeft", runner.animation.playing);
        Assert.Equal(1596, Assert.Single(Copies("wall02")).transform.position.y);
        Assert.Equal(3192, Assert.Single(Copies("wall01")).transform.position.y);
        Assert.True(runner.gameObject);
    }

    [Fact]
    public void SillyRunnerPlayerFlipsAfterFourTenthsAndDiesOnObstacles()
    {
        var runner = Runner<SillyRunnerPlayer>();
        (runner.rightValue, runner.leftValue) = (30, -30);
        Host.Frame(Step);
        Assert.Equal(30, runner.transform.position.x);
        Input.keysUp.Add("a");
        // A release flips the side only after about 0.4 s: it has not happened at 23 frames and
        // has at 25.
        Frames(23);
        Assert.Equal(0, runner.sillyPosition);
        Frames(2);
        Assert.Equal(1, runner.sillyPosition);
        Host.Frame(Step);
        Assert.Equal(-30, runner.transform.position.x);
        Input.keysUp.Add("a");
        Frames(3);
        Assert.True(runner.sillyJump);

        // The obstacle sits 20 above the runner on the left wall, which the runner now occupies.
        Tagged("Obstacles", -30, runner.transform.position.y + 20);
        Frames(2);
        Assert.False(SillyRunnerPlayer.playerAlive);
        Assert.Equal("SillyDeadLeft", runner.animation.playing);
        // The dead runner is removed somewhere between 117 and 127 frames after the obstacle
        // appears.
        Frames(115);
        Assert.True(runner.gameObject);
        Frames(10);
        Assert.False(runner.gameObject);
    }

    [Fact]
    public void AClickMovesTheMouseRunnerToTheOtherSide()
    {
        var runner = Runner<SillyRunnerMouseControl>();
        runner.jumpSpeed = 600;
        Frames(2);
        Assert.Equal("SillyRunRight", runner.animation.playing);
        // Tap sends OnMouseDown with no frame, and x already reads −10 while sillyPosition stays
        // 0.
        Tap(runner);
        Assert.Equal(0, runner.sillyPosition);
        Assert.Equal(-10, runner.transform.position.x, 0.001);
        Host.Frame(Step);
        Assert.Equal("SillyRunLeft", runner.animation.playing);
        // Three frames have run in all, so the score is 3.
        Assert.Equal(3, Score.totalScore);
    }
}
