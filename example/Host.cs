// The start: a short host that does Unity's part. It loads level 1, then reads one command a line
// from standard input and runs frames on the engine stand-in (commands in README.md).
using System;
using UnityEngine;
using Gameplay;
using UnityStandardAssets.ImageEffects;

public static class Host {
	/// <summary>
	/// The one simulated finger: a later touch command replaces it, and Frames keeps adding its
	/// deltaPosition each frame even after lift.
	/// </summary>
	static Touch finger;
	static bool touching;

	static Host () {
		// A static constructor sets the loader before the first Do, including when tests call Do
		// without Main.
		Frame.loader = Level.Build;
	}

	public static void Main () {
		Do ("level 1");
		string line;
		while ((line = Console.ReadLine ()) != null) Do (line);
	}

	public static void Do (string line) {
		string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return;
		switch (word[0]) {
		case "level":
			// LoadLevel only records the level; Frame.Load builds it at once, and one frame then
			// runs the new behaviours' Awake and Start.
			Application.LoadLevel (int.Parse (word[1]));
			Frame.Load ();
			Frames (1);
			break;
		case "frames": Frames (int.Parse (word[1])); break;
		// A held key stays down until release, while a pressed one is cleared at the end of the
		// next Step.
		case "hold": Input.held.Add (Key (word[1])); break;
		case "release": Input.held.Remove (Key (word[1])); break;
		case "press": Input.pressed.Add (Key (word[1])); break;
		case "click": Input.click = new Vector2 (float.Parse (word[1]), float.Parse (word[2])); break;
		case "touch":
			finger = new Touch { position = new Vector2 (float.Parse (word[1]), float.Parse (word[2])), deltaPosition = new Vector2 (float.Parse (word[3]), float.Parse (word[4])) };
			touching = true;
			break;
		case "lift": touching = false; break;
		case "kills": GameGraphics.kill = int.Parse (word[1]); break;
		case "destroy":
			GameObject[] tagged = GameObject.FindGameObjectsWithTag (word[1]);
			// Only the first active match goes, and only when the next Step reaches its destroy
			// pass.
			if (tagged.Length > 0) UnityEngine.Object.Destroy (tagged[0]);
			break;
		case "show": Show (); break;
		default: Console.WriteLine ("unknown command: " + line); break;
		}
	}

	static KeyCode Key (string name) {
		// Names are matched exactly, and one that isn't a KeyCode member throws.
		return Enum.Parse<KeyCode> (name);
	}

	// Frames of 1/60 s; a touching finger moves its delta each frame.
	static void Frames (int count) {
		for (int i = 0; i < count; i++) {
			// The array is taken before the move, so with touch 500 300 10 0 the first frame
			// reports x 500 and the second 510.
			Input.touches = touching ? new Touch[] { finger } : new Touch[0];
			finger.position = new Vector2 (finger.position.x + finger.deltaPosition.x, finger.position.y + finger.deltaPosition.y);
			Frame.Step ();
		}
	}

	static void Show () {
		Console.WriteLine ("level " + Application.loadedLevel + ", time scale " + Time.timeScale + ", playerHealth " + Health_Controller.playerHealth
			+ ", blurSize " + BlurOptimized.blurSize + ", kill " + GameGraphics.kill + ", level_clear " + GameGraphics.level_clear);
		foreach (string drawn in GUI.drawn) Console.WriteLine ("  gui: " + drawn);
		foreach (GameObject obj in Frame.objects) {
			string text = "  " + obj.name + (obj.activeSelf ? "" : " (inactive)") + " at " + obj.transform.position + " angles " + obj.transform.localEulerAngles;
			Rigidbody body = obj.GetComponent<Rigidbody> ();
			if (body != null) text += " velocity " + body.velocity;
			foreach (Component component in obj.components)
				if (component is Behaviour behaviour && !behaviour.enabled) text += ", " + behaviour.GetType ().Name + " disabled";
			Console.WriteLine (text);
		}
	}
}
