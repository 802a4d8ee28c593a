using UnityEngine;

[System.Serializable]
public class AudioControl : MonoBehaviour {

	public Texture audioOn;
	public Texture audioOff;
	public static int audioPause;
	public GameObject soundClick;

	// Use this for initialization
	void Start () 
	{
		// The flag is static, so every audio button in every scene shares it. A missing
		// "AudioStatus" key reads as 0, which means sound on.
		audioPause=PlayerPrefs.GetInt("AudioStatus");
	}
	
	// Update is called once per frame
	void Update () 
	{
		AudioCheck();
	}

	void OnMouseDown()
	{
		// 1 means off and 0 means on. Any other value makes a click do nothing.
		if(audioPause==1)//means it is "off"
		{
			audioPause=0;
			Instantiate(soundClick,transform.position,transform.rotation);
		}
		else if(audioPause==0)//means it is "on"
		{
			audioPause=1;
			Instantiate(soundClick,transform.position,transform.rotation);
		}
	}

	/// <summary>
	/// This runs every frame, so the texture, the listener pause and the saved preference always
	/// follow the static flag, even when another script changes it.
	/// </summary>
	void AudioCheck()
	{
		/*Turning on/off the audio: audioPause used as it was a static class from another script
		 * and used as reference.*/
		if(audioPause==0)
		{
			renderer.material.mainTexture=audioOn;//Switch the texture
			AudioListener.pause=false;//Turn on music
			PlayerPrefs.SetInt("AudioStatus",0);
		}
		else if(audioPause==1)
		{
			renderer.material.mainTexture=audioOff;//Switch the texture
			AudioListener.pause=true;//Turn off music
			PlayerPrefs.SetInt("AudioStatus",1);
		}
	}
}
