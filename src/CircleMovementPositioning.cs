/*
 * Moves a target around a horizontal circle centred on the origin. InitValues fixes the radius,
 * starting phase, lap time and direction once per enable, and GetNewPosition maps the current time
 * onto the circle each frame.
 */
using UnityEngine;
public class CircleMovementPositioning : TargetPositioning {

    private float circleRadius;
    public float averageDistance = 27;
    public float distanceVariation = 13;

	public float averageSpinTime = 70;
	public float spinTimeVariation = 20;
	private float spinTime;

	private float phase;
    public float chanceOfMovingBackwards = 0.9f;
    private bool backwards;

    public bool Backwards
    {
        get
        {
            return backwards;
        }
    }

    protected override void InitValues() {
        base.InitValues();

		circleRadius = averageDistance + Random.Range(-distanceVariation/2,distanceVariation/2);
        phase = Random.value * 2 * Mathf.PI;

        spinTime = averageSpinTime + Random.Range(-spinTimeVariation/2, spinTimeVariation/2);

        // With the default chance of 0.9, about nine in ten targets get backwards set; the
        // Backwards property exposes it to FlipMaterialForCircleMovement.
        backwards = Random.value < chanceOfMovingBackwards;

    }

    protected override Vector3 GetNewPosition() {

        float t = ((Time.time) % spinTime);

        // Cyclic movement in a circle in the horizontal plane of the 3D world
        float a = 2 * Mathf.PI * (t / spinTime) + phase;

        if (!backwards)
        {
            // Negating the whole angle, phase included, reverses the direction of travel, while
            // one lap still takes spinTime seconds.
            a *= -1;
        }

		float x = Mathf.Cos( a) * circleRadius;
		float z = Mathf.Sin( a) * circleRadius;
        // y is zero, ignore

        float y = 0;

        return new Vector3(x, y, z);
        
    }

    public override float GetAverageDistance() {
        return averageDistance;
    }

}
