/*
 * On click, plays the button sound when audioPause is zero, then loads levelName; Time.timeScale
 * is left unchanged here.
 */
using UnityEngine;

[System.Serializable]
public class ButtonClickRetry : MonoBehaviour {

	public string levelName;
	public GameObject soundButton;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnMouseDown()
	{
		if(AudioControl.audioPause==0)
			Instantiate(soundButton,transform.position,transform.rotation);
		Application.LoadLevel(levelName);
	}
}
