/*
 * Moves this object along world X and Z with the arrow keys, at Speed units per second.
 */
using UnityEngine;
using UnityEngine.UI;

public class SimpleController : MonoBehaviour {
	public float Speed = 3.0f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Each held key adds its own step, so opposite keys cancel and a diagonal moves about 1.41
		// times Speed.
		if(Input.GetKey(KeyCode.UpArrow)) transform.position += (new Vector3(0,0,1)) * Speed * Time.deltaTime;
		if(Input.GetKey(KeyCode.DownArrow)) transform.position += (new Vector3(0,0,-1)) * Speed * Time.deltaTime;
		if(Input.GetKey(KeyCode.LeftArrow)) transform.position += (new Vector3(-1,0,0)) * Speed * Time.deltaTime;
		if(Input.GetKey(KeyCode.RightArrow)) transform.position += (new Vector3(1,0,0)) * Speed * Time.deltaTime;
	}
}
