/*
 * Draws the run's score in a box and, once the player is dead, stores it as HighScore when it
 * beats the value read at Start; box size and font come from the exact screen width.
 */
using UnityEngine;

[System.Serializable]
public class DeadScore : MonoBehaviour {

	public static int totalScore=0;
	public int highScore;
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
	
	void Start () 
	{
		boxStartLocation.x=Screen.width/2;
		// Top edge sits 64% of the height up from the bottom, e.g. 800 - 512 = 288 on an
		// 800-pixel-tall screen.
		boxStartLocation.y=Screen.height-(Screen.height*6.4f/10);
		totalScore=0;
		highScore=PlayerPrefs.GetInt("HighScore");
		ScreenCheck();
	}
	
	void Update () 
	{
		Scoring();
	}

	void Scoring()
	{
		/*Each fruit scores differently. The scoring of each fruit will be stored in Score.cs
		 * We use totalScore to store the score from Score.cs's totalScore*/
		totalScore=Score.totalScore;

		// highScore is read only at Start, so a beaten record is written again every frame while
		// dead.
		if(Player.playerAlive==false)
			if(totalScore>highScore)
				PlayerPrefs.SetInt("HighScore",totalScore);
	}
	
	void OnGUI()
	{
		// Centers the box: with width 480 and boxX 120, x is 240 - 60 = 180.
		GUI.Box(new Rect(boxStartLocation.x-boxX/2,boxStartLocation.y,boxX,boxY),"" +totalScore,guiStyle);
		GUI.skin.font=fontUsed;
	}

	/// <summary>
	/// A 600-pixel width is not listed here, so it takes the 800 fallback.
	/// </summary>
	public void ScreenCheck()
	{
		if(Screen.width==240)
		{
			boxX=100;
			boxY=35;
			fontUsed=font240;
		}
		else if(Screen.width==320)
		{
			boxX=100;
			boxY=35;
			fontUsed=font320;
		}
		else if(Screen.width==480)
		{
			boxX=120;
			boxY=55;
			fontUsed=font480;
		}
		else if(Screen.width==540)
		{
			boxX=140;
			boxY=55;
			fontUsed=font480;
		}
		else if(Screen.width==720)
		{
			boxX=240;
			boxY=80;
			fontUsed=font720;
		}
		else if(Screen.width==800)
		{
			boxX=240;
			boxY=80;
			fontUsed=font800;
		}
		else
		{
			boxX=240;
			boxY=80;
			fontUsed=font800;
		}
	}
}
