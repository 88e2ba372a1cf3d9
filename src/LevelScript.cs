using UnityEngine;

public class LevelScript : MonoBehaviour
{
    /// <summary>
    /// Must equal the length of scoringRequirements in each level.
    /// </summary>
    public static int ACHIEVEMENT_GRADATIONS = 3; // this must be edited with the same amount of items as in the scoringRequirements int array
    public GameObject conteynrPrefab;
    public GameObject finishprefab;
    public Transform startpozisyon;
    public Transform finishpozisyon;
    public int kargosayisi;    
    public int levelbonus;
    /// <summary>
    /// Ascending thresholds; the index of the highest one met, plus 1, is the medal.
    /// </summary>
    public int[] scoringRequirements; // bronze, silver, gold
    /// <summary>
    /// Overrides LevelLogic.roundTime when the level starts.
    /// </summary>
    public int roundTime = 120;
   
   
}
