// The host's scene loader: builds the objects of levels 1 to 5 as a Unity scene would hold them,
// with the values Unity's inspector would set. Level 0, the menu, is not part of this code: empty.
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using TouchControlsKit;
using Gameplay;
using Examples;

public static class Level {

	public static void Build (int level) {
		// Other numbers, level 0 among them, build nothing, so the scene stays empty after
		// Frame.Load cleared it.
		if (level < 1 || level > 5) return;
		// First, so the touchpad's axes are ready before the player reads them.
		Make ("Touchpad", 0, 0, 0).AddComponent<TouchController> ();
		GameObject camera = Make ("Main Camera", 0, 1, 0);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
		// Bit 8 of the mask is the layer the booster gets below.
		camera.AddComponent<TouchInput> ().TouchInputMask = 1 << 8;
		Blur_Increase blur = camera.AddComponent<Blur_Increase> ();
		BlurOptimized blurOptimized = camera.AddComponent<BlurOptimized> ();
		camera.AddComponent<takeScreenShot> ();
		AdmobMIRETRA_Interstitial ads = Make ("Ads", 0, 0, 0).AddComponent<AdmobMIRETRA_Interstitial> ();
		GameObject joystick = Make ("Joystick", 0, 0, 0);
		joystick.SetActive (false);

		GameObject booster = Make ("Booster", 0, 0, 10);
		booster.layer = 8;
		// A trigger, so Frame.Contacts sends OnTriggerEnter to both objects when a default-size
		// collider comes closer than 1 unit, the two radii being 0.5 each.
		booster.AddComponent<Collider> ().isTrigger = true;
		Health_Booster health = booster.AddComponent<Health_Booster> ();
		health.blur = blur;
		health.bluur = blurOptimized;
		ArrowDirection arrow = Make ("Arrow", 2, 0, 0).AddComponent<ArrowDirection> ();
		arrow.target = new Transform[] { booster.transform };
		arrow.rotationSpeed = 3;

		GameObject[] spawners = new GameObject[4];
		// Spawners stand at x -10, -5, 0 and 5 on z 30; enemies stand at x -5, 0 and 5 on z 20,
		// tagged so FindGameObjectsWithTag and the host's destroy command find them.
		for (int i = 0; i < 4; i++) spawners[i] = Make ("Spawner" + i, -10 + 5 * i, 0, 30);
		for (int i = 0; i < 3; i++) Make ("Enemy" + i, -5 + 5 * i, 0, 20).tag = "Enemy";
		GameObject levelObject = Make ("Level", 0, 0, 0);
		// Level 2 gets level2_Clear and every other level gets wave_controller, each wired to the
		// same four spawners.
		if (level == 2) {
			level2_Clear clear = levelObject.AddComponent<level2_Clear> ();
			clear.inst1 = spawners[0];
			clear.inst2 = spawners[1];
			clear.inst3 = spawners[2];
			clear.inst4 = spawners[3];
		} else {
			wave_controller waves = levelObject.AddComponent<wave_controller> ();
			waves.spawn = spawners[0];
			waves.spawn1 = spawners[1];
			waves.spawn2 = spawners[2];
			waves.spawn3 = spawners[3];
			waves.enemy_wave1 = 2;
		}

		GameObject ragdoll = Make ("Ragdoll", -10, 0, 0);
		ragdoll.AddComponent<Rigidbody> ();
		for (int i = 0; i < 2; i++) {
			GameObject part = Make ("Ragdoll part" + i, -10, 1 + i, 0);
			// Setting parent only lists the part among the ragdoll's children, which
			// GetComponentsInChildren walks; the part's position doesn't follow the parent.
			part.transform.parent = ragdoll.transform;
			part.AddComponent<Rigidbody> ();
		}
		ragdoll.AddComponent<RagdollForce> ().startingVelocity = new Vector3 (0, 2, 1);

		Make ("Floor", 10, 0, 0).AddComponent<Collider> ();
		GameObject shell = Make ("Shell", 10, 3, 0);
		// Falling 1/30 unit per frame, the shell comes within 1 unit of the floor's centre after
		// about 60 frames: at frame 61, 3 - 61/30 is about 0.97.
		shell.AddComponent<Rigidbody> ().velocity = new Vector3 (0, -2, 0);
		shell.AddComponent<Collider> ();
		shell.AddComponent<AudioSource> ();
		ShellDrop drop = shell.AddComponent<ShellDrop> ();
		drop.Sounds = new AudioClip[] { new AudioClip { name = "shell1" }, new AudioClip { name = "shell2" } };
		drop.ParticleHit = Make ("Spark", 0, 0, 0);
		// Kept inactive, so the template itself never joins Contacts or FindGameObjectsWithTag.
		drop.ParticleHit.SetActive (false);

		GameObject player = Make ("Player", 0, 0, 0);
		player.tag = "Player";
		// CharacterController is a Collider, so the player takes part in Frame.Contacts and can
		// meet the trigger booster 10 units ahead on z.
		player.AddComponent<CharacterController> ();
		player.AddComponent<Health_Controller> ();
		player.AddComponent<FPSInputController> ();
		player.AddComponent<FirstPersonExample> ();
		player.AddComponent<SimpleController> ();
		GameGraphics graphics = player.AddComponent<GameGraphics> ();
		graphics.x = ads;
		graphics.GameOver = new Texture { name = "GameOver" };
		graphics.PauseDialogue = new Texture { name = "PauseDialogue" };
		graphics.Complete = new Texture { name = "Complete" };
		graphics.message = new Texture { name = "message" };
		graphics.joyStick = joystick;
		graphics.guiSkin = new GUISkin ();
		string[] styles = { "restart", "menu", "pause", "resume", "label", "next" };
		// One style per name, in this order; the GUI stub prints a style's name in its drawn
		// lines.
		graphics.guiSkin.customStyles = System.Array.ConvertAll (styles, style => new GUIStyle { name = style });
	}

	/// <summary>
	/// The GameObject constructor adds the object to Frame.objects, so each made object joins the
	/// scene.
	/// </summary>
	static GameObject Make (string name, float x, float y, float z) {
		GameObject obj = new GameObject (name);
		obj.transform.position = new Vector3 (x, y, z);
		return obj;
	}
}
