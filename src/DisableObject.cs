using UnityEngine;

[System.Serializable]
public class DisableObject : MonoBehaviour {

	public static int offGUI;

	void Start () 
	{
		offGUI=0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Once the object is deactivated, its Update stops running, so this script cannot turn it
		// back on.
		if(offGUI==1)
			gameObject.active=false;
		else if(offGUI==0) 
				gameObject.active=true;
	}
}
