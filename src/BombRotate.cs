using UnityEngine;

[System.Serializable]
public class BombRotate : MonoBehaviour {

	public float rotateSpeed=2;
	public float originalX;
	public float originalY;
	private float wave;
	public float waveSpeed=2;
	public float waveMagnitude=20;
	public float upMagnitude;
	public float randomRange;
	public GameObject explodeEffect;
	public GameObject soundExploding;

	void Start () 
	{
		originalX=transform.position.x;
		originalY=transform.position.y;
		// Set as in FruitsRotate, but a bomb only spins: wave and randomRange are never read.
		wave=Random.Range(0,20*Mathf.PI)*1;
		randomRange=Random.Range(0,2);
	}
	
	// Update is called once per frame
	void Update () 
	{
		Rotate();
	}

	void Rotate()
	{
		/*To let the bombs rotate, find out how much it rotated, and modify it to how fast we want it to rotate*/
		var count=transform.eulerAngles.y+rotateSpeed*Time.deltaTime*100*Random.Range(1,5);
		Vector3 bombRotate=transform.eulerAngles;
		bombRotate.y=count;
		transform.eulerAngles=bombRotate;
	}

	void OnTriggerEnter(Collider coll)
	{
		/*When this bomb triggers with the character, prepare to explode and destroy
		 * object.*/
		if(coll.gameObject.CompareTag("Silly"))
		{
			// The effect is spawned before Destroy so it outlives the bomb. The sound plays only
			// while audio is on.
			Instantiate(explodeEffect,transform.position,transform.rotation);
			if(AudioControl.audioPause==0)
				Instantiate(soundExploding,transform.position,transform.rotation);
			Destroy(gameObject);
		}
	}
}
