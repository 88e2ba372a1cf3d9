/*
 * Adds a vertical wander to the base class's circling path, using Perlin noise sampled at a random
 * per-target offset so that targets don't rise and fall together.
 */
using UnityEngine;
public class BirdTargetPositioning : CircleMovementPositioning {

    public float averageHeight = 3;
    public float heightVariation = 3;
    public float verticalSpeed = 0.2f;

    private int seed;

    protected override void InitValues() {
        base.InitValues();
        seed = Random.Range(0, 100000);
    }

    protected override Vector3 GetNewPosition() {
        Vector3 result = base.GetNewPosition();

        float y = PerlinNoise.noise(seed + Time.time * verticalSpeed) * heightVariation;

        result.y = averageHeight + y;

        return result;
    }

    public override float GetAverageDistance() {
        return averageDistance + averageHeight;
    }

}
