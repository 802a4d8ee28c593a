/*
 * Shows the current run's score in a centered GUI box and keeps the best score, both in the static
 * highScore and in the "HighScore" preference. Player writes totalScore during the run, and Start
 * resets it here. Start also places the box and picks its size and font from the screen width.
 */
using System;
using UnityEngine;

[Serializable]
public class Score : MonoBehaviour
{
    [NonSerialized]
    public static int totalScore;
    [NonSerialized]
    public static int highScore;
    public GUIStyle guiStyle;
    public Vector2 boxStartLocation;
    public int boxX;
    public int boxY;
    public Font fontUsed;
    public Font font240;
    public Font font320;
    public Font font480;
    public Font font720;
    public Font font800;

    public Score()
    {
    }

    public virtual void Start()
    {
        // This uses integer division, so a screen 481 pixels wide centers at 240.
        boxStartLocation.x = Screen.width / 2;
        // The top edge sits at 2% of the height; for example, a height of 800 pixels gives 800 -
        // 784 = 16.
        boxStartLocation.y = Screen.height - ((Screen.height * 9.8f) / 10);
        totalScore = 0;
        highScore = PlayerPrefs.GetInt("HighScore");
        ScreenCheck();
    }

    public virtual void Update()
    {
        Scoring();
    }

    /// <summary>
    /// highScore follows totalScore while the player is alive, so the save compares with the
    /// saved best instead.
    /// </summary>
    public virtual void Scoring()
    {
        // The preference is written only after death, and only when the run beats the stored
        // value.
        if (!Player.playerAlive
            && totalScore > PlayerPrefs.GetInt("HighScore"))
        {
            PlayerPrefs.SetInt("HighScore", totalScore);
        }
        // A high score of zero, as on first play or after HighScoreButton clears it, simply takes
        // the current score.
        if (highScore == 0)
        {
            highScore = totalScore;
        }
        else
        {
            if (totalScore > highScore)
            {
                highScore = totalScore;
            }
        }
    }

    public virtual void OnGUI()
    {
        // x is shifted left by half the box width so the box centers on boxStartLocation.x. The
        // text is totalScore converted to a string.
        GUI.Box(new Rect(boxStartLocation.x - (boxX / 2), boxStartLocation.y, boxX, boxY), string.Empty + totalScore, guiStyle);
        GUI.skin.font = fontUsed;
    }

    public virtual void ScreenCheck()
    {
        // These branches set the box size and font for each width. 540 reuses font480, and any
        // unlisted width gets the same 240 by 80 box and font800 as 800.
        if (Screen.width == 240)
        {
            boxX = 100;
            boxY = 35;
            fontUsed = font240;
        }
        else
        {
            if (Screen.width == 320)
            {
                boxX = 100;
                boxY = 35;
                fontUsed = font320;
            }
            else
            {
                if (Screen.width == 480)
                {
                    boxX = 120;
                    boxY = 55;
                    fontUsed = font480;
                }
                else
                {
                    if (Screen.width == 540)
                    {
                        boxX = 140;
                        boxY = 55;
                        fontUsed = font480;
                    }
                    else
                    {
                        if (Screen.width == 720)
                        {
                            boxX = 240;
                            boxY = 80;
                            fontUsed = font720;
                        }
                        else
                        {
                            if (Screen.width == 800)
                            {
                                boxX = 240;
                                boxY = 80;
                                fontUsed = font800;
                            }
                            else
                            {
                                boxX = 240;
                                boxY = 80;
                                fontUsed = font800;
                            }
                        }
                    }
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
