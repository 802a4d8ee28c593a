using UnityEngine;

[System.Serializable]
public class FruitColliderB : MonoBehaviour {

	public float currentPosition;
	public float destroyPosition;
	public GameObject soundFruitEating;
	public GameObject scorePopup;

	// Use this for initialization
	void Start () 
	{
		currentPosition=transform.position.y;
		// The fruit is removed once the player is 300 units above its spawn height.
		destroyPosition=currentPosition+300;
	}
	
	// Update is called once per frame
	void Update () 
	{
		CheckPosition();
	}

	void OnTriggerEnter(Collider coll)
	{
		/*Score points given depending on which fruit, destroy fruit object, and play eating sound effect*/
		if(coll.gameObject.CompareTag("Silly"))
		{
			Player.currentScore+=100;
			Instantiate(scorePopup,transform.position,transform.rotation);//FruitB gives 100
			Destroy(gameObject);
			// Destroy takes effect at the end of the frame, so the sound still spawns after it is
			// called.
			if(AudioControl.audioPause==0)
				Instantiate(soundFruitEating,transform.position,transform.rotation);
		}
	}
	
	void CheckPosition()
	{
		/*To destroy fruit object if player has already past. Timing for destruction
		 * is adjustable with destroyPosition*/
		if(Player.playerPosition>destroyPosition)
			Destroy(gameObject);
	}
}
