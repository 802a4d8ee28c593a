/*
 * Toggles the game's pause on each click by freezing time through Time.timeScale and swapping the
 * button texture. The static pauseStatus is shared with Player and RunSoundPauseControl.
 * OnMouseDown runs PauseMenuLoad, PauseCheck and then PauseActivation, and PauseCheck must read
 * pauseStatus before PauseActivation flips it.
 */
using System;
using UnityEngine;

[Serializable]
public class Pause : MonoBehaviour
{
    public GameObject pauseGraphics;
    [NonSerialized]
    public static bool pauseStatus;
    public GameObject soundClick;
    public Texture pauseOn;
    public Texture pauseOff;

    public Pause()
    {
    }

    static Pause()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseDown()
    {
        // From unpaused, the menu moves to the player's y plus 31.5, time stops and the texture
        // ends as pauseOff. From paused, time resumes, the menu drops back to y 0 and the texture
        // ends as pauseOn.
        PauseMenuLoad();
        PauseCheck();
        PauseActivation();
        if (AudioControl.audioPause == 0)
        {
            Instantiate(soundClick, transform.position, transform.rotation);
        }
    }

    public virtual void PauseActivation()
    {
        if (Pause.pauseStatus)
        {
            Pause.pauseStatus = false;
            renderer.material.mainTexture = pauseOn;
        }
        else
        {
            if (!Pause.pauseStatus)
            {
                Pause.pauseStatus = true;
                renderer.material.mainTexture = pauseOff;
            }
        }
    }

    public virtual void PauseGame()
    {
        Time.timeScale = 0;
    }

    public virtual void UnPauseGame()
    {
        Time.timeScale = 1;
        Vector3 position = pauseGraphics.transform.position;
        position.y = 0;
        pauseGraphics.transform.position = position;
    }

    public virtual void PauseMenuLoad()
    {
        Vector3 position = pauseGraphics.transform.position;
        position.y = Player.playerPosition + 31.5f;
        pauseGraphics.transform.position = position;
    }

    public virtual void PauseCheck()
    {
        if (!Pause.pauseStatus)
        {
            PauseGame();
            renderer.material.mainTexture = pauseOn;
        }
        else
        {
            if (Pause.pauseStatus)
            {
                UnPauseGame();
            }
        }
    }

    public virtual void Main()
    {
    }
}
