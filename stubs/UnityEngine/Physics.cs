// Stand-in for Unity's engine (UnityEngine): plain physics (sphere colliders, velocities, a ray
// cast), the camera and sound. Frame.cs moves the bodies and calls the contacts.
using System;

namespace UnityEngine {

	public class Collider : Component {
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public class CharacterController : Collider {
	}

	// Moves its object by velocity each fixed step.
	public class Rigidbody : Component {
		public Vector3 velocity;
	}

	public class Collision {
	}

	public struct LayerMask {
		public int value;

		public static implicit operator LayerMask (int value) {
			return new LayerMask { value = value };
		}
	}

	public struct Ray {
		internal Vector3 origin, direction;
	}

	public struct RaycastHit {
	}

	public static class Physics {
		// True when a collider on a layer in the mask has its centre within its radius of the ray.
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance, LayerMask layerMask) {
			hitInfo = new RaycastHit ();
			foreach (GameObject obj in Frame.objects) {
				Collider collider = obj.GetComponent<Collider> ();
				if (!obj.activeSelf || collider == null || (layerMask.value & 1 << obj.layer) == 0) continue;
				System.Numerics.Vector3 toCentre = (obj.transform.position - ray.origin).numerics;
				float along = System.Numerics.Vector3.Dot (toCentre, ray.direction.numerics);
				if (along >= 0 && along <= maxDistance && (toCentre - ray.direction.numerics * along).Length () <= collider.radius) return true;
			}
			return false;
		}
	}

	public class Camera : Behaviour {
		// The first active camera tagged MainCamera.
		public static Camera main {
			get {
				foreach (GameObject obj in Frame.objects)
					if (obj.activeSelf && obj.tag == "MainCamera" && obj.GetComponent<Camera> () != null) return obj.GetComponent<Camera> ();
				return null;
			}
		}

		// From the camera through a screen point (from the bottom left), with a 60 degree vertical view.
		public Ray ScreenPointToRay (Vector2 position) {
			float scale = MathF.Tan (MathF.PI / 6) / (Screen.height / 2f);
			Vector3 direction = new Vector3 ((position.x - Screen.width / 2f) * scale, (position.y - Screen.height / 2f) * scale, 1);
			direction = transform.rotation * direction;
			return new Ray { origin = transform.position, direction = new Vector3 (System.Numerics.Vector3.Normalize (direction.numerics)) };
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public float pitch = 1;

		public void PlayOneShot (AudioClip clip) {
			Console.WriteLine ("Sound " + clip.name + " at pitch " + pitch);
		}
	}
}
