/*
 * Clicking resets the saved "HighScore" preference to 0 and, when AudioControl.audioPause is 0,
 * spawns the click sound object at this button.
 */
using System;
using UnityEngine;

[Serializable]
public class HighScoreButton : MonoBehaviour
{
    public GameObject soundClick;

    public HighScoreButton()
    {
    }

    public virtual void OnMouseDown()
    {
        Reset();
        if (AudioControl.audioPause == 0)
        {
            Instantiate(soundClick, transform.position, transform.rotation);
        }
    }

    public virtual void Reset()
    {
        PlayerPrefs.SetInt("HighScore", 0);
    }

    public virtual void Main()
    {
    }
}
