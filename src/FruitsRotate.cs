using UnityEngine;

[System.Serializable]
public class FruitsRotate : MonoBehaviour {

	public float rotateSpeed=2;
	public float originalX;
	public float originalY;
	private float wave;
	public float waveSpeed=2;
	public float waveMagnitude=20;
	public float upMagnitude;
	public float randomRange;

	void Start () 
	{
		originalX=transform.position.x;
		originalY=transform.position.y;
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
		/*To let the fruits rotate, find out how much it rotated, and modify it to how fast we want it to rotate*/
		var count=transform.eulerAngles.y+rotateSpeed*Time.deltaTime*100*Random.Range(1,5);
		Vector3 fruitRotate=transform.eulerAngles;
		fruitRotate.y=count;
		transform.eulerAngles=fruitRotate;

		/*For side to side movement of the fruits*/
		wave+=waveSpeed*Time.deltaTime;
		float xPos= originalX + Mathf.Sin(wave)*waveMagnitude*.7f*randomRange;
		Vector3 xPosition=transform.position;
		xPosition.x=xPos;
		transform.position=xPosition;

		/*For up and down movement of the fruits*/
		float yPos= originalY + Mathf.Cos(wave)*upMagnitude*.7f*randomRange;
		Vector3 yPosition=transform.position;
		yPosition.y=yPos;
		transform.position=yPosition;
	}
}
