/*
 * Runs the game through the host's commands, then checks the static engine state: object positions
 * and flags, the last GUI pass in GUI.drawn, PlayerPrefs, and lines printed to the console. The
 * constructor sends the console to a StringWriter that Printed searches, restores the screen size,
 * clears held keys and the touch, then loads level 1 with one frame. Every test therefore begins
 * one frame into level 1. Frame counts here are sixtieths of a second of scaled time, so most
 * expected numbers are a per-frame rate times a frame count.
 */
using System;
using System.IO;
using UnityEngine;
using Gameplay;
using TouchControlsKit;
using UnityStandardAssets.ImageEffects;
using Xunit;

// The engine state is static.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts level 1 through the example host, as `dotnet run` does.
public class GameTests {
	StringWriter output = new StringWriter ();

	public GameTests () {
		Console.SetOut (output);
		// The screenshot test leaves the screen at 640 by 1136, and Screen keeps its size across
		// tests.
		Screen.SetResolution (1136, 640, false);
		Input.held.Clear ();
		Run ("lift", "level 1");
	}

	static void Run (params string[] commands) {
		foreach (string command in commands) Host.Do (command);
	}

	static GameObject Find (string name) {
		return Frame.objects.Find (o => o.name == name);
	}

	static bool Drawn (string what) {
		return GUI.drawn.Exists (d => d.StartsWith (what));
	}

	int Printed (string line) {
		// Only whole trimmed lines count, so a count of "Level 1 loaded" includes the
		// constructor's load.
		return Array.FindAll (output.ToString ().Split ('\n'), l => l.Trim () == line).Length;
	}

	[Fact]
	public void LevelStartDrawsHudAndJoystickOnLevel3 () {
		Assert.True (Drawn ("label \"0\"") && Drawn ("label \"1\"") && Drawn ("button pause"));
		Assert.False (Find ("Joystick").activeSelf);
		Run ("level 3");
		Assert.True (Find ("Joystick").activeSelf);
	}

