/*
 * Counts Enemy-tagged objects every frame. OnGUI switches off spawn and spawn1, plus spawn2 and
 * spawn3 on scene index 5, once the count equals enemy_wave1, and marks the level clear three
 * seconds after the count reaches zero.
 */
using UnityEngine;
using Gameplay;


public class wave_controller : MonoBehaviour {

	public GameObject spawn;
	public GameObject spawn1;
	public GameObject spawn2;
	public GameObject spawn3;


	public int enemycount;
	GameObject[] enemies;

	public static bool wave1;
	public static bool wave2;


	public GUISkin guiSkin;
	public int enemy_wave1;
	public int enemy_wave2;

	void Start () {
		wave1 = true;
		wave2 = false;
		spawn.SetActive (true);
		spawn1.SetActive (true);


		enemies = GameObject.FindGameObjectsWithTag ("Enemy");
		enemycount = enemies.Length;

	}
	
	// Update is called once per frame
	void Update () {
		enemies = GameObject.FindGameObjectsWithTag ("Enemy");
		enemycount = enemies.Length;
	
	}



	void OnGUI(){

		int wave = 1;
		wave1 = wave == 1;
		if (wave == 1) {
				//wave 1

			if (enemycount == this.enemy_wave1) {
					spawn.SetActive(false);
					spawn1.SetActive(false);



				if(Application.loadedLevel == 5){
					spawn2.SetActive(false);
					spawn3.SetActive(false);

				}


			}


				if (enemycount == 0) {
				// OnGUI can run several times per frame, so this may queue many delayed clear
				// calls, and each one only sets the flag.
				Invoke ("clear",3f);
				
				}



			}

	}

	void clear(){
		GameGraphics.level_clear=true;

	}
}
