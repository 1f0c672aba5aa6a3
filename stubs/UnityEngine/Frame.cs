// Stand-in for Unity's engine (UnityEngine): the frame loop, the stand-in's own and not Unity API,
// with Time and Input, whose state the host sets.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Frame {
		public static List<GameObject> objects = new List<GameObject> ();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		internal static List<(MonoBehaviour behaviour, string method, float time)> invokes = new List<(MonoBehaviour, string, float)> ();
		internal static List<(GameObject obj, float time)> destroys = new List<(GameObject, float)> ();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();
		// The host's scene loader: builds level n.
		public static Action<int> loader;

		// One frame of 1/60 s of scaled time.
		public static void Step () {
			Time.time += Time.deltaTime;
			List<MonoBehaviour> fresh = behaviours.FindAll (b => !b.started && b.gameObject.activeSelf);
			foreach (MonoBehaviour b in fresh) {
				b.started = true;
				// Awake waits for the next Step in this stub, whereas Unity calls it as soon as
				// the component is added to an active object.
				Send (b, "Awake");
			}
			// Disabled behaviours get Start here too, whereas Unity starts a behaviour only once
			// it is enabled.
			foreach (MonoBehaviour b in fresh) Send (b, "Start");
			if (Time.timeScale > 0) {
				SendAll ("FixedUpdate");
				foreach (GameObject obj in objects) {
					Rigidbody body = obj.GetComponent<Rigidbody> ();
					if (obj.activeSelf && body != null) obj.transform.position += body.velocity * Time.deltaTime;
				}
				Contacts ();
			}
			SendAll ("Update");
			foreach (var invoke in invokes.FindAll (i => i.time <= Time.time)) {
				invokes.Remove (invoke);
				if (invoke.behaviour) Send (invoke.behaviour, invoke.method);
			}
			foreach (var destroy in destroys.FindAll (d => d.time <= Time.time)) {
				destroys.Remove (destroy);
				Remove (destroy.obj);
			}
			GUI.drawn.Clear ();
			SendAll ("OnGUI");
			Input.click = null;
			Input.pressed.Clear ();
			Load ();
		}

		// A pending Application.LoadLevel: every GameObject goes and the loader builds the level.
		public static void Load () {
			if (Application.pending < 0) return;
			foreach (GameObject obj in objects.ToArray ()) Remove (obj);
			invokes.Clear ();
			destroys.Clear ();
			touching.Clear ();
			GUI.drawn.Clear ();
			Application.loadedLevel = Application.pending;
			Application.pending = -1;
			Console.WriteLine ("Level " + Application.loadedLevel + " loaded");
			loader (Application.loadedLevel);
		}

		static void Remove (GameObject obj) {
			obj.destroyed = true;
			foreach (Component component in obj.components) component.destroyed = true;
			objects.Remove (obj);
			behaviours.RemoveAll (b => b.gameObject == obj);
		}

		// Two active colliders whose centres come closer than their radii's sum start touching.
		static void Contacts () {
			List<Collider> colliders = new List<Collider> ();
			foreach (GameObject obj in objects) {
				Collider collider = obj.GetComponent<Collider> ();
				if (obj.activeSelf && collider != null) colliders.Add (collider);
			}
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if ((a.transform.position - b.transform.position).numerics.Length () >= a.radius + b.radius) continue;
					now.Add ((a, b));
					if (touching.Contains ((a, b))) continue;
					// Trigger messages go out here with no Rigidbody involved, whereas Unity needs
					// one on either object.
					if (a.isTrigger || b.isTrigger) {
						SendAll (a.gameObject, "OnTriggerEnter", b);
						SendAll (b.gameObject, "OnTriggerEnter", a);
					} else {
						SendAll (a.gameObject, "OnCollisionEnter", new Collision ());
						SendAll (b.gameObject, "OnCollisionEnter", new Collision ());
					}
				}
			touching = now;
		}

		// To enabled, started behaviours on active objects, in the order they were added.
		static void SendAll (string method) {
			foreach (MonoBehaviour b in behaviours.ToArray ())
				if (b.enabled && b.started && b.gameObject.activeSelf) Send (b, method);
		}

		static void SendAll (GameObject obj, string method, object argument) {
			foreach (Component component in obj.components.ToArray ())
				if (component is MonoBehaviour b) Send (b, method, argument);
		}

		static void Send (MonoBehaviour b, string method, params object[] arguments) {
			MethodInfo info = b.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null) info.Invoke (b, BindingFlags.DoNotWrapExceptions, null, arguments, null);
		}
	}

	public static class Time {
		public static float timeScale = 1;
		// The scaled clock.
		public static float time;
		/// <summary>
		/// Each frame is a fixed 1/60 s, scaled, whereas Unity measures each frame's real length.
		/// </summary>
		public static float deltaTime { get { return timeScale / 60; } }
	}

	public enum KeyCode {
		UpArrow, DownArrow, LeftArrow, RightArrow, Escape, G
	}

	public struct Touch {
		public Vector2 position, deltaPosition;
	}

	public static class Input {
		public static HashSet<KeyCode> held = new HashSet<KeyCode> ();
		// Down for one frame.
		public static HashSet<KeyCode> pressed = new HashSet<KeyCode> ();
		public static Touch[] touches = new Touch[0];
		// The frame's left click, in GUI pixels from the top left.
		public static Vector2? click;

		public static bool GetKey (KeyCode key) {
			return held.Contains (key) || pressed.Contains (key);
		}

		public static bool GetKeyDown (KeyCode key) {
			return pressed.Contains (key);
		}
	}
}
