/*
 * Gives every Rigidbody on this object and its children the same velocity once, in Start.
 */
using UnityEngine;

public class RagdollForce : MonoBehaviour {

	public Vector3 startingVelocity = Vector3.zero;

	void Start () {
		Rigidbody[] parts = gameObject.GetComponentsInChildren<Rigidbody>();
		
		foreach (var p in parts)
		{
			p.velocity = startingVelocity;
		}
	}
	
	void Update () {
	
	}
}
