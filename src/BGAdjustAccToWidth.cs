/*
 * Stretches the attached object's local x scale to a fixed value chosen by the exact screen width,
 * once at Start; widths not listed keep the scale set in the scene.
 */
using UnityEngine;

[System.Serializable]
public class BGAdjustAccToWidth : MonoBehaviour {

	public int deviceScreenWidth;

	// Use this for initialization
	void Start () {
		deviceScreenWidth=Screen.width;
		// Each check needs an exact pixel match, so at most one branch runs; for example 720 and
		// 540 both give 120, while 800 gives 125.
		if(deviceScreenWidth==240)
		{
			int x=150;
			Vector3 scale=transform.localScale;
			scale.x=x;//PoorReso
			transform.localScale=scale;
		}
		if(deviceScreenWidth==320)
		{
			int x=133;
			Vector3 scale=transform.localScale;
			scale.x=x;//PoorReso
			transform.localScale=scale;
		}
		if(deviceScreenWidth==480)
		{
			int x=120;
			Vector3 scale=transform.localScale;
			scale.x=x;//SmallerScreen
			transform.localScale=scale;
		}
		if(deviceScreenWidth==600)
		{
			int x=121;
			Vector3 scale=transform.localScale;
			scale.x=x;//PoorReso
			transform.localScale=scale;
		}
		if(deviceScreenWidth==720 || deviceScreenWidth==540)
		{
			int x=120;
			Vector3 scale=transform.localScale;
			scale.x=x;//SmallerScreen
			transform.localScale=scale;
		}
		if(deviceScreenWidth==800)
		{
			int x=125;
			Vector3 scale=transform.localScale;
			scale.x=x;//LargerScreen
			transform.localScale=scale;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
