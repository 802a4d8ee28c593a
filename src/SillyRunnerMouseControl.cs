/*
 * Moves a runner up the y axis each frame while it is alive, adds to the score, and lets a mouse
 * click swap it between two sides. Update stores the height in a static, moves the runner, picks
 * an animation from the static status and the side, and places the next wall once the runner
 * passes a height threshold. The statics are shared by every instance of the class.
 */
using UnityEngine;

[System.Serializable]
public class SillyRunnerMouseControl : MonoBehaviour
{
	public int sillyPosition = 0;

	[System.NonSerializedAttribute]
	public static int playerStatus;

	[System.NonSerializedAttribute]
	public static float playerPosition;

	[System.NonSerializedAttribute]
	public static bool playerPower;

	[System.NonSerializedAttribute]
	public static bool playerAlive;

	public int placementCheck;

	public float wallPos;

	public float jumpSpeed = 0f;

	public GameObject wall = null;

	public GameObject wall01 = null;

	public GameObject wall02 = null;

	private Transform trans = null;

	public float playerSpeed = 0f;

	public virtual void  Start ()
	{
		trans = transform;
		playerPower = false;
		playerAlive = true;
		playerStatus = 0;
		sillyPosition = 1;
		// Thresholds and wall heights step apart: once y passes 1200 a wall goes at 1596, and once
		// it passes 2400 the next goes at 3192.
		placementCheck = 1200;
		wallPos = 1596;
		// WallCheck runs after each Instantiate, so the first wall is wall02 and later walls
		// alternate with wall01.
		wall = wall02;
	}

	public virtual void  Update ()
	{
		playerPosition = trans.position.y;
		PlayerRun ();
		AnimationRun ();
		WallPlacement ();
	}

	public virtual void  AnimationRun ()
	{
		if (playerStatus == 0)
		{
			if (sillyPosition == 1)
			{
				animation.CrossFade ("SillyRunRight");
			}
			if (sillyPosition == 0)
			{
				animation.CrossFade ("SillyRunLeft");
			}
		}
		if (playerStatus == 1)
		{
			if (sillyPosition == 1)
			{
				animation.CrossFade ("SillyJumpRight");
			}
			if (sillyPosition == 0)
			{
				animation.CrossFade ("SillyJumpLeft");
			}
		}
	}

	public virtual void  WallPlacement ()
	{
		// Only one wall is placed per frame, even if the runner is several thresholds ahead.
		if (!(playerPosition <= placementCheck))
		{
			Instantiate (wall, new Vector3 (0, wallPos, 100), Quaternion.identity);
			wallPos += 1596;
			WallCheck ();
			placementCheck += 1200;
		}
	}

	public virtual void  WallCheck ()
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

	public virtual void  PlayerRun ()
	{
		if (playerAlive == true)
		{
			var position = trans.position;
			position.y = trans.position.y + playerSpeed * Time.deltaTime;
			trans.position = position;
			Score.totalScore++;
		}
		if (!(playerAlive))
		{
			var position = trans.position;
			// While dead, the runner is held at x 0 every frame.
			position.x = 0;
			trans.position = position;
		}
	}

	public virtual void  OnMouseDown ()
	{
		// For a live runner, status goes back to 0 before the call ends, so AnimationRun sees 0 on
		// the next Update.
		playerStatus = 1;
		if (playerStatus == 1 && playerAlive == true)
		{
			if (sillyPosition == 0)
			{
				var position = trans.position;
				// Side 0 moves right by jumpSpeed times the frame time and becomes side 1; side 1
				// moves left and becomes side 0.
				position.x = trans.position.x + jumpSpeed * Time.deltaTime;
				trans.position = position;
				sillyPosition = 1;
				playerStatus = 0;
				Debug.Log ("JumpRight");
			}
			else if (sillyPosition == 1)
			{
				var position = trans.position;
				position.x = trans.position.x - jumpSpeed * Time.deltaTime;
				trans.position = position;
				sillyPosition = 0;
				playerStatus = 0;
				Debug.Log ("JumpRight");
			}
		}
	}

}
