/*
 * Keeps the running-sound object active only while the player is alive and the game is not paused,
 * checking Player.playerAlive and Pause.pauseStatus every frame. Death or pause deactivates it,
 * and unpausing reactivates it.
 */
using System;
using UnityEngine;

[Serializable]
public class RunSoundPauseControl : MonoBehaviour
{
    public GameObject runSoundObject;

    public RunSoundPauseControl()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Player.playerAlive)
        {
            if (!Pause.pauseStatus)
            {
                runSoundObject.active = true;
            }
            else
            {
                if (Pause.pauseStatus)
                {
                    runSoundObject.active = false;
                }
            }
        }
        else
        {
            runSoundObject.active = false;
        }
    }

    public virtual void Main()
    {
    }
}
