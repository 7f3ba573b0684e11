/*
 * Runs once in Start and scales a background's local scale and local position by the screen's
 * pixel size divided by 598 and 374, so both its size and its offset follow the screen.
 */
using UnityEngine;

public class Scale_Screen : MonoBehaviour {

    

    public Transform backround;
    
    public static float ScreenWidth;
    
    public static float ScreenHeight;
    
    public static float WidthRatio;
    
    public static float HeightRatio;

    // Use this for initialization
    void Start()
    {
        ScreenWidth=Screen.width;
        ScreenHeight=Screen.height;
        // For example, a 1196 by 748 screen gives ratios of 2 and 2, which doubles the
        // background's size and offset.
        WidthRatio=ScreenWidth/598;
        HeightRatio=ScreenHeight/374;
        Debug.Log(WidthRatio+","+HeightRatio);
        backround.localScale= new Vector3(WidthRatio*backround.localScale.x,HeightRatio*backround.localScale.y,backround.localScale.z);
        backround.localPosition=new Vector3(WidthRatio*backround.localPosition.x,HeightRatio*backround.localPosition.y,backround.localPosition.z);


    }

    // Update is called once per frame
    void Update()
    {


    }
}
