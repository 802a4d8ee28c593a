using UnityEngine;

[System.Serializable]
public class BGMusicReset : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnMouseDown()
	{
		// Setting 0 makes the next BGMusic.Start turn the music on again.
		BGMusic.startMusic=0;
		Debug.Log("MusicReset");
	}
}
