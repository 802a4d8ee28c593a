/*
 * Quits the application on Escape or on a click, spawning the click sound first when audio is
 * unpaused. Both paths store 1 under "BGMusicStats" before quitting, so that preference is set for
 * the next launch.
 */
using System;
using UnityEngine;

[Serializable]
public class QuitScript : MonoBehaviour
{
    public GameObject soundClick;

    public QuitScript()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            PlayerPrefs.SetInt("BGMusicStats", 1);
            Application.Quit();
        }
    }

    public virtual void OnMouseDown()
    {
        if (AudioControl.audioPause == 0)
        {
            Instantiate(soundClick, transform.position, transform.rotation);
        }
        PlayerPrefs.SetInt("BGMusicStats", 1);
        Application.Quit();
    }

    public virtual void Main()
    {
    }
}
