/*
 * Places a target once at a random bearing and distance on the ground plane. After that it returns
 * the zero vector, which the base class treats as no move.
 */
using UnityEngine;
public class StaticTargetPositioning : TargetPositioning {

    private float distanceToTarget;

    public float averageDistance = 27;
    public float distanceVariation = 13;

    private bool positionSet;

    protected override void InitValues() {
        base.InitValues();

        distanceToTarget = averageDistance + Random.Range(-distanceVariation / 2, distanceVariation / 2);
        // This flag is cleared on every enable, so re-enabling the target picks a new place.
        positionSet = false;

    }

    protected Vector3 GenerateInitialPosition() {

        float angle = 2 * Mathf.PI * Random.value;

		float x = Mathf.Sin( angle) * distanceToTarget;
		float z = Mathf.Cos( angle) * distanceToTarget;

		Vector3 result = new Vector3(x, 0, z);
		return result;
    }

    protected override Vector3 GetNewPosition() {

        if (!positionSet) {
            positionSet = true;
            return GenerateInitialPosition();
        }

        return Vector3.zero; // by default don't update position
    }

    public override float GetAverageDistance() {
        return averageDistance;
    }

}
