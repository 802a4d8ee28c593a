/*
 * Drives a runner. Each frame while it is alive, it moves the player up, adds to the score, holds
 * it at one of two fixed x values with a matching run animation, and places alternating wall
 * prefabs at growing heights. Releasing the a key or starting a touch begins a jump. During the
 * jump, sillyJump stops the side snap and new input for 0.4 seconds, and then the side flips.
 * Touching an obstacle while playerPower is false kills the player, plays a death animation and
 * destroys the object two seconds later.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class SillyRunnerPlayer : MonoBehaviour
{
	public int sillyPosition = 0;
	public bool sillyJump = false;

	[System.NonSerializedAttribute]
	public static float playerPosition;

	[System.NonSerializedAttribute]
	public static bool playerPower;

	[System.NonSerializedAttribute]
	public static bool playerAlive;

	private bool isTouch = false;

	public int placementCheck;

	public float wallPos;

	public float jumpSpeed = 0f;

	public float rightValue = 0f;

	public float leftValue = 0f;

	public GameObject wall = null;

	public GameObject wall01 = null;

	public GameObject wall02 = null;

	private Transform trans = null;

	public float playerSpeed = 0f;

	public virtual void  Start ()
	{
		sillyPosition = 0;
		sillyJump = false;
		trans = transform;
		playerPower = false;
		playerAlive = true;
		// Thresholds rise by 1200 and wall heights by 1596: once y passes 1200 a wall goes at
		// 1596, then at 3192 once y passes 2400.
		placementCheck = 1200;
		wallPos = 1596;
		wall = wall02;
		isTouch = false;
	}

	public virtual void  Update ()
	{
		playerPosition = trans.position.y;
		PlayerRun ();
		PlayerControl ();
		WallPlacement ();
		// Not started again during a jump, so no waiting jump is left to end a later one.
		if (!sillyJump)
			StartCoroutine (TouchControl ());
	}

	public virtual void  PlayerControl ()
	{
		if (playerAlive == true && !(sillyJump))
		{
			if (sillyPosition == 0)
			{
				var position = transform.position;
				// Side 0 holds x at rightValue and side 1 holds it at leftValue, reset every frame
				// until a jump starts.
				position.x = rightValue;
				transform.position = position;
				animation.CrossFade ("SillyRunRight");
			}
			if (sillyPosition == 1)
			{
				var position = transform.position;
				position.x = leftValue;
				transform.position = position;
				animation.CrossFade ("SillyRunLeft");
			}
		}
	}

	public virtual void  WallPlacement ()
	{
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
	}

	public virtual IEnumerator  TouchControl ()
	{
		// Input is read only on the frame this coroutine starts; with no press it finishes without
		// yielding.
		if (Input.GetKeyUp("a"))
		{
			isTouch = true;
		}
		if (Input.touchCount > 0)
		{
			if (Input.GetTouch (0).phase == TouchPhase.Began)
			{
				isTouch = true;
			}
		}
		if (isTouch == true)
		{
			// Set before the wait, so PlayerControl stops snapping x and Update starts no other
			// TouchControl until the side has flipped.
			sillyJump = true;
			if (sillyPosition == 0)
			{
				yield return new WaitForSeconds (0.4f);
				sillyPosition = 1;
				isTouch = false;
				sillyJump = false;
			}
			else
			{
				if (sillyPosition == 1)
				{
					yield return new WaitForSeconds (0.4f);
					sillyPosition = 0;
					isTouch = false;
					sillyJump = false;
				}
			}
		}
	}

	public virtual IEnumerator  OnTriggerEnter ( Collider coll  )
	{
		if (playerPower == false && coll.gameObject.CompareTag("Obstacles"))
		{
			// Once this is false, PlayerRun stops moving and scoring, and PlayerControl stops
			// snapping the side.
			playerAlive = false;
			if (sillyPosition == 0)
			{
				animation.CrossFade ("SillyDeadRight");
			}
			if (sillyPosition == 1)
			{
				animation.CrossFade ("SillyDeadLeft");
			}
			// The two-second wait lets the death animation play before the object is removed.
			yield return new WaitForSeconds (2);
			Destroy (gameObject);
		}
	}

}