	[Fact]
	public void PauseResumeRestartAndMenu () {
		// Escape is down for exactly one frame.
		Run ("hold Escape", "frames 1", "release Escape");
		GameObject player = Find ("Player");
		Behaviour[] controls = { player.GetComponent<Examples.FirstPersonExample> (), player.GetComponent<FPSInputController> (), player.GetComponent<Health_Controller> () };
		Assert.Equal (0, Time.timeScale);
		Assert.True (Drawn ("texture PauseDialogue"));
		Assert.All (controls, c => Assert.False (c.enabled));
		Run ("click 600 300", "frames 1");
		Assert.Equal (1, Time.timeScale);
		Assert.All (controls, c => Assert.True (c.enabled));
		Run ("click 30 40", "frames 1", "click 600 380", "frames 1");
		// The constructor's load plus the restart make two.
		Assert.Equal (2, Printed ("Level 1 loaded"));
		Run ("click 30 40", "frames 1", "click 600 460", "frames 1");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void HealthDrainsAndBlurGrows () {
		float blur = BlurOptimized.blurSize;
		// Health drops 0.5 a frame: 999.5 after the constructor's frame, then 30 less after 60
		// more. Blur grows 0.0025 a frame, which is 0.15 a second.
		Assert.Equal (999.5f, Health_Controller.playerHealth);
		Run ("frames 60");
		Assert.Equal (969.5f, Health_Controller.playerHealth);
		Assert.Equal (blur + 0.15f, BlurOptimized.blurSize, 3);
		// Paused from the first frame's GUI pass on, neither moves.
		Run ("hold Escape", "frames 60");
		// The values 969 and 0.1525 are one more frame's worth.
		Assert.Equal (969f, Health_Controller.playerHealth);
		Assert.Equal (blur + 0.1525f, BlurOptimized.blurSize, 3);
	}

	[Fact]
	public void PickupRefillsHealthAndClearsTheLevel () {
		// Two hundred frames of UpArrow bring the player to the booster, 10 units ahead on z.
		Run ("hold UpArrow", "frames 200");
		Assert.Equal (1, Printed ("Player"));
		Assert.Equal (1000, Health_Controller.playerHealth);
		GameObject camera = Find ("Main Camera");
		Assert.False (camera.GetComponent<Blur_Increase> ().enabled || camera.GetComponent<BlurOptimized> ().enabled);
		Assert.False (Drawn ("texture Complete"));
		Run ("frames 180");
		Assert.True (Drawn ("texture Complete"));
	}

	[Fact]
	public void LevelFailsWhenHealthRunsOut () {
		// From 999.5 at 0.5 a frame, health reaches 0 after 1999 more frames, inside the 2200.
		Run ("frames 2200");
		Assert.True (Drawn ("texture GameOver"));
		Assert.Equal (1, Printed ("Interstitial shown"));
		Run ("click 600 340", "frames 1", "frames 1");
		Assert.Equal (2, Printed ("Level 1 loaded"));
		Health_Controller.playerHealth = 0;
		Run ("frames 185", "click 600 460", "frames 1");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void WavesTurnSpawnersOffThenUnlockTheNextMission () {
		// PlayerPrefs persists in a file across runs, so the key is reset first.
		PlayerPrefs.SetInt ("Mission", 0);
		Run ("destroy Enemy", "frames 2");
		Assert.False (Find ("Spawner0").activeSelf || Find ("Spawner1").activeSelf);
		Assert.True (Find ("Spawner2").activeSelf);
		Run ("destroy Enemy", "frames 1", "destroy Enemy", "frames 170");
		Assert.False (Drawn ("texture Complete"));
		Run ("frames 20");
		Assert.True (Drawn ("texture Complete"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Mission", 0));
		Run ("click 600 460", "frames 1");
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void Level2ClearsWhenNoEnemyIsLeft () {
		Run ("level 2");
		Assert.True (Find ("Spawner0").activeSelf && Find ("Spawner3").activeSelf);
		Run ("kills 30", "frames 1");
		Assert.False (Find ("Spawner0").activeSelf || Find ("Spawner1").activeSelf || Find ("Spawner2").activeSelf || Find ("Spawner3").activeSelf);
		Run ("destroy Enemy", "frames 1", "destroy Enemy", "frames 1", "destroy Enemy", "frames 2");
		Assert.True (Drawn ("texture Complete"));
	}

	[Fact]
	public void ArrowEasesTowardTheBooster () {
		float first = Find ("Arrow").transform.localEulerAngles.y;
		Run ("frames 10");
		float later = Find ("Arrow").transform.localEulerAngles.y;
		// The arrow at (2, 0, 0) looks toward the booster at (0, 0, 10): atan2(-2, 10) is -11.31
		// degrees, or 348.69 in the 0..360 range, and it eases down from its first angle toward
		// that.
		Assert.InRange (later, 348.7f, first - 0.1f);
		Run ("frames 300");
		Assert.Equal (348.69f, Find ("Arrow").transform.localEulerAngles.y, 1);
	}

	[Fact]
	public void TouchTurnsAndPitchesThePlayer () {
		// After a reload, so the touchpad must still answer.
		Run ("level 1", "touch 500 300 10 0", "frames 1");
		Assert.Equal (12, Find ("Player").transform.localEulerAngles.y, 3);
		Run ("touch 500 300 0 10", "frames 10");
		// The value 300 is -60 degrees wrapped into 0..360; ten frames of vertical moves reach the
		// clamp.
		Assert.Equal (300, Find ("Player").transform.localEulerAngles.x, 3);
		// The pitch is held at its clamp: one frame down leaves 48 degrees.
		Run ("touch 500 300 0 -10", "frames 1");
		Assert.Equal (312, Find ("Player").transform.localEulerAngles.x, 3);
		Assert.Equal (0, InputManager.GetAxis ("Joystick", "Vertical"));
	}

	[Fact]
	public void ArrowKeysMoveThePlayer () {
		Run ("hold RightArrow", "frames 60");
		// Sixty frames at 0.05 units each give 3 units.
		Assert.Equal (3, Find ("Player").transform.position.x, 3);
	}

	[Fact]
	public void RagdollPartsGetTheStartingVelocity () {
		foreach (Rigidbody part in Find ("Ragdoll").GetComponentsInChildren<Rigidbody> ())
			Assert.Equal (new Vector3 (0, 2, 1), part.velocity);
		// The constructor's one frame moved the ragdoll 2/60 up.
		Assert.Equal (2f / 60, Find ("Ragdoll").transform.position.y, 3);
	}

	[Fact]
	public void ShellPlaysAClipAndSparksWhereItHits () {
		Run ("frames 65");
		Assert.Equal (1, Printed ("Sound shell1 at pitch 1") + Printed ("Sound shell2 at pitch 1"));
		// The shell reaches the floor on frame 61, at y = 3 - 61/30, about 0.97, where the spark
		// clone stands.
		Assert.Equal (0.97f, Find ("Spark(Clone)").transform.position.y, 2);
		Run ("frames 180");
		Assert.Null (Find ("Spark(Clone)"));
	}

	[Fact]
	public void ScreenshotIsNumberedFromPlayerPrefs () {
		int number = PlayerPrefs.GetInt ("number", 0);
		Run ("press G", "frames 1");
		byte[] png = File.ReadAllBytes ("ScreenShot-640X1136-" + number + ".png");
		// Bytes 16 to 24 are the IHDR width and height, big-endian: 2*256+128 is 640 and 4*256+112
		// is 1136, matching the file name.
		Assert.Equal (new byte[] { 0, 0, 2, 128, 0, 0, 4, 112 }, png[16..24]);
		Assert.Equal (number + 1, PlayerPrefs.GetInt ("number", 0));
	}

	[Fact]
	public void EachOfScenes1To4UnlocksItsOwnMissionAndScene5None () {
		string[] keys = { "Mission", "Mission1", "Mission2", "Mission3" };
		for (int level = 1; level <= 5; level++) {
			foreach (string key in keys) PlayerPrefs.SetInt (key, 0);
			Run ("level " + level);
			GameGraphics.level_clear = true;
			Run ("frames 1");
			// Only the key at index level-1 becomes 1, and level 5 sets none.
			for (int k = 0; k < 4; k++) Assert.Equal (k == level - 1 ? 1 : 0, PlayerPrefs.GetInt (keys[k], 0));
		}
		Run ("click 600 460", "frames 1", "frames 1");
		Assert.True (Drawn ("label \"More Levels Coming Soon\""));
		// The click at 80, 570 leaves the coming-soon screen for level 0, the menu.
		Run ("click 80 570", "frames 1");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void PauseHoldsTheFailBackAndShowsOneInterstitialEach () {
		Run ("hold Escape", "frames 5", "release Escape");
		Health_Controller.playerHealth = 0;
		Run ("frames 300");
		Assert.False (Drawn ("texture GameOver"));
		Assert.Equal (1, Printed ("Interstitial shown"));
		Run ("click 600 300", "frames 1", "hold Escape", "frames 1");
		// A second pause shows a second interstitial.
		Assert.Equal (2, Printed ("Interstitial shown"));
		Run ("release Escape", "click 600 300", "frames 185");
		Assert.True (Drawn ("texture GameOver"));
	}
}
