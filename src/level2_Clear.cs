/*
 * Hides the four inst objects once GameGraphics.kill is exactly 30, and flags the level clear when
 * no Enemy-tagged objects remain.
 */
using UnityEngine;
using Gameplay;

public class level2_Clear : MonoBehaviour {

	public GameObject inst1;
	public GameObject inst2;
	public GameObject inst3;
	public GameObject inst4;

	GameObject[] zombies;

	int zombieCount;
	void Start () {

		inst1.SetActive (true);
		inst2.SetActive (true);
		inst3.SetActive (true);
		inst4.SetActive (true);
		//count zombies in level 2
		zombies = GameObject.FindGameObjectsWithTag ("Enemy");
		zombieCount = zombies.Length;

	}
	
	// Update is called once per frame
	void Update () {

		// The count is refreshed every frame so that OnGUI tests the current number of enemies.
		zombies = GameObject.FindGameObjectsWithTag ("Enemy");
		zombieCount = zombies.Length;

	}
	void OnGUI(){


		if (GameGraphics.kill == 30) {

			inst1.SetActive (false);
			inst2.SetActive (false);
			inst3.SetActive (false);
			inst4.SetActive (false);
		}


		if (zombieCount == 0){


			GameGraphics.level_clear = true;

		}

}
}
