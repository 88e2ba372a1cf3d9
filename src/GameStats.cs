/*
 * Keeps the score of the current run in memory and saves game progress through PlayerPrefs. The
 * first GameStats to wake becomes the static instance. LevelFinished reads the stored per-level
 * highscore and medal and the last completed level, then writes back only the values the current
 * score improves on. It also records the latest medal, score and highscore flag, then saves. The
 * getters read the same keys back through GetPrefsValueInt, so a key built as "level" + number +
 * "Highscore" or "Medal" must be spelled the same way by writer and readers.
 */
using UnityEngine;

public class GameStats : MonoBehaviour
{
	// use this for initialization
	void Awake ()
	{
		CreateInstance();
	}
	
	private void CreateInstance()
	{
		// Later GameStats objects leave the existing instance unchanged.
		if(instance == null)
		{
			instance = this;//Static reference : GameData manager can access from anywhere
		}
	}

    public static GameStats instance;

    int score;
    /// <summary>
    /// Score for the level in progress. It lives only in memory until LevelFinished writes it to
    /// prefs.
    /// </summary>
    public int GetSetScore
    {
        set
        {
            score = value;
        }
        get
        {
            return score;
        }

    }

    public void ResetGameProgress()
    {
        // Deletes every PlayerPrefs key, including any that this class does not write.
        PlayerPrefs.DeleteAll();
    }

    #region Game Stats

    public void GameStarted()
    {
        IncreasePrefsValue("gamesStarted", 1);
    }

    
    /// <summary>
    /// The medal is the index plus one of the last threshold the score reaches. For example,
    /// requirements {100, 200, 300} and a score of 250 give 2, and a score under 100 gives 0. The
    /// loop never stops early, so with ascending thresholds the result is the highest one met.
    /// </summary>
    private int GetMedalForLevel(LevelScript level, int score)
    {
        int medal = 0;
        int[] scoringRequirements = level.scoringRequirements;
        for (int i = 0; i < scoringRequirements.Length; i++)
        {
            if (score >= scoringRequirements[i])
            {
                medal = i + 1;
            }
        }
        return medal;
    }


    public int LevelToLoad
    {
        get {
            return GetPrefsValueInt("LevelToLoad");
        }
        set {
            PlayerPrefs.SetInt("LevelToLoad", value);
        }
    }

	public void LevelFinished(int levelNumber, LevelScript level)
    {
        IncreasePrefsValue("gamesPlayed", 1);
        int medal = GetMedalForLevel(level, this.score);

        int levelHighscore = GetLevelHighscore(levelNumber);
        int levelMedal = GetLevelMedal(levelNumber);

        int lastLevelCompleted = GetLastLevelCompleted();

        // high score
        if (this.score > levelHighscore)
        {
            PlayerPrefs.SetInt("level" + levelNumber + "Highscore", this.score);
            // IsHighscore reads this flag. Setting it to 0 on a run that does not improve keeps it
            // about the last finished level only.
            PlayerPrefs.SetInt("highscore", 1);
        }
        else
        {
            PlayerPrefs.SetInt("highscore", 0);
        }

        // set the level medal
        if (medal > levelMedal)
        {
            PlayerPrefs.SetInt("level" + levelNumber + "Medal", medal);
        }

        // save the highest level reached
        if (levelNumber > lastLevelCompleted)
        {
            PlayerPrefs.SetInt("lastLevelCompleted", levelNumber);
        }


        // save current medal and score
        PlayerPrefs.SetInt("medal", medal);
        PlayerPrefs.SetInt("score", this.score);

        // Writes all the changes above to disk together.
        PlayerPrefs.Save();
    }

    #region Getters

    public int GetGamesPlayed()
    {
        return GetPrefsValueInt("gamesPlayed");
    }

   

    public int GetResultScore()
    {
        return GetPrefsValueInt("score");
    }

    public int GetMedal()
    {
        return GetPrefsValueInt("medal");
    }

    public bool IsHighscore()
    {
        return GetPrefsValueInt("highscore") == 1;
    }

    public int GetLastLevelCompleted()
    {
        return GetPrefsValueInt("lastLevelCompleted");
    }

    public int GetLevelHighscore(int levelNumber)
    {
        return GetPrefsValueInt("level" + levelNumber + "Highscore");
    }

    public int GetLevelMedal(int levelNumber)
    {
        return GetPrefsValueInt("level" + levelNumber + "Medal");
    }

    #endregion

    #region Utility

	/// <summary>
	/// A missing key reads as 0, so counters, highscores and medals all start from zero the first
	/// time.
	/// </summary>
	private int GetPrefsValueInt(string key)
    {
        int value = 0;

        if (PlayerPrefs.HasKey(key))
        {
            value = PlayerPrefs.GetInt(key);
        }

        return value;
    }

    float GetPrefsValueFloat(string key)
    {
        float value = 0f;

        if (PlayerPrefs.HasKey(key))
        {
            value = PlayerPrefs.GetFloat(key);
        }

        return value;
    }

    /// <summary>
    /// Reads the integer counter, adds to it, stores it and returns the new total.
    /// </summary>
    private int IncreasePrefsValue(string key, int increaseValue)
    {
        int newValue = GetPrefsValueInt(key);

        newValue += increaseValue;

        PlayerPrefs.SetInt(key, newValue);

        return newValue;
    }

    float IncreasePrefsValue(string key, float increaseValue)
    {
        float newValue = GetPrefsValueFloat(key);

        newValue += increaseValue;


        PlayerPrefs.SetFloat(key, newValue);


        return newValue;
    }

    #endregion

    #endregion

}
