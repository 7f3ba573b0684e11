/*
 * Stretches this sprite once at startup to fill the screen area left free by a left bar and a
 * bottom bar, then centres it in that area.
 */
using UnityEngine;

public class Adjust_Size_01 : MonoBehaviour {

    float w;
    float h;
    float Sprite_width;
    float Sprite_height;
    float Background_XPos;
    float Background_YPos;
    float Background_XScale;
    float Background_YScale;
    public RectTransform Bar_Left;
    public RectTransform Bar_Bottom;
    Vector3 Cube_Position;
    Vector3 Cube_Scale;
    SpriteRenderer sp;
    void Start()
    {
        sp = GetComponent<SpriteRenderer>();
        Sprite_width = sp.sprite.bounds.size.x;
        Sprite_height = sp.sprite.bounds.size.y;

        h = Camera.main.orthographicSize * 2.0f;
        w = h * Screen.width / Screen.height;


        // Each bar's pixel share of the screen is removed from the world size, e.g.
        // orthographicSize 5 gives h 10, a 1600x900 screen gives w about 17.78, and a 160-wide
        // left bar leaves 16 world units.
        Background_XScale = (w - w * Bar_Left.rect.width / Screen.width) / Sprite_width;
        Background_YScale = (h - h * Bar_Bottom.rect.height / Screen.height) / Sprite_height;

        Cube_Scale = new Vector3(Background_XScale, Background_YScale, 1);
        transform.localScale = Cube_Scale;

        // Midpoint of the uncovered region, e.g. (1600 + 160) / 2 = 880, halfway between 160 and
        // 1600.
        Background_XPos = (Screen.width + Bar_Left.rect.width) / 2;
        Background_YPos = (Screen.height + Bar_Bottom.rect.height) / 2;

        Cube_Position = ScreenToWorld(new Vector2(Background_XPos, Background_YPos));
        // The converted point keeps the camera's depth, so z is reset to 0.
        Cube_Position.z = 0;
        transform.localPosition = Cube_Position;
        Debug.Log(transform.localPosition + "," + transform.localScale);
    }

    void Update()
    {
    }

    Vector3 ScreenToWorld(Vector2 p)
    {
        return Camera.main.ScreenToWorldPoint(p);
    }
}
