/*
 * Plays a random clip from Sounds and spawns the optional hit effect on each collision.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class ShellDrop : MonoBehaviour {

	AudioSource audiosource;
	public GameObject ParticleHit;
	public AudioClip[] Sounds;

	void Start () {
		if(GetComponent<AudioSource>() != null && Sounds != null && Sounds.Length > 0)
		{
			audiosource = GetComponent<AudioSource>();
		}
	}
	void Update () {
		if(audiosource != null && Sounds != null && Sounds.Length > 0)
		{
			audiosource.pitch = Time.timeScale;
			// Pitch follows the time scale, so slow motion lowers it, but it never drops below
			// 0.5; at timeScale 0 it stays at 0.5.
			if(audiosource.pitch < 0.5f)
			{
				audiosource.pitch = 0.5f;
			}
		}
	}
	void OnCollisionEnter(Collision collision) {
		if(audiosource != null && Sounds != null && Sounds.Length > 0){
			audiosource.PlayOneShot(Sounds[Random.Range(0, Sounds.Length)]);
		}
		if(ParticleHit){
			GameObject particle = Instantiate(ParticleHit, transform.position, transform.rotation);
			// The effect is destroyed three seconds after spawning.
			Destroy(particle, 3);
		}
	}
	
}
