/*
 * Moves a target back and forth along one straight line on the ground plane. InitValues draws a
 * fixed bearing, a central distance, an amplitude, a speed and a time offset once per enable.
 * GetNewPosition, called each frame through the base class, turns the current time into a point on
 * that line.
 */
using UnityEngine;
public class BackAndForthTargetPositioning : TargetPositioning {

    private float distanceToTarget;
    private float centralDistance;

    private float movementAmplitude;
    public float averageCentralDistance = 27;
    public float centralDistanceVariation = 12;
	public float averageMovementAmplitude = 15;
	public float movementAmplitudeVariation = 5;

    public float averageSpeed = 100;
    public float speedVariation = 20;
    private float movementSpeed = 100;

	private float angle;
    private int seed;


    protected override void InitValues() {
        base.InitValues();

        centralDistance = averageCentralDistance + Random.Range(-centralDistanceVariation/2, centralDistanceVariation/2);
        movementAmplitude = averageMovementAmplitude + Random.Range(-movementAmplitudeVariation/2, movementAmplitudeVariation/2);
        angle = 2 * Mathf.PI * Random.value;
        movementSpeed = averageSpeed + Random.Range(-speedVariation/2, speedVariation/2);
        seed = Random.Range(0, 10000);
    }

    protected override Vector3 GetNewPosition() {
        // Distance swings by half the amplitude on either side of the centre: with defaults 27 and
        // 15 it spans 19.5 to 34.5, and speed 100 gives a period of 6π, about 18.8 seconds.
        distanceToTarget = centralDistance + Mathf.Sin((Time.time + seed) * movementSpeed / 300) * movementAmplitude / 2;

		float x = Mathf.Sin( angle) * distanceToTarget;
		float z = Mathf.Cos( angle) * distanceToTarget;

        return new Vector3(x, 0, z);

    }

    public override float GetAverageDistance() {
        return averageCentralDistance;
    }

}
