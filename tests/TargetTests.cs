/*
 * Tests the target components by building objects by hand and moving the game clock forward with
 * Play's "wait" commands. They check where each target sits and which way it faces, which material
 * a circling target uses, how a spawned target hides, counts down, blinks and ends, and how a
 * level picks target types by weight. Targets are assembled while inactive and then switched on,
 * so their components are enabled with fields already set.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The target components, placed by the test as a caller would.</summary>
public class TargetTests : Play
{
	/// <summary>
	/// Adds a renderer and then each given component while the object is off, and enables it once
	/// all of them are attached.
	/// </summary>
	static GameObject Target(params Type[] components)
	{
		var target = new GameObject("Target");
		target.SetActive(false);
		target.AddComponent<Renderer>();
		foreach (var type in components) target.AddComponent(type);
		target.SetActive(true);
		return target;
	}

	/// <summary>
	/// Distance from the vertical axis, ignoring height: (3, 5, 4) gives 5.
	/// </summary>
	static float Across(Vector3 p) { return new Vector3(p.x, 0, p.z).magnitude; }

	[Fact]
	public void TargetsMoveOnTheirPathsFacingTheOrigin()
	{
		// Each tuple holds a positioning type with its allowed horizontal distance from the
		// origin. Only back-and-forth gets the wider band of 12.25 to 41.75.
		var ranges = new[]
		{
			Tuple.Create(typeof(CircleMovementPositioning), 20.5f, 33.5f),
			Tuple.Create(typeof(BackAndForthTargetPositioning), 12.25f, 41.75f),
			Tuple.Create(typeof(StaticTargetPositioning), 20.5f, 33.5f),
			Tuple.Create(typeof(BirdTargetPositioning), 20.5f, 33.5f),
		};
		foreach (var range in ranges)
		{
			var target = Target(range.Item1);
			Do("wait 0.1");
			Vector3 p = target.transform.position;
			Assert.InRange(Across(p), range.Item2, range.Item3);
			// Forward must point back at the origin on the ground plane: at (30, 0, 0) it should
			// be (-1, 0, 0).
			Near(new Vector3(-p.x, 0, -p.z).normalized, target.transform.forward);
			// Only the bird may leave the ground, up to 6 units; the others must sit exactly at
			// height 0.
			if (range.Item1 == typeof(BirdTargetPositioning)) Assert.InRange(p.y, 0f, 6f);
			else Assert.Equal(0, p.y);
		}

		// A static target keeps its place while enabled, but disabling and re-enabling it must
		// pick a new place.
		var still = Target(typeof(StaticTargetPositioning));
		Do("wait 0.1");
		Vector3 first = still.transform.position;
		Do("wait 1");
		Assert.Equal(first, still.transform.position);
		still.SetActive(false);
		still.SetActive(true);
		Do("wait 0.1");
		Assert.NotEqual(first, still.transform.position);
	}

	[Fact]
	public void CircleTargetMaterialFollowsItsDirection()
	{
		var target = new GameObject("Target");
		target.SetActive(false);
		var flip = target.AddComponent<FlipMaterialForCircleMovement>();
		flip.target = target;
		flip.materialForward = new Material("forward");
		flip.materialBackwards = new Material("backwards");
		target.AddComponent<Renderer>();
		var circle = target.AddComponent<CircleMovementPositioning>();
		circle.chanceOfMovingBackwards = 0;
		target.SetActive(true);
		Assert.Same(flip.materialForward, target.GetComponent<Renderer>().material);

		Do("wait 1");
		// Atan2(z, x) is the angle around the origin; moving forward must lower it within a
		// second.
		float a = Mathf.Atan2(target.transform.position.z, target.transform.position.x);
		Do("wait 1");
		Assert.True(Mathf.Atan2(target.transform.position.z, target.transform.position.x) < a);

		// With the backwards chance at 1, re-enabling must choose backwards and swap in the
		// backwards material.
		circle.chanceOfMovingBackwards = 1;
		target.SetActive(false);
		target.SetActive(true);
		Assert.True(circle.Backwards);
		Assert.Same(flip.materialBackwards, target.GetComponent<Renderer>().material);
	}

	[Fact]
	public void SpawnedTargetHidesCountsDownBlinksAndEndsOnce()
	{
		var target = Target(typeof(StaticTargetPositioning), typeof(TimeBonusProcessor));
		target.SetActive(false);
		foreach (var part in new[] { "RemainingText", "Shield", "Fog" })
			new GameObject(part).transform.parent = target.transform;
		var text = target.transform.FindChild("RemainingText").gameObject.AddComponent<TextMesh>();
		text.gameObject.AddComponent<Renderer>();
		var fog = target.transform.FindChild("Fog").gameObject.AddComponent<ParticleSystem>();
		// Zeroed so that the 1.2 checked later can only come from spawning.
		fog.startSize = 0;
		var script = target.AddComponent<TargetScript>();
		// A fixed lifetime of 8 keeps the countdown predictable: "7" shortly after showing, and
		// "4" 2.3 seconds later.
		script.minimumTargetLifeTime = script.maximumTargetLifeTime = 8;
		target.SetActive(true);
		Do("wait 0.02");
		int ends = 0;
		script.StateChange += t => ends++;

		// Not yet spawned, the script ended at once; the spawner spawns it and turns it back on.
		Assert.False(script.enabled);
		script.TargetSpawned(true);
		script.enabled = true;
		var body = target.GetComponent<Renderer>();
		Assert.Equal(1.2f, fog.startSize);
		Assert.Equal(0.192f, text.transform.localScale.x, 3);
		Assert.Equal(1.2f, text.transform.localPosition.y, 3);
		Do("wait 0.76");
		Assert.False(body.enabled);
		Do("wait 0.06");
		Assert.True(body.enabled);
		Assert.Equal("7", text.text);
		Assert.Equal("text_normal", text.GetComponent<Renderer>().material.name);
		Do("wait 2.3");
		Assert.Equal("4", text.text);
		Assert.Equal("text_over_soon", text.GetComponent<Renderer>().material.name);

		// Near the end the body must toggle within 0.02 seconds, which is the blinking.
		Do("wait 4");
		bool shown = body.enabled;
		Do("wait 0.02");
		Assert.NotEqual(shown, body.enabled);
		// StateChange must fire exactly once, and not again on later waits.
		Do("wait 1");
		Assert.Equal(1, ends);
		Assert.False(script.enabled);
		Do("wait 1");
		Assert.Equal(1, ends);

		// The time bonus adds 20 seconds: 10 becomes 30.
		LevelLogic.instance.remainingTime = 10;
		((HitProcessor)script.HitProcessors[0]).ProcessHit(LevelLogic.instance);
		Assert.Equal(30, LevelLogic.instance.remainingTime);
	}

	[Fact]
	public void CannonLevelPicksTargetTypesByWeight()
	{
		var level = new GameObject("Cannon").AddComponent<CannonLevel>();
		// Weights 0, 1, 0, 3 over a sum of 4 leave only two types possible. The last should come
		// up about 3/4 of 400 = 300 times, allowed between 270 and 330.
		level.probalilitiesArray = new float[] { 0, 1, 0, 3 };
		level.probabilitiesSum = 4;
		var picks = Enumerable.Range(0, 400).Select(i => level.TargetToBeSpawned()).ToList();
		Assert.Equal(new[] { TargetType.STAND_UP, TargetType.UFO }, picks.Distinct().OrderBy(p => p));
		Assert.InRange(picks.Count(p => p == TargetType.UFO), 270, 330);
		Assert.DoesNotContain(TargetType.TEST, TargetType.ALL_TYPES);
	}
}
