using UnityEngine;

/// <summary>
/// Loops a sound on the target object, louder the faster this body moves.
/// </summary>
public class Bubble_Sound : MonoBehaviour {
	public Transform aud;
	private AudioSource Bubble_audio;
	// Use this for initialization
	void Start () {
		Bubble_audio = aud.GetComponent(typeof(AudioSource)) as AudioSource;
	}
	
	// Update is called once per frame
	void Update () {
		// Restarts the clip whenever it ends, so it plays continuously.
		if (!Bubble_audio.isPlaying) Bubble_audio.Play();
		
		// Speed is used directly as volume; AudioSource clamps volume to 0..1, so any speed of 1
		// or more plays at full volume.
		Bubble_audio.volume = this.GetComponent<Rigidbody>().velocity.magnitude;
	}
}
