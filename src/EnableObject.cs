using UnityEngine;

[System.Serializable]
public class EnableObject : MonoBehaviour {

	public  static int onGUI;
	public HighScoreDisplay scoreScript;

	// Use this for initialization
	void Start () {
		// HighScoreDisplay must be on the same object.
		scoreScript=(HighScoreDisplay) GetComponent(typeof(HighScoreDisplay));
		onGUI=0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Only the values 0 and 1 change the enabled state.
		if(onGUI==1)
			scoreScript.enabled=true;
		if(onGUI==0)
			scoreScript.enabled=false;
	}
}
