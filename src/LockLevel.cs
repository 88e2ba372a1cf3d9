/*
 * A level-select button that reads its level number from its GameObject name each time it is
 * enabled, so the name must parse as an integer. It shows the stored highscore for that level when
 * it is above zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class LockLevel : MonoBehaviour {
    public GameObject kilit;
    public Text highScoreText;
    int highScore;

    void OnEnable()
    {
        
        highScoreText.text = string.Empty;
        highScore = GetHighscore(int.Parse(name));
        if (highScore > 0)
        {
            highScoreText.text = "High Score :" + highScore;
        }

        // Button "3" unlocks once level 2 is completed. Level 1 is open from the start, because a
        // missing key reads as 0.
        if (PlayerPrefs.GetInt("lastLevelCompleted") >= int.Parse(name)-1)
        {
            GetComponent<Button>().interactable = true;  
            
            if (kilit)
            {
                kilit.SetActive(false);
            }
        } 
    }

    int GetHighscore(int levelNumber)
    {
        return GetValueInt("level" + levelNumber + "Highscore");
    }

    int GetValueInt(string key)
    {
        int value = 0;

        if (PlayerPrefs.HasKey(key))
        {
            value = PlayerPrefs.GetInt(key);
        }

        return value;
    }

}
