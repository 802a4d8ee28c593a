/*
 * Tests what follows the player's death. An obstacle kills unless the player has power, the death
 * animation matches the obstacle's side, and the death raises playerCount and brings in the panel.
 * A high score is saved only when a beaten score stands after the death. Each test builds a small
 * scene on the Scene base and plays it with Host.Frame, then checks the animation clip, copied
 * sounds, PlayerPrefs and what GUI drew.
 */
using UnityEngine;
using Xunit;

public class DeathTests : Scene
{
    [Fact]
    public void AnObstacleKillsAndTheDeathPanelFollowsASecondLater()
    {
        // Set to 2 so that the death's raise to 3 shows in the assertion below.
        PlayerPrefs.SetInt("playerCount", 2);
        var score = new GameObject("Score");
        score.AddComponent<Score>();
        score.AddComponent<DisableObject>();
        var panel = new GameObject("DeadPanel");
        panel.transform.position = new Vector3(0, -1000, 0);
        panel.AddComponent<PlayerDeadGUI>().deadGraphics = panel;
        panel.AddComponent<EnableObjectDead>();
        var deadScore = panel.AddComponent<DeadScore>();
        var highScore = new GameObject("HighScore").AddComponent<HighScoreDisplay>();
        highScore.gameObject.AddComponent<EnableObject>();
        var runSound = new GameObject("RunSound");
        new GameObject("RunSoundControl").AddComponent<RunSoundPauseControl>().runSoundObject = runSound;
        Tagged("ObstaclesR", 34, 50);
        var player = NewPlayer();
        var camera = new GameObject("Main Camera").AddComponent<CameraScript>();
        camera.playerName = "Silly";
        Frames(2);
        // While the player lives, the test expects both DeadScore and HighScoreDisplay to stay
        // disabled.
        Assert.False(deadScore.enabled || highScore.enabled);

        // Plays at most 60 frames and stops on the frame in which the player dies, so the frame
        // counts below are measured from the death.
        for (int i = 0; i < 60 && Player.playerAlive; i++)
            Host.Frame(Step);
        Assert.Equal("SillyDeadRight", player.animation.playing);
        Assert.Single(Copies("soundSillyDead"));
        Assert.Equal(3, PlayerPrefs.GetInt("playerCount"));
        float cameraY = camera.transform.position.y;

        // The player object must outlive 58 more frames and be gone after 70 more, which brackets
        // when it is destroyed.
        Frames(58);
        Assert.True(player.gameObject);
        Frames(70);
        Assert.False(player.gameObject);
        Assert.Equal(0, panel.transform.position.y);
        Assert.False(score.active);
        Assert.False(runSound.active);
        // The camera is expected to stop following once the player is dead.
        Assert.Equal(cameraY, camera.transform.position.y);
        // After the panel arrives, only the final score and the high score are drawn, in that
        // order.
        Assert.Equal(new[] { Score.totalScore.ToString(), Score.highScore.ToString() }, GUI.drawn.ConvertAll(d => d.text));
    }

    [Fact]
    public void AnObstacleOnTheLeftPlaysTheLeftDeath()
    {
        Tagged("ObstaclesL", 34, 30);
        var player = NewPlayer();
        Frames(30);
        Assert.False(Player.playerAlive);
        Assert.Equal("SillyDeadLeft", player.animation.playing);
    }

    [Fact]
    public void WithPowerAnObstacleIsRemovedInstead()
    {
        var obstacle = Tagged("ObstaclesR", 34, 30);
        obstacle.AddComponent<ObjectDestruction>();
        NewPlayer();
        Player.playerPower = true;
        Frames(30);
        Assert.True(Player.playerAlive);
        // Object's bool is false once the object is destroyed, so the obstacle went instead of the
        // player.
        Assert.False(obstacle);
    }

    [Fact]
    public void AFinalScoreAboveTheSavedOneIsSavedAndShown()
    {
        PlayerPrefs.SetInt("HighScore", 100);
        new GameObject("Score").AddComponent<Score>();
        var display = new GameObject("HighScore").AddComponent<HighScoreDisplay>();
        var button = new GameObject("Reset").AddComponent<HighScoreButton>();
        button.soundClick = Prefab("soundClick");
        Host.Frame(Step);
        // GUI.drawn is cleared before each frame's OnGUI, so index 1 is the second thing drawn in
        // this frame.
        Assert.Equal("100", GUI.drawn[1].text);

        Score.totalScore = 150;
        Player.playerAlive = true;
        Host.Frame(Step);
        // While the player is alive, a total above the saved 100 is shown but not saved; it is
        // saved only on the frame after death.
        Assert.Equal("150", GUI.drawn[1].text);
        Player.playerAlive = false;
        Host.Frame(Step);
        Assert.Equal(150, PlayerPrefs.GetInt("HighScore"));

        Tap(button);
        Assert.Equal(0, PlayerPrefs.GetInt("HighScore"));
        Assert.Single(Copies("soundClick"));
    }

    [Fact]
    public void DeadScoreSavesOnlyABeatenScoreAfterDeath()
    {
        PlayerPrefs.SetInt("HighScore", 200);
        new GameObject("DeadScore").AddComponent<DeadScore>();
        Score.totalScore = 250;
        Player.playerAlive = true;
        Frames(2);
        // While the player lives, nothing is saved even though 250 beats 200.
        Assert.Equal(200, PlayerPrefs.GetInt("HighScore"));

        Score.totalScore = 150;
        Player.playerAlive = false;
        Host.Frame(Step);
        // After death a lower total leaves the saved value alone, and the next frame's higher
        // total replaces it.
        Assert.Equal(200, PlayerPrefs.GetInt("HighScore"));
        Score.totalScore = 250;
        Host.Frame(Step);
        Assert.Equal(250, PlayerPrefs.GetInt("HighScore"));
    }
}
