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
		bool gameEnd=true;
		// gameEnd holds true, so this object is destroyed while Player.playerAlive is true.
		if(Player.playerAlive==gameEnd)
			Destroy(gameObject);
	}
}
