/*
 * Checks sound handling through static flags and saved preferences: the audio toggle button, the
 * suppression of effect sounds when sound is off, background music that is kept or dropped across
 * level loads, and delayed start or stop of audio sources. The Scene constructor resets
 * AudioControl.audioPause but not the music statics, so those tests reset them themselves.
 */
using UnityEngine;
using Xunit;

public class SoundTests : Scene
{
    [Fact]
    public void ATapTogglesSoundAndTheChoiceIsSaved()
    {
        // A saved AudioStatus of 1 makes the first frame pause the listener and show the off
        // texture.
        PlayerPrefs.SetInt("AudioStatus", 1);
        var button = new GameObject("Audio");
        button.AddComponent<Renderer>();
        var audio = button.AddComponent<AudioControl>();
        (audio.audioOn, audio.audioOff, audio.soundClick) = (new Texture(), new Texture(), Prefab("soundClick"));
        Host.Frame(Step);
        Assert.True(AudioListener.pause);
        Assert.Same(audio.audioOff, audio.renderer.material.mainTexture);

        Tap(audio);
        Host.Frame(Step);
        Assert.Equal(0, AudioControl.audioPause);
        Assert.False(AudioListener.pause);
        Assert.Same(audio.audioOn, audio.renderer.material.mainTexture);
        // The toggled choice is written back to AudioStatus.
        Assert.Equal(0, PlayerPrefs.GetInt("AudioStatus"));
        Assert.Single(Copies("soundClick"));
    }

    [Fact]
    public void WithSoundOffNoEffectIsSpawned()
    {
        // Set after the Scene constructor, which resets it to 0.
        AudioControl.audioPause = 1;
        var player = NewPlayer();
        player.gameObject.AddComponent<JumpInstantiate>().jumpSound = Prefab("soundJump");
        var fruit = Solid(new GameObject("fruit"), 40).AddComponent<FruitColliderA>();
        (fruit.scorePopup, fruit.soundFruitEating) = (Prefab("scorePopup"), Prefab("soundFruitEating"));
        // Fruit and bomb sit on the left wall, where the released key flips the player, and the
        // obstacle above them ends the run within the 50 frames.
        fruit.transform.position = new Vector3(-34, 20, 0);
        var bomb = Solid(new GameObject("bomb"), 40).AddComponent<BombRotate>();
        bomb.transform.position = new Vector3(-34, 20, 0);
        (bomb.explodeEffect, bomb.soundExploding) = (Prefab("explodeEffect"), Prefab("soundExploding"));
        var button = new GameObject("Button").AddComponent<ButtonClick>();
        button.soundButton = Prefab("soundButton");
        Tagged("ObstaclesR", -34, 60);
        Input.keysUp.Add("a");
        Frames(50);
        Tap(button);

        // Visual effects still spawn while every sound copy is missing.
        Assert.Single(Copies("scorePopup"));
        Assert.Single(Copies("explodeEffect"));
        Assert.False(Player.playerAlive);
        foreach (var sound in new[] { "soundJump", "soundFruitEating", "soundExploding", "soundButton", "soundSillyDead" })
            Assert.Empty(Copies(sound));
    }

    [Fact]
    public void MusicTurnsOnOnceAndIsKeptThroughLevelLoads()
    {
        // These statics are not reset by Scene, so they are set here.
        BGMusic.startMusic = 0;
        BGSound.soundStatus = 0;
        Player.playerAlive = false;
        var music = new GameObject("Music");
        music.AddComponent<BGSound>();
        music.AddComponent<DontDestroyOnLoad>();
        music.active = false;
        new GameObject("Menu").AddComponent<BGMusic>().music = music;
        Host.Frame(Step);
        Assert.True(music.active);
        Host.Frame(Step);

        Application.LoadLevel("Menu");
        Host.Frame(Step);
        // Loading a level clears the scene except for the object marked with DontDestroyOnLoad.
        Assert.Equal(new[] { music }, Host.scene);
        new GameObject("Menu").AddComponent<BGMusic>().music = music;
        var reset = new GameObject("Reset").AddComponent<BGMusicReset>();
        Host.Frame(Step);
        // In the new level, the music stays inactive after a frame with BGMusic and BGMusicReset
        // present.
        Assert.False(music.active);

        Tap(reset);
        Assert.Equal(0, BGMusic.startMusic);
        music.active = true;
        Player.playerAlive = true;
        Host.Frame(Step);
        // With the music active and the player alive, one frame destroys the kept music.
        Assert.False(music);
    }

    [Fact]
    public void DelayedAndStartOnlySoundsPlayOnTime()
    {
        var delayed = new GameObject("Delayed").AddComponent<AudioSource>();
        delayed.isPlaying = true;
        delayed.gameObject.AddComponent<SoundDelayStart>().delay = 0.5f;
        var first = new GameObject("First").AddComponent<AudioSource>();
        first.gameObject.AddComponent<SoundGameStart>().delay = 0.5f;
        // 25 frames are about 0.417 s and 35 are about 0.583 s, which puts the two checks on
        // either side of the 0.5 s delay.
        Frames(25);
        Assert.False(delayed.isPlaying);
        Assert.True(first.isPlaying);
        Frames(10);
        Assert.True(delayed.isPlaying);
        Assert.False(first.isPlaying);
    }

    [Fact]
    public void MusicIsSpawnedOnceAndAStartedGameDropsTheKeptMusic()
    {
        // Two spawners share one prefab and check = 1, yet only one music copy results, and the
        // kept object is destroyed when soundStatus is 1.
        BgMusicInstant.check = 1;
        var prefab = Prefab("music");
        new GameObject("A").AddComponent<BgMusicInstant>().music = prefab;
        new GameObject("B").AddComponent<BgMusicInstant>().music = prefab;
        var kept = new GameObject("Kept");
        kept.AddComponent<DontDestroyOnLoad>();
        BGSound.soundStatus = 1;
        Host.Frame(Step);
        Host.Frame(Step);
        Assert.Single(Copies("music"));
        Assert.False(kept);
    }
}
