using UnityEngine;

[System.Serializable]
public class FadeInScript : MonoBehaviour {
	
	public Texture2D fadeTexture;
	public int fadeTime=3;
	
	private float startTime;


	/// <summary>
	/// startTime is set only on a scene load. In the first scene it stays 0.
	/// </summary>
	void OnLevelWasLoaded()
	{
		//To know how long the menu has started
		startTime=Time.time;
	}


	void Update () 
	{
		bool endTime=(Time.time-startTime)>=fadeTime;
		if(endTime)
			Destroy(gameObject);
	}


	void OnGUI()
	{
		/*To blend the fade texture and the background together (Rough edges)
		 * Lerp(From,To,Value until)*/
		GUI.color = Color.white;
		// Lerp clamps its input, so the fade goes from opaque to clear in one second; at 0.25 s,
		// alpha is 0.75. The object stays until fadeTime.
		float alpha= Mathf.Lerp(1.0f,0.0f,Time.time-startTime);
		Color newAlpha=GUI.color;
		newAlpha.a=alpha;
		GUI.color=newAlpha;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),fadeTexture);
	}
}
