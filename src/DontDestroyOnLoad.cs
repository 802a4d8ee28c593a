/*
 * Keeps this object across scene loads when BGSound.soundStatus is zero, destroys it when one.
 */
using UnityEngine;

[System.Serializable]
public class DontDestroyOnLoad : MonoBehaviour {

	void Update () 
	{

	}

	void Start () 
	{
		if(BGSound.soundStatus==0)
			DontDestroyOnLoad(gameObject);
		if(BGSound.soundStatus==1)
			Destroy(gameObject);
	}
}
