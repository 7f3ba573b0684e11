/*
 * Keeps an audio source playing, with volume following this object's speed and the global mute
 * flag.
 */
using UnityEngine;

public class Bubble_Sound : MonoBehaviour {

    public Transform aud;

    AudioSource Bubble_audio;
    // Use this for initialization
    void Start()
    {
        Bubble_audio = aud.GetComponent<AudioSource>();
    }
    void Update()
    {
       if (Bubble_audio)
        {
            if (!Bubble_audio.isPlaying)
            {
                Bubble_audio.Play();
            }
            // Mute flag 0 silences it; speed 1 gives volume 0.5.
            Bubble_audio.volume = Buttons_Events.isMuet * (GetComponent<Rigidbody>().velocity.magnitude / 2.0f);
        }
    }

}
