/*
 * Runs the player up the y axis, snaps it to one of two side lanes, flips it to the other lane on
 * a tap or the "a" key, and spawns walls ahead of it. It publishes its height, liveness and power
 * through static fields that Pause, PlayerDeadGUI, JumpInstantiate and RunSoundPauseControl read,
 * and it writes the run's score into Score.totalScore. Start resets those statics for each run.
 * Update moves the player first, then places it in its lane and spawns walls, then reacts to
 * input.
 */
using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class Player : MonoBehaviour
{
    public int sillyPosition;
    [NonSerialized]
    public static bool sillyJump;
    public float screenWidth;
    public float screenHeight;
    public GameObject soundSillyDead;
    [NonSerialized]
    public static float playerPosition;
    [NonSerialized]
    public static bool playerPower;
    [NonSerialized]
    public static bool playerAlive;
    [NonSerialized]
    public static float bgValue;
    public int playerCount;
    public int count;
    bool isTouch;
    public int placementCheck;
    public float wallPos;
    public float jumpSpeed;
    public float smooth;
    [NonSerialized]
    public static int currentScore;
    public float rightValue;
    public float leftValue;
    public GameObject wall;
    public GameObject wall01;
    public GameObject wall02;
    public GameObject wall03;
    GameObject wallPlac01;
    GameObject wallPlac02;
    int speedCheck;
    Transform trans;
    public float playerSpeed;
    public int randomRange;

    public Player()
    {
        // These defaults are set before inspector values load. smooth scales the lane-change Lerp,
        // and speedCheck is the first score at which speed rises.
        smooth = 5f;
        speedCheck = 4500;
    }

    public virtual void Start()
    {
        // Static fields keep their values across scene loads, so a new run must reset them here.
        currentScore = 0;
        BGSound.soundStatus = 1;
        BgMusicInstant.check = 1;
        playerSpeed = 85;
        SillyPositionDetermine();
        sillyJump = false;
        // Loads the saved death count so OnTriggerEnter can add to it.
        PlayerCheck();
        trans = transform;
        playerPower = false;
        playerAlive = true;
        placementCheck = 1200;
        wallPos = 1596;
        wall = wall01;
        isTouch = false;
        screenWidth = Screen.width;
        screenHeight = Screen.height;
        CheckScreen();
    }

    public virtual void SillyPositionDetermine()
    {
        // Range with int arguments excludes the maximum, so randomRange is 0 to 9. Values 0 to 5
        // pick the right lane (six in ten), and 6 to 9 pick the left.
        randomRange = UnityEngine.Random.Range(0, 10);
        if (randomRange < 6)
        {
            sillyPosition = 0;
        }
        if (randomRange > 5)
        {
            sillyPosition = 1;
        }
    }

    public virtual void CheckScreen()
    {
        // These tests set the lane offsets for each screen size. Later tests overwrite earlier
        // ones, and a size that none matches keeps the inspector values; for example, 480 by 854
        // gives ±28.
        if (screenWidth == 240)
        {
            rightValue = 48;
            leftValue = -48;
        }
        if (screenWidth == 320)
        {
            rightValue = 40;
            leftValue = -40;
        }
        if ((screenWidth == 480)
            && (screenHeight == 800))
        {
            rightValue = 34;
            leftValue = -34;
        }
        if ((screenWidth == 480)
            && (screenHeight == 854))
        {
            rightValue = 28;
            leftValue = -28;
        }
        if (screenWidth == 720 || screenWidth == 540)
        {
            rightValue = 28;
            leftValue = -28;
        }
        if (screenWidth == 800)
        {
            rightValue = 35.5f;
            leftValue = -35.5f;
        }
    }

    public virtual void Update()
    {
        playerPosition = trans.position.y;
        PlayerRun();
        PlayerControl();
        WallPlacement();
        StartCoroutine(TouchControl());
        PlayerPowerCheck();
        bgValue = transform.position.y;
        PlayerSpeedCheck();
    }

    public virtual void PlayerControl()
    {
        // This is skipped while sillyJump is set, so a lane change in TouchControl is not snapped
        // back mid-move.
        if (Player.playerAlive && (sillyJump == false))
        {
            if (sillyPosition == 0)
            {
                Vector3 position = transform.position;
                position.x = rightValue;
                transform.position = position;
                animation.CrossFade("SillyRunRight");
            }
            if (sillyPosition == 1)
            {
                Vector3 position = transform.position;
                position.x = leftValue;
                transform.position = position;
                animation.CrossFade("SillyRunLeft");
            }
        }
    }

    public virtual void WallPlacement()
    {
        if (playerPosition > placementCheck)
        {
            // wallPos moves 1596 per spawn while the trigger moves 1200, so each wall lands
            // further ahead: past y 1200 a wall goes to 1596, and past 2400 one goes to 3192.
            Instantiate(wall, new Vector3(0, wallPos, 100), Quaternion.identity);
            wallPos += 1596;
            // This must run before WallCheck so the swap compares against the choices for the
            // current score.
            WallDetermination();
            WallCheck();
            placementCheck += 1200;
        }
    }

    public virtual void WallDetermination()
    {
        wallPlac01 = wall01;
        wallPlac02 = wall02;
        if (Score.totalScore > 7000)
        {
            wallPlac02 = wall03;
        }
    }

    /// <summary>
    /// Swaps between the two current choices. wall02 counts as the second choice too, so a run
    /// that passes 7000 on it still moves on to wall01 and then wall03.
    /// </summary>
    public virtual void WallCheck()
    {
        if (wall == wallPlac01)
        {
            wall = wallPlac02;
        }
        else
        {
            if ((wall == wallPlac02) || (wall == wall02))
            {
                wall = wallPlac01;
            }
        }
    }

    public virtual void PlayerRun()
    {
        if (Player.playerAlive
            && (Pause.pauseStatus == false))
        {
            Vector3 position = trans.position;
            position.y = trans.position.y + playerSpeed * Time.deltaTime;
            trans.position = position;
            // The score counts frames, not time, so it grows faster at higher frame rates.
            // totalScore is that count divided by 1.5 and truncated; for example, 10 frames give
            // 6.
            currentScore++;
            Score.totalScore = (int)(currentScore / 1.5f);
        }
    }

    public virtual void PlayerCheck()
    {
        count = PlayerPrefs.GetInt("playerCount");
    }

    public virtual IEnumerator TouchControl()
    {
        if (Input.GetKeyUp("a"))
        {
            isTouch = true;
        }
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                isTouch = true;
            }
        }
        // Update starts this coroutine every frame. While isTouch stays set during the 0.1 second
        // wait, each frame's new instance takes another Lerp step of deltaTime times smooth toward
        // the other lane. At 60 frames per second with smooth 5, each step covers about a twelfth
        // of the remaining distance.
        if (isTouch)
        {
            sillyJump = true;
            if ((sillyPosition == 0) && Player.playerAlive)
            {
                animation.CrossFade("SillyFlipRight");
                animation["SillyFlipRight"].speed = 1;
                transform.position = Vector3.Lerp(transform.position, new Vector3(leftValue, transform.position.y, 0), Time.deltaTime * smooth);
                yield return new WaitForSeconds(0.1f);
                // Clearing isTouch and sillyJump after the wait lets PlayerControl snap the player
                // fully into the new lane on the next frame.
                sillyPosition = 1;
                isTouch = false;
                sillyJump = false;
                sillyPosition = 1;
            }
            else
            {
                if ((sillyPosition == 1)
                    && Player.playerAlive)
                {
                    animation.CrossFade("SillyFlipLeft");
                    animation["SillyFlipLeft"].speed = 1;
                    transform.position = Vector3.Lerp(transform.position, new Vector3(rightValue, transform.position.y, 0), Time.deltaTime * smooth);
                    yield return new WaitForSeconds(0.1f);
                    isTouch = false;
                    sillyJump = false;
                    sillyPosition = 0;
                }
            }
        }
    }

    public virtual IEnumerator OnTriggerEnter(Collider coll)
    {
        // Obstacles kill only while playerPower is false, and the tag picks which side's death
        // animation plays.
        if (Player.playerPower == false)
        {
            if (coll.gameObject.CompareTag("ObstaclesR"))
            {
                playerAlive = false;
                animation.CrossFade("SillyDeadRight");
                if (AudioControl.audioPause == 0)
                {
                    Instantiate(soundSillyDead, transform.position, transform.rotation);
                }
                count++;
                PlayerPrefs.SetInt("playerCount", count);
                // The one-second wait lets the death animation and sound play before the object is
                // destroyed. playerAlive is already false, so Update stops moving and scoring in
                // the meantime.
                yield return new WaitForSeconds(1);
                Destroy(gameObject);
            }
            else
            {
                if (coll.gameObject.CompareTag("ObstaclesL"))
                {
                    playerAlive = false;
                    animation.CrossFade("SillyDeadLeft");
                    if (AudioControl.audioPause == 0)
                    {
                        Instantiate(soundSillyDead, transform.position, transform.rotation);
                    }
                    count++;
                    PlayerPrefs.SetInt("playerCount", count);
                    yield return new WaitForSeconds(1);
                    Destroy(gameObject);
                }
            }
        }
    }

    public virtual void PlayerPowerCheck()
    {
    }

    public virtual void PlayerSpeedCheck()
    {
        // Since speedCheck starts at 4500, speed first rises once the score passes 4500 and then
        // again every further 500. It stops at 121, which is 36 steps above the starting 85, so
        // the last rise comes when the score passes 22000.
        if ((Score.totalScore > 4000)
            && (Score.totalScore > speedCheck))
        {
            if (!(playerSpeed >= 121))
            {
                playerSpeed += 1;
            }
            speedCheck += 500;
        }
    }

    public virtual void Main()
    {
    }
}
