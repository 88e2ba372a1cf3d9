/*
 * Holds per-level settings and picks a target type at random, each type's chance proportional to
 * its weight in probalilitiesArray out of probabilitiesSum.
 */
using UnityEngine;

public class TargetProperties {

    public float appearanceProbability;
    public int[] hitRequirements;
    public string targetType;

    public TargetProperties(string targetType, float appearanceProbability) {
        this.targetType = targetType;
        this.appearanceProbability = appearanceProbability;
    }
}

public class CannonLevel : MonoBehaviour 
{
    // Configuration start
    public static int ACHIEVEMENT_GRADATIONS = 3;
    public int roundTime = 120;
    public int[] scoringRequirements;
    // Configuration end

    public float probabilitiesSum;
    public float[] probalilitiesArray;

    // Use this for initialization
	void Start () {
	
	}

    public CannonLevel() {
        scoringRequirements = new int[ACHIEVEMENT_GRADATIONS];
        // One weight per entry in TargetType.ALL_TYPES, where index i maps to
        // TargetType.GetTypeByIndex(i).
        probalilitiesArray = new float[TargetType.ALL_TYPES.Length];
    }
	
    public void LevelStarted() {
        return;
    }

    public void LevelOver() {
        return;
    }

    public string TargetToBeSpawned() {
        // With weights {1, 3} and sum 4, a draw of 2.5 passes index 0 at running total 1 and
        // returns index 1 at total 4.
        float randomComponent = Random.value * probabilitiesSum;
        float intervalSum = 0.0f;

        for (int i = 0; i < probalilitiesArray.Length; i++) {
            float probability = probalilitiesArray[i];
            intervalSum += probability;
            if (randomComponent < intervalSum) {
                return TargetType.GetTypeByIndex(i);
            }
        }

        // Impossible, just in case.
        return null;
    }
}
