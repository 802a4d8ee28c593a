using UnityEngine;

[System.Serializable]
public class EnableObjectDead : MonoBehaviour {

	public DeadScore scoreScript;

	// Use this for initialization
	void Start () {
		scoreScript=(DeadScore) GetComponent(typeof(DeadScore));
		// Resets the shared onGUI flag so the score starts hidden.
		EnableObject.onGUI=0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(EnableObject.onGUI==1)
			scoreScript.enabled=true;
		else if(EnableObject.onGUI==0)
			scoreScript.enabled=false;
	}
}
