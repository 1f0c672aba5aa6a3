/*
 * Draws the in-game HUD and the level-complete, game-over and pause screens with immediate-mode
 * GUI. When any of these screens is up, it freezes play by setting Time.timeScale to 0 and
 * disabling the player's input, first-person and health components. Start resets the static kill
 * count and clear flag and fetches those sibling components, and FixedUpdate recounts objects
 * tagged "Enemy". The static level_clear flag can be set from other scripts, such as the health
 * pickup, and OnGUI reacts on its next pass. Buttons reload the current scene by build index, load
 * scene 0, or advance to the next index.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
namespace Gameplay{
	public class GameGraphics : MonoBehaviour 
	{
		/// <summary>
		/// Interstitial ad component; showInterstitial is requested when the game-over or pause
		/// screen opens.
		/// </summary>
		public AdmobMIRETRA_Interstitial x;
		public Texture GameOver;

		public Texture PauseDialogue;

		public Texture Complete;

		public Texture message;

		/// <summary>
		/// Filled in Start by GetComponent on this same GameObject, so Health_Controller,
		/// FPSInputController and FirstPersonExample must sit on it, or the enable calls in Start
		/// throw.
		/// </summary>
		[HideInInspector]
		public Health_Controller health_control;
		[HideInInspector]
		public FPSInputController fpsinput;
		[HideInInspector]
		public Examples.FirstPersonExample fpexample;

		/// <summary>
		/// Shown only in build indices 3 and 5, at start and on resume; hidden by every end or
		/// pause screen.
		/// </summary>
		public GameObject joyStick;

		public GUISkin guiSkin;

		private bool level_fail;

		private bool pause;

		/// <summary>
		/// Static so other scripts can finish the level without a reference; reset in Start because
		/// static values outlive a scene reload.
		/// </summary>
		public static bool level_clear;

		private bool pauseButton = true;

		/// <summary>
		/// Limits the ad request to once per screen, since OnGUI runs several times a frame;
		/// resuming sets it back to true.
		/// </summary>
		private bool isAdShowing = true;

		private int enemycount;

		private GameObject[] enemy;

		/// <summary>
		/// Static kill counter drawn at the top right of the HUD and reset to 0 in Start.
		/// </summary>
		public static int kill;

		/// <summary>
		/// Set by the next-level button in scene 5, which has no following level, to switch to the
		/// closing message screen.
		/// </summary>
		private bool mesg;

	
		public float fadeSpeed = 1.5f;       
		void Start () 
		{
			
			level_clear = false;

		  kill = 0;
			
			// A reload from a pause or end screen arrives with timeScale still 0, so it is
			// restored here.
			Time.timeScale = 1;

			health_control = gameObject.GetComponent<Health_Controller>();
			fpsinput = gameObject.GetComponent<FPSInputController>();
			fpexample = gameObject.GetComponent<Examples.FirstPersonExample>();

			fpsinput.enabled = true;
			fpexample.enabled = true;
			health_control.enabled = true;
			if (Application.loadedLevel == 3 || Application.loadedLevel == 5) {
				joyStick.SetActive (true);
			}


			enemy = GameObject.FindGameObjectsWithTag("Enemy");
			enemycount = enemy.Length;

		}
		/// <summary>
		/// Refreshed every physics step so the tally follows enemies destroyed or spawned since
		/// Start.
		/// </summary>
		void FixedUpdate(){

			enemy = GameObject.FindGameObjectsWithTag ("Enemy");
			enemycount = enemy.Length;

	}
		//-----------------------------------------------Level Management Functions For After Won Or Lost-----------------------------------------------//

		void Clear()
		{
			level_clear = true;

		}

		void Fail()
		{
			
			level_fail = true;

		}

		void OnGUI()
		{
			if (mesg) {
				
				// Clearing level_clear keeps the completion dialog from drawing again under this
				// message.
				level_clear = false;
				GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), message);

				GUI.Label (new Rect (Screen.width * 0.1f, Screen.height * 0.3f, Screen.width, Screen.height), "More Levels Coming Soon", guiSkin.customStyles [4]);
				if (GUI.Button (new Rect (Screen.width * 0f, /* x pos*/Screen.height * 0.85f /* y pos*/,
					                Screen.width * 0.15f, /* width */Screen.height * 0.1f /*height*/), string.Empty, guiSkin.customStyles [1])) {
					Application.LoadLevel (0);
				}

			}
			
			// The kill count and wave label appear only while no dialog is open.
			if (!pause && !level_fail && !level_clear) {
			  
				GUI.Label (new Rect (Screen.width * 0.935f, /* x pos*/Screen.height * 0.03f /* y pos*/,Screen.width, Screen.height), "" + kill, guiSkin.customStyles [4]);
			
				// wave is fixed at 1, so wave1 is set true and the label "1" is drawn on every HUD
				// pass.
				int wave = 1;

				wave_controller.wave1 = wave != 0;

				if (wave != 0) {
					GUI.Label (new Rect (Screen.width * 0.735f, /* x pos*/Screen.height * 0.03f /* y pos*/,Screen.width, Screen.height), "1", guiSkin.customStyles [4]);
	
				} 

			}
			// Clearing scenes 1 to 4 each stores its own PlayerPrefs key as 1; scene 5 stores none
			// here. Gameplay is then frozen.
			if (level_clear) {

				if (Application.loadedLevel == 1) {

					PlayerPrefs.SetInt ("Mission", 1);
				}
				if (Application.loadedLevel == 2) {

					PlayerPrefs.SetInt ("Mission1", 1);
				}
				if (Application.loadedLevel == 3) {

					PlayerPrefs.SetInt ("Mission2", 1);
				}
				if (Application.loadedLevel == 4) {

					PlayerPrefs.SetInt ("Mission3", 1);
				}
				Time.timeScale = 0;
				fpexample.enabled = false;
				fpsinput.enabled = false;
				joyStick.SetActive (false);
				health_control.enabled = false;

				pauseButton = false;
				GUI.DrawTexture (new Rect (Screen.width * 0.15f /* x pos*/, Screen.height * 0.06f /* y pos*/, Screen.width * 0.75f /* width*/
				                          ,Screen.height * 0.9f /* height*/), Complete);
				// On this screen the flag is only cleared, with no ad requested.
				if (isAdShowing) {
				
					isAdShowing = false;

				}
				// Buttons have no text. Style 0 reloads the scene, style 1 goes to scene 0, and
				// style 5 advances. Rects are fractions of the screen size, so the layout scales
				// with resolution.
				if (GUI.Button (new Rect (Screen.width * 0.45f /* x pos*/, Screen.height * 0.425f /* y pos*/, Screen.width * 0.15f /* width*/
				                          ,Screen.height * 0.1f /* height*/), string.Empty, guiSkin.customStyles [0])) {

					Application.LoadLevel (Application.loadedLevel);
					
				}
				if (GUI.Button (new Rect (Screen.width * 0.45f /* x pos*/, Screen.height * 0.55f /* y pos*/, Screen.width * 0.15f /* width*/
				                          ,Screen.height * 0.1f /* height*/), string.Empty, guiSkin.customStyles [1])) {

					Application.LoadLevel (0);
				} 

				if (GUI.Button (new Rect (Screen.width * 0.45f /* x pos*/, Screen.height * 0.675f /* y pos*/, Screen.width * 0.15f /* width*/
				                          ,Screen.height * 0.1f /* height*/), string.Empty, guiSkin.customStyles [5])) {
				
				// For scene 5, loadedLevel + 1 is not loaded; the message screen is shown instead.
				if(Application.loadedLevel == 5){
					
						mesg = true;

					} else {

						Application.LoadLevel (Application.loadedLevel + 1);

					}

				}


			}

			// Checked on every GUI pass while health is at or below 0, so Fail is scheduled again
			// each pass; the first call to run sets level_fail.
			if (Health_Controller.playerHealth <= 0) {
				Invoke ("Fail", 3f);
			}
			if (level_fail) {
				Time.timeScale = 0;
				fpsinput.enabled = false;
				fpexample.enabled = false;
				joyStick.SetActive (false);
				health_control.enabled = false;


				pauseButton = false;
				GUI.DrawTexture (new Rect (Screen.width * 0.15f /* x pos*/, Screen.height * 0.06f /* y pos*/, Screen.width * 0.75f /* width*/
				                          ,Screen.height * 0.9f /* height*/), GameOver);
				if (isAdShowing) {
				    x.showInterstitial();
					isAdShowing = false;

				}
				if (GUI.Button (new Rect (Screen.width * 0.45f /* x pos*/, Screen.height * 0.5f /* y pos*/, Screen.width * 0.15f /* width*/
				                          ,Screen.height * 0.1f /* height*/), string.Empty, guiSkin.customStyles [0])) {

					Application.LoadLevel (Application.loadedLevel);
			
				}

				if (GUI.Button (new Rect (Screen.width * 0.45f /* x pos*/, Screen.height * 0.675f /* y pos*/, Screen.width * 0.15f /* width*/
				                          ,Screen.height * 0.1f /* height*/), string.Empty, guiSkin.customStyles [1])) {
					Application.LoadLevel (0);

				}

			}

			// Pause opens from the top-left button or while Escape is held; any dialog hides the
			// button by clearing pauseButton.
			if (pauseButton) {


				if (GUI.Button (new Rect (Screen.width * 0 /* x pos*/, 0/* y pos*/, Screen.width * 0.06f /* width*/
				                          ,Screen.height * 0.1365f /* height*/), string.Empty, guiSkin.customStyles [2])||Input.GetKey(KeyCode.Escape)) {
				
					pause = true;

				
				}
			}
			if (pause) {

				Time.timeScale = 0;

				fpexample.enabled = false;
				fpsinput.enabled = false;
				joyStick.SetActive (false);
				health_control.enabled = false;
				pauseButton = false;
				GUI.DrawTexture (new Rect (Screen.width * 0.15f /* x pos*/, Screen.height * 0.06f /* y pos*/, Screen.width * 0.75f /* width*/
				                          ,Screen.height * 0.9f /* height*/), PauseDialogue);
				if (isAdShowing) {
					x.showInterstitial();
					isAdShowing = false;

				}

				// Resume undoes the freeze. It restores timeScale to 1, re-enables the components
				// and the joystick in scenes 3 and 5, and re-arms isAdShowing so the next pause
				// requests an ad again.
				if (GUI.Button (new Rect (Screen.width * 0.45f /* x pos*/, Screen.height * 0.425f /* y pos*/, Screen.width * 0.15f /* width*/
				                          ,Screen.height * 0.1f /* height*/), string.Empty, guiSkin.customStyles [3])) {
					Time.timeScale = 1;
                    
					pauseButton = true;
					pause = false;
					fpexample.enabled = true;
					fpsinput.enabled = true;
					if (Application.loadedLevel == 3 || Application.loadedLevel == 5) {
						joyStick.SetActive (true);
					}
					health_control.enabled = true;
					isAdShowing = true;
				}
				if (GUI.Button (new Rect (Screen.width * 0.45f /* x pos*/, Screen.height * 0.55f /* y pos*/, Screen.width * 0.15f /* width*/
				                          ,Screen.height * 0.1f /* height*/), string.Empty, guiSkin.customStyles [0])) {

					Application.LoadLevel(Application.loadedLevel);				
				}
				if (GUI.Button (new Rect (Screen.width * 0.45f /* x pos*/, Screen.height * 0.675f /* y pos*/, Screen.width * 0.15f /* width*/
				                          ,Screen.height * 0.1f /* height*/), string.Empty, guiSkin.customStyles [1])) {

					Application.LoadLevel(0);
				}

			}



		}


	}
}
