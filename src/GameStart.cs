using UnityEngine;

[System.Serializable]
public class GameStart : MonoBehaviour {

	public string gameScene;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnGUI()
	{
		/*For menu screen*/
		if(GUI.Button(new Rect(Screen.width/2-150,Screen.height/2-75,300,150),"Quit"))
			Application.Quit();
		if(GUI.Button(new Rect(Screen.width/2-150,Screen.height/3-75,300,150),"Start Game"))
			Application.LoadLevel(gameScene);
	}
}
