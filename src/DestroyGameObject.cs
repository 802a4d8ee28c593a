using UnityEngine;
using System.Collections;

[System.Serializable]
public class DestroyGameObject : MonoBehaviour {

	public float no;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// A new coroutine starts every frame. The first one to finish after "no" seconds destroys
		// the object.
		StartCoroutine(Destroy());
	}

	IEnumerator Destroy()
	{
		yield return new WaitForSeconds(no);
		Destroy(gameObject);
	}
}
