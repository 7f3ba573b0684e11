/*
 * Handles buttons for menu navigation, pause and mute, and on two levels randomly applies
 * explosion forces on the left or right side. Mute state lives in the static isMuet, which
 * Bubble_Sound uses as a 0 or 1 volume factor; Start resets it to 1 whenever this component
 * starts. Pause toggles Time.timeScale and its button sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class Buttons_Events : MonoBehaviour {

    public static int isMuet;
    public Sprite sound, sound_muet;
    public Image sound_img;
    public Transform Explo_Up_Left, Explo_Up_Right, Explo_Bottom_Left, Explo_Bottom_Right,Explo_Middle;
    public Image Play_Pause;
    public Sprite play, pause;
    float Rdm;
    float frequency;

	// Use this for initialization
	void Start () {
        isMuet = 1;
        sound_img.sprite = sound;
	}
	
	// Update is called once per frame
    void Update()
    {

        if (Application.loadedLevelName == "Level_23")
        {
            // Integer Random.Range excludes 50, so frequency is 0 to 49 and the %7 test passes for
            // 8 of those 50 values.
            frequency = Random.Range(0, 50);
            if (frequency % 7 == 0)
            {
                // Rdm is 0 to 9; 0 triggers both sides, 6 only the %6 branch and 9 only the %9
                // branch.
                Rdm = Random.Range(0, 10);
                if (Rdm % 6 == 0)
                {

                    Explo_Right();
                }
                if (Rdm % 9 == 0)
                {

                    Explo_Left();
                }


            }
        }
        if (Application.loadedLevelName == "Level_24")
        {
            frequency = Random.Range(0, 50);
            if (frequency % 7 == 0)
            {
                Rdm = Random.Range(0, 10);
                if (Rdm % 9 == 0)
                {

                    Explo_Right();
                }
                if (Rdm % 6 == 0)
                {

                    Explo_Left();
                }


            }
        }
	}

    public void Explo_Right()
    {
        Explo(Explo_Bottom_Right.localPosition, 10, 10);
        Explo(Explo_Up_Right.localPosition, 10, 10);
        Explo(Explo_Middle.localPosition, 15, 3);
    }
    public void Explo_Left()
    {
        Explo(Explo_Bottom_Left.localPosition, 10, 10);
        Explo(Explo_Up_Left.localPosition, 10, 10);
        Explo(Explo_Middle.localPosition, 15, 3);
    }
    void Explo(Vector3 exploPos,float power,float radius)
    {
        Collider[] hitColliders = Physics.OverlapSphere(exploPos, radius);
        foreach (Collider hitCollider in hitColliders)
        {
            Rigidbody rb = hitCollider.GetComponent<Rigidbody>();


            if (rb != null)
            {
                // The upwards modifier of 20 lifts bodies as well as pushing them away from
                // exploPos.
                rb.AddExplosionForce(power, exploPos, radius, 20.0f);
            }
        }
    }
    public void Start_Menu()
    {
        Application.LoadLevel("Start Menu");
    }
    public void Level_choix()
    {
        Application.LoadLevel("Level_choix");
    }
    public void Pause()
    {
        // Any non-zero timeScale counts as running, so the first press pauses.
        if (Time.timeScale == 0)
        {
            Time.timeScale = 1;
            Play_Pause.sprite = pause;
        }
        else
        {
            Time.timeScale = 0;
            Play_Pause.sprite = play;
        }
    }
    public void muet()
    {
        if (isMuet == 1)
        {
            isMuet = 0;
            sound_img.sprite = sound_muet;
        }
        else
        {
            isMuet = 1;
            sound_img.sprite = sound;
        }
    }
}
