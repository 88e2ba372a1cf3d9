/*
 * Runs a level session. Start counts the level prefabs under levelsContainer and opens the menu.
 * LevelClicked or StartLevel copies the chosen LevelScript's settings into this object, and Update
 * counts remainingTime down while gameStart is set. A timeout, or a call to LevelOver(true),
 * clears gameStart and sets gameOver. A successful finish also passes the level bonus to
 * MyGUIScript and records the result in GameStats. Other objects read the copied settings through
 * the static instance and the read-only properties.
 */
using UnityEngine;

public class LevelLogic : MonoBehaviour
{

    // use this for initialization
    void Awake()
    {
        // Both flags start false, so Update does not run the timer before a level is chosen.
        gameStart = gameOver = false;
        CreateInstance();
    }

    private void CreateInstance()
    {
        if (instance == null)
        {
            instance = this;//Static reference : GameData manager can access from anywhere
        }
    }



    void Start()
    {
        // Every child of levelsContainer counts as one level, whatever its name.
        _levelCount = levelsContainer.transform.childCount;
        MenuGetir(true);
    }


    public GameObject menuWindow;
    public GameObject karanlik;
    public GameObject baslangic;

    [HideInInspector]
    public bool gameStart;
    [HideInInspector]
    public bool gameOver;
    [HideInInspector]
    public bool kargoReady;
    [HideInInspector]
    public bool levelBitti;
    int _levelbonus;

    public static LevelLogic instance;

    [HideInInspector]
    public int currentLevelNumber; // The current level number being played
    private LevelScript currentLevel; // Reference to the current level to manipulate target spawning etc while the level is active

    public int totalLevel = 5;
    public int roundTime = 60;
    public int targetsLimit = 5; // Max number of targets visible at the same time
    public float targetSpawnAverageTime = 5; // The delay between target spawn on average
    float _targetOverSoonTime = 5; // How long before the targets gets unclickable while online it is up the the player loot at the screen and percive the current state of the game
    public float TargetOverSoonTime { get { return _targetOverSoonTime; } }
    public GameObject levelsContainer; // Contains all the level prefabs

    private int _levelCount;
    public int LevelCount { get { return _levelCount; } }


    private bool _levelsuccess; // stores whether the last level played was completed successfully or not
    public bool LevelSuccess { get { return _levelsuccess; } }


    private int _kargoSayisi;
    public int KargoSayisi { get { return _kargoSayisi; } }

    private GameObject contprefab;
    public GameObject ContPrefab { get { return contprefab; } }
    private GameObject finishprefab;
    public GameObject FinishPrefab { get { return finishprefab; } }

    private Transform startpozisyon;
    public Transform StartPozisyon { get { return startpozisyon; } }
    private Transform finishpozisyon;
    public Transform FinishPozisyon { get { return finishpozisyon; } }

    // Countdown timer
    public float remainingTime;


    GameStats statistics;
    GameObject levelsObject;

    public Material textMaterialNormal;
    public Material textMaterialOverSoon;

    //-------------------------------------------------------
    public void LevelOver(bool levelfinished)
    {
        if (levelfinished)
        {
            _levelsuccess = true;
            // save level statistics
            MyGUIScript.instance.UpdateScore(true, 0);
            MyGUIScript.instance.UpdateScore(true, _levelbonus);

            // Saves score, medal and progress for currentLevel as set by StartLevel.
            GameStats.instance.LevelFinished(currentLevelNumber, currentLevel);

            MyGUIScript.instance.LevelBittiFnc();
        }

        // Runs on both success and timeout, so Update stops counting down either way.
        gameStart = false;
        gameOver = true;
    }



    //--------------------------------------------------------
    private LevelScript GetLevel(int levelNumber)
    {
        LevelScript level = null;

        // The child is found by its name as a decimal number, so level 2 needs a child named "2".
        // If there is no match, the method returns null.
        Transform levelPrefab = levelsContainer.transform.FindChild(levelNumber.ToString());

        if (levelPrefab != null)
        {
            level = levelPrefab.GetComponent<LevelScript>();
        }

        return level;
    }



    public void LevelClicked(int levelno)
    {
        // Hiding the menu through MenuGetir(false) already sets gameStart to true.
        MenuGetir(false);
        StartLevel(levelno);
        gameStart = true;
        gameOver = false;
    }

    public void StartLevel(int levelNumber)
    {
        LevelScript levelPrefab = GetLevel(levelNumber);


        if (levelPrefab != null)
        {

            currentLevel = levelPrefab;
            currentLevelNumber = levelNumber;
            // Resets the shared score so that each attempt starts at zero.
            GameStats.instance.GetSetScore = 0;

            // Replaces this object's roundTime with the level's value and starts the countdown
            // from it.
            remainingTime = roundTime = levelPrefab.roundTime;

            contprefab = levelPrefab.conteynrPrefab;
            finishprefab = levelPrefab.finishprefab;
            _kargoSayisi = levelPrefab.kargosayisi;
            startpozisyon = levelPrefab.startpozisyon;
            finishpozisyon = levelPrefab.finishpozisyon;
            _levelbonus = levelPrefab.levelbonus;
            levelPrefab.enabled = true;

            MyGUIScript.instance.FirstStep();

            gameStart = true;
            gameOver = false;
            TirKorseCheck.tirKorseKontrol = true;
        }
        else
        {
            Debug.LogError("Level #" + levelNumber + " is not found. Check Levels gameobject for a child with a name " + levelNumber + " and CannonLevel script attached");
        }
    }

    public void RestartLevel()
    {
        GameStats.instance.GetSetScore = 0;
        TirKorseCheck.tirKorseKontrol = true;
        StartLevel(currentLevelNumber);
    }

    public bool NextLevelAvailable()
    {
        // A next level is offered only when the current one is recorded as completed and a child
        // named currentLevelNumber + 1 exists. For example, after level 2 is finished with
        // lastLevelCompleted at 2, a child "3" must exist.
        return (GameStats.instance.GetLastLevelCompleted() >= currentLevelNumber && GetLevel(currentLevelNumber + 1) != null);
    }

    public void NextLevel()
    {
        StartLevel(currentLevelNumber + 1);
    }

    public int GetRemainingTime()
    {
        // Rounds to the nearest whole second and turns negatives into 0, so 2.6 gives 3 and -0.1
        // gives 0.
        return (remainingTime > 0) ? Mathf.RoundToInt(remainingTime) : 0;
    }

    public void AddTime(int seconds)
    {
        remainingTime += seconds;
    }

    void Update()
    {
        if (gameStart == true)
        {
            remainingTime -= Time.deltaTime;
            // LevelOver(false) clears gameStart, so this branch fires once per timeout rather than
            // every frame.
            if (remainingTime <= 0)
            {
                LevelOver(false);
                MyGUIScript.instance.SureBittiFnc();

            }
        }
    }

    /// <summary>
    /// Turns the karanlik and baslangic objects on or off together.
    /// </summary>
    void Baslangic(bool sts)
    {
        karanlik.SetActive(sts);
        baslangic.SetActive(sts);
        
    }


    public void MenuGetir(bool status)
    {
        menuWindow.SetActive(status);
        karanlik.SetActive(status);
        // Opening the menu stops the countdown and closing it restarts it.
        if (status) {
            gameStart = false;
		}
		else {
			gameStart = true;
		}
    }
}
