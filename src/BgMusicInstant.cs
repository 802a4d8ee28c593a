using UnityEngine;

[System.Serializable]
public class BgMusicInstant : MonoBehaviour {

	public GameObject music;
	public static int check;

	// Use this for initialization
	void Start () 
	{
		// Music spawns only when check is 1. Resetting check to 0 stops later starts from stacking
		// more copies.
		if(check==1)
		{
			Instantiate(music,transform.position,transform.rotation);
			check=0;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
