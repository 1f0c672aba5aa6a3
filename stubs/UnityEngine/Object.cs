// Stand-in for Unity's engine (UnityEngine): objects, components and behaviours, only the members
// that src/ and example/ call. Unity does not run here; Frame.cs runs the frames.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		// False for null or destroyed objects, as in Unity.
		public static implicit operator bool (Object obj) {
			return obj != null && !obj.destroyed;
		}

		// A new active GameObject "<name>(Clone)" with the original's tag, at the given place.
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			GameObject clone = new GameObject (original.name + "(Clone)");
			clone.tag = original.tag;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		// Gone after t seconds of scaled time.
		public static void Destroy (Object obj, float t = 0) {
			Frame.destroys.Add ((obj as GameObject, Time.time + t));
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; private set; } = true;
		public Transform transform;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Frame.objects.Add (this);
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			if (component is MonoBehaviour behaviour) Frame.behaviours.Add (behaviour);
			return component;
		}

		public T GetComponent<T> () {
			foreach (Component component in components)
				if (component is T found) return found;
			return default;
		}

		// This object's components and its children's, down the transform's children.
		public T[] GetComponentsInChildren<T> () {
			List<T> found = new List<T> ();
			foreach (Component component in components)
				if (component is T t) found.Add (t);
			foreach (Transform child in transform.children)
				found.AddRange (child.gameObject.GetComponentsInChildren<T> ());
			return found.ToArray ();
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Frame.objects.FindAll (o => o.activeSelf && o.tag == tag).ToArray ();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		// Calls the method by name after delay seconds of scaled time.
		public void Invoke (string methodName, float delay) {
			Frame.invokes.Add ((this, methodName, Time.time + delay));
		}
	}

	// World positions only: children don't follow their parent.
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler (0, 0, 0);
		internal List<Transform> children = new List<Transform> ();

		public Vector3 localEulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value.x, value.y, value.z); }
		}

		public Transform parent {
			set { value.children.Add (this); }
		}

		public void Rotate (float x, float y, float z) {
			rotation = rotation * Quaternion.Euler (x, y, z);
		}
	}

	public class HideInInspectorAttribute : Attribute {
	}

	public class RequireComponentAttribute : Attribute {
		public RequireComponentAttribute (Type type) {
		}
	}
}
