/*
 * Keeps a best score in PlayerPrefs and shows it beside Get_Best_Score.final_best_score. Start
 * loads the stored value and caches both Text components in static fields. Each Update saves the
 * current score when the best is zero or has been reached, reloads it, then refreshes both labels.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class BestScoreDisplay : MonoBehaviour
{
    [NonSerialized]
    public static int highScore;

    public RectTransform Txt;

    [NonSerialized]
    public static Text text;

    public RectTransform CurrentScoreLabel;

    [NonSerialized]
    public static Text CurrentScoreText;

    public virtual void Start()
    {
        highScore = PlayerPrefs.GetInt("Final_Best_Score", 0);
        text = Txt.GetComponent<Text>();
        CurrentScoreText = CurrentScoreLabel.GetComponent<Text>();
    }

    public virtual void Update()
    {
        // Zero is read as nothing stored yet, so the current score is saved even when it is zero
        // as well.
        if (highScore == 0)
        {
            save();
            highScore = PlayerPrefs.GetInt("Final_Best_Score", 0);
        }
        else if (Get_Best_Score.final_best_score >= highScore)
        {
            save();
            highScore = PlayerPrefs.GetInt("Final_Best_Score", 0);
        }
        text.text = highScore.ToString();
        CurrentScoreText.text = Get_Best_Score.final_best_score.ToString();
    }

    public virtual void save()
    {
        PlayerPrefs.SetInt("Final_Best_Score", (int)Get_Best_Score.final_best_score);
        PlayerPrefs.Save();
    }

    public virtual void Load_Level()
    {
        Application.LoadLevel(0);
    }

    public virtual void Exit()
    {
        Application.Quit();
    }

    public virtual string SecToTime(int sec)
    {
        // sec / 60 is integer division, done before Floor; for example, 125 gives 2, 0 and 5, so
        // "2:05".
        float minutes = Mathf.Floor(sec / 60);
        float tens = Mathf.Floor(sec % 60 / 10);
        int units = sec % 60 % 10;
        return minutes.ToString() + ":" + tens.ToString() + units.ToString();
    }
}
