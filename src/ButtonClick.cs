using UnityEngine;

[System.Serializable]
public class ButtonClick : MonoBehaviour {

	public string levelName;
	public GameObject soundButton;//Sound Effect for game object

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
		if(AudioControl.audioPause==0)
			Instantiate(soundButton,transform.position,transform.rotation);
		// timeScale goes back to 1 in case this scene was paused at 0, so the next level does not
		// start frozen.
		Time.timeScale=1;
		Application.LoadLevel(levelName);
	}

}
