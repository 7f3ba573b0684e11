/*
 * Reads the screen's pixel width and height at start, and each frame sets img's x and y local
 * scale to them, keeping z.
 */
using System;
using UnityEngine;

[Serializable]
public class UI_Screen_Size : MonoBehaviour
{
    [NonSerialized]
    public static float w;

    [NonSerialized]
    public static float h;

    [NonSerialized]
    public static Vector2 Screen_Size;

    public RectTransform img;

    public virtual void Start()
    {
        w = Screen.width;
        h = Screen.height;
        Debug.Log(Screen_Size);
    }

    public virtual void Update()
    {
        img.localScale = new Vector3(w, h, img.localScale.z);
    }
}
