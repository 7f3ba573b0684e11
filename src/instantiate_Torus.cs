/*
 * Launches Torus clones in pairs, the right one moving up-left and the left one up-right, every
 * 0.8 seconds until Level_Loaded.Torus_Instanciated pairs exist. It then starts the countdown by
 * setting Time_counter.declancher to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class instantiate_Torus : MonoBehaviour
{
    public Rigidbody Torus;

    public Transform Out_Position_Right;

    public Transform Out_Position_Left;

    [NonSerialized]
    public static Rigidbody Torus_Clone_Right;

    [NonSerialized]
    public static Rigidbody Torus_Clone_Left;

    [NonSerialized]
    public static int max_Torus_Number;

    [NonSerialized]
    public static float RespawnTimer;

    [NonSerialized]
    public static bool Torus_Exist;

    public virtual void Start()
    {
        Torus_Exist = false;
        max_Torus_Number = 0;
        RespawnTimer = 0f;
    }

    public virtual void Update()
    {
        // A false Torus_Exist means a pair is due, so the first pair spawns on the first frame.
        if (!Torus_Exist)
        {
            max_Torus_Number++;
            Torus_Exist = true;
            Torus_Clone_Right = Instantiate(Torus, Out_Position_Right.position, Torus.transform.rotation);
            Torus_Clone_Right.velocity = new Vector3(-4f, 4f, 0f);
            Torus_Clone_Left = Instantiate(Torus, Out_Position_Left.position, Torus.transform.rotation);
            Torus_Clone_Left.velocity = new Vector3(4f, 4f, 0f);
        }
        // For Torus_Instanciated = 3, pairs spawn at about 0, 0.8 and 1.6 seconds, six clones in
        // all.
        if (Torus_Exist && max_Torus_Number < Level_Loaded.Torus_Instanciated)
        {
            RespawnTimer += Time.deltaTime;
            if (RespawnTimer > 0.8f)
            {
                Torus_Exist = false;
                RespawnTimer = 0f;
            }
        }
        // max_Torus_Number counts pairs, not single clones.
        if (max_Torus_Number >= Level_Loaded.Torus_Instanciated)
        {
            Time_counter.declancher = 1;
        }
    }
}
