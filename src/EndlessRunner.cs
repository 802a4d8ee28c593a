/*
 * Moves its object up the y axis at playerSpeed units per second, adds one to the shared
 * Score.totalScore every frame, and keeps spawning walls ahead of it. Update stores the position
 * in the static playerPosition before moving, so WallPlacement compares against this frame's
 * starting height. Walls alternate between wall01 and wall02, starting with wall02, because
 * WallCheck swaps the prefab after each spawn.
 */
using System;
using UnityEngine;

[Serializable]
public class EndlessRunner : MonoBehaviour
{
    [NonSerialized]
    public static float playerPosition;
    [NonSerialized]
    public static bool playerPower;
    public int placementCheck;
    public float wallPos;
    public GameObject wall;
    public GameObject wall01;
    public GameObject wall02;
    Transform trans;
    public float playerSpeed;

    public EndlessRunner()
    {
    }

    public virtual void Start()
    {
        trans = transform;
        playerPower = true;
        placementCheck = 1200;
        wallPos = 1596;
        wall = wall02;
    }

    public virtual void Update()
    {
        playerPosition = trans.position.y;
        PlayerRun();
        AnimationRun();
        WallPlacement();
    }

    public virtual void AnimationRun()
    {
        animation.CrossFade("SillyRunLeft");
    }

    public virtual void WallPlacement()
    {
        // Each spawn raises wallPos by 1596 but the trigger only by 1200, so the lead grows: past
        // y 1200 a wall goes to 1596, and past 2400 one goes to 3192.
        if (playerPosition > placementCheck)
        {
            Instantiate(wall, new Vector3(0, wallPos, 100), Quaternion.identity);
            wallPos += 1596;
            WallCheck();
            placementCheck += 1200;
        }
    }

    public virtual void WallCheck()
    {
        if (wall == wall01)
        {
            wall = wall02;
        }
        else
        {
            if (wall == wall02)
            {
                wall = wall01;
            }
        }
    }

    public virtual void PlayerRun()
    {
        Vector3 position = trans.position;
        position.y = trans.position.y + playerSpeed * Time.deltaTime;
        trans.position = position;
        Score.totalScore++;
    }

    public virtual void OnTriggerEnter(Collider coll)
    {
        if ((playerPower == false)
            && coll.gameObject.CompareTag("Obstacles"))
        {
            Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
