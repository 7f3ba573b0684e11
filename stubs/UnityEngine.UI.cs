// Stand-in for Unity's UI module (UnityEngine.UI): the three components the scripts use, with the
// fill amount clamped to 0..1 as in the engine.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        float fill = 1f;
        public Sprite sprite;
        public float fillAmount { get { return fill; } set { fill = Math.Clamp(value, 0f, 1f); } }
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}
