/*
 * Pressing G sets a 640x1136 windowed resolution and saves a PNG named with the screen size and a
 * PlayerPrefs counter, then increments that counter.
 */
using UnityEngine;

public class takeScreenShot : MonoBehaviour {

	private string resolution;

	void Start () {
	
	}
	
	void Update () {

		if (Input.GetKeyDown(KeyCode.G))
		{
			Screen.SetResolution (640,1136,false);

			this.resolution = "" + Screen.width + "X" + Screen.height;
			Application.CaptureScreenshot ("ScreenShot-"+resolution+"-"+ PlayerPrefs.GetInt("number", 0)+ ".png");
			PlayerPrefs.SetInt ("number", PlayerPrefs.GetInt ("number", 0) + 1);
			
		}
	}
}
