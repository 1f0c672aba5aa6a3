using UnityEngine;

public class ArrowDirection : MonoBehaviour {
	public Transform[] target;
	public float rotationSpeed;
	public bool target0 = true;
	//turning on target toggle switch

	void Start() {

		target0 = true;
	
	}

	void Update() 
	{
		if(target0){//turning on target toggle switch
			// The blend factor rotationSpeed * deltaTime eases toward the target. Only target[0]
			// is read, so the array needs at least one entry.
			transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(target[0].position - 				transform.position), rotationSpeed * Time.deltaTime); //rotate direction arrow toward the target
		}
	}
}
