using UnityEngine;


public class Bubble_Particul : MonoBehaviour {

    public Transform particle_Emitter;
    ParticleEmitter Emitter;

	// Use this for initialization
	void Start () {
        Emitter = particle_Emitter.GetComponent<ParticleEmitter>();
        Emitter.maxSize = 0.2f;
        Emitter.maxEnergy = 1.0f;
	}
	
	// Update is called once per frame
	void Update () {
        // Emission scales with speed, so a bubble at rest emits nothing. At speed 2 the range is
        // 40 to 60.
        Emitter.minEmission = 20.0f * GetComponent<Rigidbody>().velocity.magnitude;
        Emitter.maxEmission = 30.0f * GetComponent<Rigidbody>().velocity.magnitude;
	}
}
