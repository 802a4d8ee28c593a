using UnityEngine;

[System.Serializable]
public class BackgroundAnimation : MonoBehaviour {

	public float bgSpeed;
	public Transform trans;
	public float previousValue;

	void Start () 
	{
		trans=transform;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// previousValue is copied just before BgAnimate, so the equality check fails only if
		// bgValue changes in between.
		previousValue=Player.bgValue;
		BgAnimate();
	}
	
	void BgAnimate()
	{
		/*Animate the background downwards only if the game has not yet started/while playing
		 * and also check if the value of Player.bgValue is still the same to make sure the
		 * background is not following the player*/
		if(Player.playerAlive && Player.bgValue==previousValue)
		{
			// Scrolls down bgSpeed units per second whatever the frame rate.
			float yValue=trans.position.y-bgSpeed*Time.deltaTime;
			Vector3 bgPos=trans.position;
			bgPos.y=yValue;
			trans.position=bgPos;
		}
	}
}
