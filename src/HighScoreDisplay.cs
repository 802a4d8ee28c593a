/*
 * Draws Score.highScore in a centered box, shifted right by resDependent pixels, with box size and
 * font picked from the exact screen width; EnableObject turns this component on and off through
 * its onGUI flag.
 */
using UnityEngine;

[System.Serializable]
public class HighScoreDisplay : MonoBehaviour {

	public GUIStyle guiStyle;
	public int resDependent;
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
		// Integer math: Screen.height*5/10 truncates, so an 801-pixel height gives 801 - 400 =
		// 401.
		boxStartLocation.y=Screen.height-(Screen.height*5/10);
		ScreenCheck();
	}
	
	void Update () 
	{
	
	}

	void Scoring()
	{

	}
	
	void OnGUI()
	{
		GUI.Box(new Rect(boxStartLocation.x-boxX/2+resDependent,boxStartLocation.y,boxX,boxY),"" +Score.highScore,guiStyle);
		GUI.skin.font=fontUsed;
	}
	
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
		else if(Screen.width==600)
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
