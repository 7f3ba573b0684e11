/*
 * Ties a ParticleEmitter to this object's Rigidbody speed. Start caps particle size and energy,
 * and each frame sets emission between 10 and 20 times the speed, so a body at rest emits nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class bubble_Vilocity : MonoBehaviour
{
    public Transform particle_Emitter;

    private ParticleEmitter Emitter;

    public virtual void Start()
    {
        Emitter = (ParticleEmitter)particle_Emitter.GetComponent(typeof(ParticleEmitter));
        Emitter.maxSize = 0.2f;
        Emitter.maxEnergy = 0.5f;
    }

    public virtual void Update()
    {
        Emitter.minEmission = 10f * GetComponent<Rigidbody>().velocity.magnitude;
        Emitter.maxEmission = 20f * GetComponent<Rigidbody>().velocity.magnitude;
    }
}
