using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Gameplay;

public class Blur_Increase : MonoBehaviour {


	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// These steps run once per frame, not per second. At 60 fps, health drops by 30 each
		// second. They follow the time scale, so they stop while the game is paused.
		Health_Controller.playerHealth -= 0.5f * Time.timeScale;
		BlurOptimized.blurSize += 0.0025f * Time.timeScale;
		}



	
	
}
