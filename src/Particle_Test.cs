/*
 * Scales a ParticleEmitter's emission with this object's rigidbody speed: at 2 units per second it
 * emits between 20 and 40. Start caps particle size and energy.
 */
using UnityEngine;

public class Particle_Test : MonoBehaviour {
    public Transform particle_Emitter;
    
    private ParticleEmitter Emitter;
    
	// Use this for initialization
	void Start () {
		
		Emitter=particle_Emitter.GetComponent(typeof(ParticleEmitter)) as ParticleEmitter;
		Emitter.maxSize=0.2f;
		Emitter.maxEnergy=0.5f;
		
	}
	
	// Update is called once per frame
	void Update () {
	      
		  Emitter.minEmission=10*GetComponent<Rigidbody>().velocity.magnitude;
                  Emitter.maxEmission=20*GetComponent<Rigidbody>().velocity.magnitude;
		 
		
	}
}
