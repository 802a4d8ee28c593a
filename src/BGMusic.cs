/*
 * Enables the music object only while static startMusic is zero, setting it to one so later Starts
 * disable theirs.
 */
using UnityEngine;

[System.Serializable]
public class BGMusic : MonoBehaviour {

	public GameObject music;
	public static int startMusic;

	// Use this for initialization
	void Start () 
	{
		MusicCheck();
	}

	void MusicCheck()
	{
		if(startMusic==0)
		{
			music.active=true;
			startMusic=1;
		}
		else if(startMusic==1)
			music.active=false;
	}
}
