/*
 * Once Detect_Torus_01.win is set, animates six letter transforms from a point below the screen
 * into a row near the top, then raises show_Score_Window four seconds after the last letter
 * arrives. Start turns the screen's top-right pixel into world coordinates w and h and lays out
 * the targets from them. It also places every letter at the start point with zero scale. Update
 * moves and grows each letter while the win flag holds.
 */
using System;
using UnityEngine;

[Serializable]
public class WIN : MonoBehaviour
{
    public Transform LetterY;

    public Transform LetterO;

    public Transform LetterU;

    public Transform LetterW;

    public Transform LetterI;

    public Transform LetterN;

    public Transform out_position_Left;

    public Transform out_position_Right;

    public float speed;

    [NonSerialized]
    public static float w;

    [NonSerialized]
    public static float h;

    [NonSerialized]
    public static Vector3 pos_Y;

    [NonSerialized]
    public static Vector3 pos_O;

    [NonSerialized]
    public static Vector3 pos_U;

    [NonSerialized]
    public static Vector3 pos_W;

    [NonSerialized]
    public static Vector3 pos_I;

    [NonSerialized]
    public static Vector3 pos_N;

    [NonSerialized]
    public static Vector3 scale_Y;

    [NonSerialized]
    public static float r;

    [NonSerialized]
    public static bool show_Score_Window;

    [NonSerialized]
    public static float timing;

    [NonSerialized]
    public static int factor;

    public virtual void Start()
    {
        timing = 0f;
        show_Score_Window = false;
        w = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, Screen.height)).x;
        h = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, Screen.height)).y;
        // Overwrites any Inspector value; at 60 frames per second each letter moves 0.1 units a
        // frame.
        speed = 6f;
        pos_Y = new Vector3(-w / 3f - 3f * (h / 18f), h / 2f, -1f);
        scale_Y = new Vector3(w / 6f, h / 4.5f, 0f);
        LetterY.position = new Vector3(0f, -h / 1.8f, -1f);
        LetterY.localScale = new Vector3(0f, 0f, 0f);
        // Letters sit one scale_Y.y (h / 4.5) apart; with h = 5 that gap is about 1.11.
        pos_O = new Vector3(pos_Y.x + scale_Y.y, h / 2f, -1f);
        LetterO.position = LetterY.position;
        LetterO.localScale = LetterY.localScale;
        pos_U = new Vector3(pos_O.x + scale_Y.y, h / 2f, -1f);
        LetterU.position = LetterY.position;
        LetterU.localScale = LetterY.localScale;
        // W gets one and a half gaps, leaving a word space before it.
        pos_W = new Vector3(pos_U.x + 3f * scale_Y.y / 2f, h / 2f, -1f);
        LetterW.position = LetterY.position;
        LetterW.localScale = LetterY.localScale;
        pos_I = new Vector3(pos_W.x + scale_Y.y, h / 2f, -1f);
        LetterI.position = LetterW.position;
        LetterI.localScale = LetterY.localScale;
        pos_N = new Vector3(pos_I.x + scale_Y.y, h / 2f, -1f);
        LetterN.position = LetterW.position;
        LetterN.localScale = LetterY.localScale;
    }

    public virtual void Update()
    {
        // Refreshed each frame, but the targets keep the values computed in Start.
        w = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, Screen.height)).x;
        h = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, Screen.height)).y;
        if (Detect_Torus_01.win)
        {
            float d = speed * Time.deltaTime;
            LetterY.position = Vector3.MoveTowards(LetterY.position, pos_Y, d);
            // Scale grows as the letter nears its target: 5 units away gives half of scale_Y, 0
            // gives all of it, and more than 10 would give a negative scale.
            LetterY.localScale = (1f - (LetterY.position - pos_Y).magnitude / 10f) * scale_Y;
            LetterO.position = Vector3.MoveTowards(LetterO.position, pos_O, d);
            LetterO.localScale = (1f - (LetterO.position - pos_O).magnitude / 10f) * scale_Y;
            LetterU.position = Vector3.MoveTowards(LetterU.position, pos_U, d);
            LetterU.localScale = (1f - (LetterU.position - pos_U).magnitude / 10f) * scale_Y;
            LetterW.position = Vector3.MoveTowards(LetterW.position, pos_W, d);
            LetterW.localScale = (1f - (LetterW.position - pos_W).magnitude / 10f) * scale_Y;
            LetterI.position = Vector3.MoveTowards(LetterI.position, pos_I, d);
            LetterI.localScale = (1f - (LetterI.position - pos_I).magnitude / 10f) * scale_Y;
            LetterN.position = Vector3.MoveTowards(LetterN.position, pos_N, d);
            LetterN.localScale = (1f - (LetterN.position - pos_N).magnitude / 10f) * scale_Y;
        }
        // Not gated on win; it relies on LetterN starting away from pos_N.
        if ((LetterN.position - pos_N).magnitude < 0.1f)
        {
            waiting(4);
        }
    }

    public virtual void waiting(int t)
    {
        // timing is only reset in Start, and it only advances on frames when LetterN is at its
        // target.
        timing += Time.deltaTime;
        if (timing > t)
        {
            show_Score_Window = true;
        }
    }
}
