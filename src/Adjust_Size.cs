using UnityEngine;

/// <summary>
/// Stretches the background to fill the band between the top and bottom bars.
/// </summary>
public class Adjust_Size : MonoBehaviour {

    float w;
    float h;

	//Those are just to stock sprites bounds
	float Sprite_width;
	float Sprite_height;
	
	//Those are for calculate Position of each background
	float Background_XPos;
	float Background_YPos;
	
	//Those are for calculate the scale of each background
	float Background_XScale;
	float Background_YScale;
	
	//for top bar and bottom bar
	public RectTransform Bar_up;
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


        Background_XScale = w / Sprite_width;
        // Bar heights are screen pixels. Example: a 1920 px screen with bars of 100 and 140 keeps
        // 1680/1920 = 0.875 of h.
        Background_YScale = (h - h * (Bar_Bottom.rect.height + Bar_up.rect.height) / Screen.height) / Sprite_height;

        Cube_Scale = new Vector3(Background_XScale, Background_YScale, 1);
        transform.localScale = Cube_Scale;
		
		Background_XPos = Screen.width/2;
        // Centre of the free band in pixels: (1920 + 140 - 100) / 2 = 980.
        Background_YPos = (Screen.height + Bar_Bottom.rect.height - Bar_up.rect.height) / 2;

		Cube_Position = ScreenToWorld(new Vector2(Background_XPos, Background_YPos));
		// A screen point with z 0 comes back at the camera's depth, so z is forced back to the
		// world plane.
		Cube_Position.z = 0;
        transform.localPosition = Cube_Position;


    }

    void Update()
    {
    }

    Vector3 ScreenToWorld(Vector2 p)
    {
        return Camera.main.ScreenToWorldPoint(p);
    }
}
