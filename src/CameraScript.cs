/*
 * Finds the player by name at Start; while alive, the camera's y follows the player's y plus
 * heightDist, e.g. 10 + 3 = 13.
 */
using UnityEngine;

[System.Serializable]
public class CameraScript : MonoBehaviour {

	public float moveUpForce;
	public string playerName;
	public float originalY;
	public GameObject playerObj;
	public float heightDist=3;

	void Start()
	{
		playerObj=GameObject.Find(playerName);
		originalY=transform.position.y;
	}

	void Update()
	{
		if(Player.playerAlive && playerObj)
		{
			float currentY=playerObj.transform.position.y+heightDist;
			Vector3 cameraPos=transform.position;
			cameraPos.y=currentY;
			transform.position=cameraPos;
		}
	}

}
