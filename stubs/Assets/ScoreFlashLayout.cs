// Stand-in for the ScoreFlash package's layout component: prints the text it would lay out.
using UnityEngine;

public class ScoreFlashLayout : MonoBehaviour
{
	public void Push(object message)
	{
		Debug.Log("ScoreFlashLayout: " + message);
	}
}
