/*
 * Shows a countdown of Level_Loaded.Time_Over minus the whole seconds elapsed, as m:ss. The clock
 * only advances once declancher is 1, which instantiate_Torus sets after the last spawn. Pause
 * toggles Time.timeScale and swaps the button sprite to match.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Time_counter : MonoBehaviour
{
    [NonSerialized]
    public static int unit_second;

    [NonSerialized]
    public static int dec_second;

    [NonSerialized]
    public static int minute;

    [NonSerialized]
    public static float ElapsedTime;

    [NonSerialized]
    public static int declancher;

    [NonSerialized]
    public static Text Timer_Text;

    public RectTransform pause_play;

    [NonSerialized]
    public static Image PP_img;

    public Sprite pause_img;

    public Sprite play_img;

    public AudioSource Click_Sound;

    public virtual void Start()
    {
        declancher = 0;
        unit_second = 0;
        dec_second = 0;
        minute = 0;
        ElapsedTime = 0f;
        Timer_Text = (Text)GetComponent(typeof(Text));
        PP_img = pause_play.GetComponent<Image>();
    }

    public virtual void Update()
    {
        // With declancher at 0, or with timeScale at 0 making deltaTime 0, the clock holds still.
        ElapsedTime += Time.deltaTime * declancher;
        unit_second = (int)ElapsedTime;
        Timer_Text.text = SecToTime(Level_Loaded.Time_Over - unit_second);
    }

    /// <summary>
    /// For example, 95 gives 1 minute and 35 seconds, split into 3 and 5, so "1:35".
    /// </summary>
    private string SecToTime(int sec)
    {
        int minutes = (int)Mathf.Floor(sec / 60);
        int seconds = sec % 60;
        int tens = (int)Mathf.Floor(seconds / 10);
        int units = seconds % 10;
        return minutes.ToString() + ":" + tens.ToString() + units.ToString();
    }

    public virtual void Pause()
    {
        Click_Sound.Play();
        // Any timeScale other than exactly 0 is treated as running and set to 0.
        if (Time.timeScale == 0f)
        {
            Time.timeScale = 1f;
            PP_img.sprite = pause_img;
        }
        else
        {
            Time.timeScale = 0f;
            PP_img.sprite = play_img;
        }
    }
}
