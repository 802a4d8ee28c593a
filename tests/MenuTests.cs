/*
 * Tests of the menu scripts: pause and resume, level-loading buttons and their time scale, the
 * start menu, the loading screen, the fade-in after a load, quitting, links, and a touch that
 * becomes a tap through a camera ray. Each test builds its objects, taps, clicks or presses, and
 * plays frames with Host.Frame. It then checks what the stub engine recorded: time scale, loaded
 * level, opened URL, saved prefs and what GUI drew.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
    [Fact]
    public void ATapPausesAndTheNextResumes()
    {
        var panel = new GameObject("PausePanel");
        var runSound = new GameObject("RunSound");
        new GameObject("RunSoundControl").AddComponent<RunSoundPauseControl>().runSoundObject = runSound;
        var button = new GameObject("Pause");
        button.AddComponent<Renderer>();
        var pause = button.AddComponent<Pause>();
        (pause.pauseGraphics, pause.soundClick, pause.pauseOn, pause.pauseOff) = (panel, Prefab("soundClick"), new Texture(), new Texture());
        var player = NewPlayer();
        Frames(10);

        Tap(pause);
        Assert.Equal(0, Time.timeScale);
        // On pause the panel moves to 31.5 above Player.playerPosition, and on resume it returns
        // to 0.
        Assert.Equal(Player.playerPosition + 31.5f, panel.transform.position.y);
        Assert.Same(pause.pauseOff, pause.renderer.material.mainTexture);
        float y = player.transform.position.y;
        Frames(10);
        // With timeScale 0, Host.Frame makes deltaTime 0, so the player cannot move during the
        // pause.
        Assert.Equal(y, player.transform.position.y);
        Assert.False(runSound.active);

        Tap(pause);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, panel.transform.position.y);
        Assert.Same(pause.pauseOn, pause.renderer.material.mainTexture);
        Frames(1);
        // After resuming, one frame is enough for the player to climb again and for the run sound
        // to come back.
        Assert.True(player.transform.position.y > y);
        Assert.True(runSound.active);
        // Each of the two taps is expected to copy the click sound once.
        Assert.Equal(2, Copies("soundClick").Count);
    }

    [Fact]
    public void AButtonLoadsItsLevelUnfrozen()
    {
        var button = new GameObject("Play").AddComponent<ButtonClick>();
        (button.levelName, button.soundButton) = ("Game", Prefab("soundButton"));
        Time.timeScale = 0;
        Tap(button);
        Assert.Equal(1, Time.timeScale);
        Assert.Single(Copies("soundButton"));
        Host.Frame(Step);
        Assert.Equal("Game", Application.loadedLevelName);
        // A load marks every object not kept by DontDestroyOnLoad as destroyed at the end of the
        // frame, so nothing is left, including the sound prefab.
        Assert.Empty(Host.scene);
    }

    [Fact]
    public void RetryKeepsTimeScaleAndResumeMenuResetsIt()
    {
        var retry = new GameObject("Retry").AddComponent<ButtonClickRetry>();
        (retry.levelName, retry.soundButton) = ("Game", Prefab("soundButton"));
        var menu = new GameObject("Menu").AddComponent<ButtonClickResumeMenu>();
        (menu.levelName, menu.soundButton) = ("Menu", Prefab("soundButton"));
        Time.timeScale = 0;
        Tap(retry);
        Host.Frame(Step);
        // Retry loads with timeScale still 0, while the menu button sets it back to 1.
        Assert.Equal(("Game", 0f), (Application.loadedLevelName, Time.timeScale));
        Tap(menu);
        Host.Frame(Step);
        Assert.Equal(("Menu", 1f), (Application.loadedLevelName, Time.timeScale));
    }

    [Fact]
    public void TheStartMenuButtonsStartTheGameOrQuit()
    {
        new GameObject("Menu").AddComponent<GameStart>().gameScene = "Game";
        // EndFrame clears GUI.click, so each click lasts one frame. The point (240, 450) falls
        // inside Quit and (240, 200) inside Start Game.
        GUI.click = new Vector2 { x = 240, y = 450 };
        Host.Frame(Step);
        Assert.Equal(new[] { "Quit", "Start Game" }, GUI.drawn.ConvertAll(d => d.text));
        Assert.True(Application.quitCalled);
        Assert.Null(Application.loadedLevelName);

        Application.quitCalled = false;
        GUI.click = new Vector2 { x = 240, y = 200 };
        Host.Frame(Step);
        Assert.False(Application.quitCalled);
        Assert.Equal("Game", Application.loadedLevelName);
    }

    [Fact]
    public void LoadingSceneWaitsForTheLevelToStream()
    {
        new GameObject("Loading").AddComponent<LoadingScene>().levelName = "Game";
        // A progress of 0.9 is not enough; only a full 1 starts the load.
        Application.streamProgress["Game"] = 0.9f;
        Frames(3);
        Assert.Null(Application.loadedLevelName);
        Application.streamProgress["Game"] = 1;
        Host.Frame(Step);
        Assert.Equal("Game", Application.loadedLevelName);
    }

    [Fact]
    public void TheScreenFadesInOverASecondAfterALoad()
    {
        var fade = new GameObject("Fade");
        fade.AddComponent<FadeInScript>();
        // A kept object survives the load and then gets OnLevelWasLoaded, which Host sends after
        // clearing the scene.
        Object.DontDestroyOnLoad(fade);
        Frames(60);
        Application.LoadLevel("Game");
        Host.Frame(Step);
        Frames(15);
        // An alpha of 0.75 after 15 frames fits a linear fade from 1 to 0 over 60 frames, and
        // after 60 more frames the alpha is 0.
        Assert.Equal(0.75, GUI.drawn[0].color.a, 0.001);
        Assert.Equal(new Rect(0, 0, 480, 800), GUI.drawn[0].rect);
        Frames(60);
        Assert.Equal(0, GUI.drawn[0].color.a);
        // The fade object lives on past 100 frames and is expected to be gone within 10 more.
        Frames(100);
        Assert.True(fade);
        Frames(10);
        Assert.False(fade);
    }

    [Fact]
    public void QuitSavesMusicStatsAndQuitsAndALinkOpens()
    {
        var quit = new GameObject("Quit").AddComponent<QuitScript>();
        quit.soundClick = Prefab("soundClick");
        var link = new GameObject("Link").AddComponent<URLLink>();
        link.link = "http://localhost/more";
        Tap(quit);
        Assert.True(Application.quitCalled);
        Assert.Equal(1, PlayerPrefs.GetInt("BGMusicStats"));
        Assert.Single(Copies("soundClick"));
        Tap(link);
        Assert.Equal("http://localhost/more", Application.openedURL);
    }

    [Fact]
    public void EscapeQuitsToo()
    {
        new GameObject("Quit").AddComponent<QuitScript>();
        Host.Frame(Step);
        Assert.False(Application.quitCalled);
        // Host clears keysHeld after every frame, so the key is added just before the frame that
        // reads it.
        Input.keysHeld.Add(KeyCode.Escape);
        Host.Frame(Step);
        Assert.True(Application.quitCalled);
        Assert.Equal(1, PlayerPrefs.GetInt("BGMusicStats"));
    }

    [Fact]
    public void ATouchTapsTheObjectUnderIt()
    {
        var camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>().orthographicSize = 400;
        camera.AddComponent<TouchControl>();
        camera.transform.position = new Vector3(0, 1000, -10);
        var link = Solid(new GameObject("Link"), 20).AddComponent<URLLink>();
        link.link = "http://localhost/more";
        link.transform.position = new Vector3(100, 1050, 0);
        // On a 480×800 screen with orthographicSize 400, one pixel is 2×400/800 = 1 unit. The
        // touch at (240, 400) maps to the camera's own (0, 1000) and misses. The touch at (345,
        // 445) maps to (105, 1045), 5 units off the link's centre in both x and y.
        Input.touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2 { x = 240, y = 400 } });
        Host.Frame(Step);
        Assert.Null(Application.openedURL);
        Input.touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2 { x = 345, y = 445 } });
        Host.Frame(Step);
        Assert.Equal("http://localhost/more", Application.openedURL);
    }
}
