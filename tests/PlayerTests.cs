/*
 * Drives Player through Scene.NewPlayer, which has already run one frame, with sillyPosition on 0
 * and the wall prefabs set. The tests check climbing speed, the score text, camera and background
 * following, wall placement, flipping between walls at x = ±34, and speed steps set by the score.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : Scene
{
    [Fact]
    public void RunClimbsScoresPlacesWallsAndIsFollowed()
    {
        var score = new GameObject("Score").AddComponent<Score>();
        var background = new GameObject("Background").AddComponent<BackgroundAnimation>();
        background.bgSpeed = 10;
        var player = NewPlayer();
        var camera = new GameObject("Main Camera").AddComponent<CameraScript>();
        camera.playerName = "Silly";
        var body = player.transform;

        float before = body.position.y;
        Host.Frame(Step);
        // Starting speed is 85 units a second, so one frame climbs 85/60.
        Assert.Equal(85 * Step, body.position.y - before, 0.001);
        Assert.Equal(34, body.position.x);
        Assert.Equal("SillyRunRight", player.animation.playing);

        // NewPlayer's frame, the frame above and these 1698 make 1700 frames, so y ≈ 1700 × 85 /
        // 60 ≈ 2408.
        Frames(1698);
        Assert.Equal(1700 * 85 * Step, body.position.y, 0.5);
        // The text drawn is the frame count divided by 1.5 and truncated, 1133 here.
        Assert.Equal(((int)(1700 / 1.5f)).ToString(), GUI.drawn[0].text);
        Assert.Equal(body.position.y + 3, camera.transform.position.y, 0.001);
        Assert.Equal(-1700 * 10 * Step, background.transform.position.y, 0.5);
        // Walls appear at multiples of 1596, and wall01 and wall02 take turns.
        Assert.Equal(1596, Assert.Single(Copies("wall01")).transform.position.y);
        Assert.Equal(3192, Assert.Single(Copies("wall02")).transform.position.y);
    }

    [Fact]
    public void ReleasingAFlipsToTheOtherWallAfterATenthOfASecond()
    {
        var player = NewPlayer();
        player.gameObject.AddComponent<JumpInstantiate>().jumpSound = Prefab("soundJump");
        Host.Frame(Step);

        Input.keysUp.Add("a");
        Host.Frame(Step);
        Assert.Equal("SillyFlipRight", player.animation.playing);
        // One frame after the release, the player is between the walls, and sillyPosition has not
        // yet changed.
        Assert.InRange(player.transform.position.x, -34, 33.9f);
        Assert.Equal(0, player.sillyPosition);
        Assert.NotEmpty(Copies("soundJump"));

        // Eight frames after the release, about 0.133 s, the side has switched, and the next frame
        // puts it on the left wall.
        Frames(7);
        Assert.Equal(1, player.sillyPosition);
        Host.Frame(Step);
        Assert.Equal(-34, player.transform.position.x);
        Assert.Equal("SillyRunLeft", player.animation.playing);

        // A touch that began flips the player back the same way a key release does.
        Input.touches.Add(new Touch { phase = TouchPhase.Began });
        Frames(8);
        Assert.Equal(0, player.sillyPosition);
    }

    [Fact]
    public void SpeedRisesOneStepAFramePastEachThresholdUpTo121()
    {
        var player = NewPlayer();
        Player.currentScore = 6752;
        Host.Frame(Step);
        Assert.Equal(4502, Score.totalScore);
        // One frame raises the speed by a single step, 85 to 86.
        Assert.Equal(86, player.playerSpeed);
        Frames(5);
        // It stays at 86 while the score is unchanged.
        Assert.Equal(86, player.playerSpeed);

        Player.currentScore = 200000;
        // 121 − 86 = 35 steps fit inside 60 frames, and the speed must stop at 121.
        Frames(60);
        Assert.Equal(121, player.playerSpeed);
    }

    [Fact]
    public void Wall03StandsInForWall02OnceTheScoreIsOver7000()
    {
        var player = NewPlayer();
        // Teleports to y = 1201, 2401, 3601 and 4801, one frame each, with the score raised from
        // the second pass.
        for (int n = 1; n <= 4; n++)
        {
            if (n == 2)
                Player.currentScore = 10600;
            player.transform.position = new Vector3(34, 1200 * n + 1, 0);
            Host.Frame(Step);
        }
        Assert.Equal(2, Copies("wall01").Count);
        Assert.Equal(3192, Assert.Single(Copies("wall02")).transform.position.y);
        // wall03 is placed at 6384, 4 × 1596, where a second wall02 would go.
        Assert.Equal(6384, Assert.Single(Copies("wall03")).transform.position.y);
    }
}
