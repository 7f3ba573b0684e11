/*
 * Stretches a scene laid out for an 800:500 (1.6) screen to fit the device's aspect, once, in
 * Start. ScaleWidth is the device aspect divided by 1.6; for 1920x1080, 1.778 / 1.6 gives about
 * 1.11, so widths and x positions grow by about 11%. The background, the walls and five effect
 * anchors are multiplied in place. Start must therefore run only once per scene load, or the
 * scaling compounds.
 */
using System;
using UnityEngine;

[Serializable]
public class Screen_Dimension : MonoBehaviour
{
    [NonSerialized]
    public static float ScreenWidth;

    [NonSerialized]
    public static float ScreenHeight;

    [NonSerialized]
    public static float ScaleWidth;

    [NonSerialized]
    public static float ScaleHeight;

    [NonSerialized]
    public static Vector3 scale;

    public Transform backround;

    public Transform haut;

    public Transform Bottom;

    public Transform gauche;

    public Transform droite;

    public Transform Left_Explo;

    public Transform Right_Explo;

    public Transform Left_Up_Explo;

    public Transform Right_Up_Explo;

    public Transform Middle_Explo;

    public float prevent_ratio;

    [NonSerialized]
    public static float current_ratio;

    public virtual void Start()
    {
        ScreenWidth = Screen.width;
        ScreenHeight = Screen.height;
        // Assigned here, so any value set in the Inspector is overwritten.
        prevent_ratio = 800.0f / 500.0f;
        current_ratio = ScreenWidth / ScreenHeight;
        ScaleWidth = current_ratio / prevent_ratio;
        // This reduces to 1: the height keeps its scale.
        ScaleHeight = prevent_ratio * ScaleWidth / current_ratio;
        backround.localScale = new Vector3(backround.localScale.x * ScaleWidth, backround.localScale.y * ScaleHeight, backround.localScale.z);
        // Side walls are widened and pushed outward by the same factor, so they stay at the screen
        // edges; their depth is multiplied by 5 on each run.
        gauche.localScale = new Vector3(gauche.localScale.x * ScaleWidth, gauche.localScale.y, 5f * gauche.localScale.z);
        gauche.localPosition = new Vector3(gauche.localPosition.x * ScaleWidth, gauche.localPosition.y, gauche.localPosition.z);
        droite.localScale = new Vector3(droite.localScale.x * ScaleWidth, droite.localScale.y, 5f * droite.localScale.z);
        droite.localPosition = new Vector3(droite.localPosition.x * ScaleWidth, droite.localPosition.y, droite.localPosition.z);
        // Top and bottom walls stretch across the new width.
        Bottom.localScale = new Vector3(Bottom.localScale.x * ScaleWidth, Bottom.localScale.y * ScaleHeight, 5f * Bottom.localScale.z);
        haut.localScale = new Vector3(haut.localScale.x * ScaleWidth, haut.localScale.y * ScaleHeight, 5f * haut.localScale.z);
        // Anchors move out with the wider screen; y is multiplied by ScaleHeight, which is 1.
        Left_Explo.localPosition = new Vector3(Left_Explo.localPosition.x * ScaleWidth, Left_Explo.localPosition.y * ScaleHeight, Left_Explo.localPosition.z);
        Right_Explo.localPosition = new Vector3(Right_Explo.localPosition.x * ScaleWidth, Right_Explo.localPosition.y * ScaleHeight, Right_Explo.localPosition.z);
        Left_Up_Explo.localPosition = new Vector3(Left_Up_Explo.localPosition.x * ScaleWidth, Left_Up_Explo.localPosition.y * ScaleHeight, Left_Up_Explo.localPosition.z);
        Right_Up_Explo.localPosition = new Vector3(Right_Up_Explo.localPosition.x * ScaleWidth, Right_Up_Explo.localPosition.y * ScaleHeight, Right_Up_Explo.localPosition.z);
        Middle_Explo.localPosition = new Vector3(Middle_Explo.localPosition.x * ScaleWidth, Middle_Explo.localPosition.y * ScaleHeight, Middle_Explo.localPosition.z);
    }

    public virtual void Update()
    {
    }
}
