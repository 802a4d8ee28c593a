using UnityEngine;

[System.Serializable]
public class BGSound : MonoBehaviour {
	
	public static int soundStatus;

	void Start()
	{
		// soundStatus goes back to 0 every time this object starts.
		soundStatus=0;
	}

	void Update () 
	{
		// This object is destroyed while Player.playerAlive is true.
		if(Player.playerAlive)
			Destroy(gameObject);
	}
}
