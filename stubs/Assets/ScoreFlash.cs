// Stand-in for the ScoreFlash package's static Push: prints the text it would flash.
using UnityEngine;

public static class ScoreFlash
{
	public static void Push(object message, Color color)
	{
		Debug.Log("ScoreFlash: " + message + " " + color);
	}
}
