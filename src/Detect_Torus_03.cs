/*
 * Counts objects tagged "D" inside this trigger, adding one on enter and removing one on exit.
 * When Update sees six or more inside at once, win latches and scene 4 is loaded. The count and
 * flag are static, so every instance shares them.
 */
using System;
using UnityEngine;

[Serializable]
public class Detect_Torus_03 : MonoBehaviour
{
    [NonSerialized]
    public static int TorusInZone;

    [NonSerialized]
    private static int NC;

    [NonSerialized]
    private static bool win;

    [NonSerialized]
    public static int highScore;

    [NonSerialized]
    public static int score;

    public virtual void Start()
    {
        TorusInZone = 0;
        win = false;
    }

    public virtual void Update()
    {
        NC = TorusInZone;
        if (NC >= 6)
        {
            win = true;
        }
        if (win)
        {
            Application.LoadLevel(4);
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "D")
        {
            TorusInZone++;
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "D")
        {
            TorusInZone--;
        }
    }
}
