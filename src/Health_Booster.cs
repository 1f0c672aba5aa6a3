/*
 * When an object tagged "Player" enters, health refills to 1000 and both blur scripts are turned
 * off. Three seconds later GameGraphics.level_clear is set, ending the level.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Gameplay;

public class Health_Booster : MonoBehaviour {

	public Blur_Increase blur;
	public BlurOptimized bluur;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void  OnTriggerEnter ( Collider other  ){
		if (other.gameObject.tag == "Player") {

			Debug.Log(other.gameObject.tag);


			blur.enabled=false ;
			Health_Controller.playerHealth = 1000f;     
			bluur.enabled=false;
			Invoke ("Clear", 3f);

		}
		
	}

	void Clear()
	{
	    GameGraphics.level_clear = true;

	}


}
