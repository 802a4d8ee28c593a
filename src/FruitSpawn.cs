using UnityEngine;

[System.Serializable]
public class FruitSpawn : MonoBehaviour {

	public GameObject fruitA;
	public GameObject fruitB;
	public GameObject fruitC;
	public GameObject fruitD;
	public GameObject fruitE;
	public bool spawnValue;//Spawn value, in case Update called 2 or more time, fruit will spawn 2-3 times.
	public int spawnRange;

	void Start () 
	{
		// The int overload returns 1 to 5, one value for each fruit prefab.
		spawnRange=Random.Range(1,6);
		spawnValue=true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		SpawnFruit();
	}

	void SpawnFruit()
	{
		/*Spawn fruit at different locations and different fruit to prevent pattern
		 * and monotomy for the player. Spawn value, in case Update called 2 or more
		 * time, fruit will spawn 2-3 times. 1 Time only.*/
		// spawnValue is cleared after the first spawn, so each spawner makes exactly one fruit.
		if(spawnValue)
		{
			if(spawnRange==1)
			{
				Instantiate(fruitA,transform.position,transform.rotation);
				spawnValue=false;
			}
			if(spawnRange==2)
			{
				Instantiate(fruitB,transform.position,transform.rotation);
				spawnValue=false;
			}
			if(spawnRange==3)
			{
				Instantiate(fruitC,transform.position,transform.rotation);
				spawnValue=false;
			}
			if(spawnRange==4)
			{
				Instantiate(fruitD,transform.position,transform.rotation);
				spawnValue=false;
			}
			if(spawnRange==5)
			{
				Instantiate(fruitE,transform.position,transform.rotation);
				spawnValue=false;
			}
		}
	}
}
