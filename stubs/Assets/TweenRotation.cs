// Stand-in for NGUI's TweenRotation: turns the object to its "to" angles, or back to "from".
using UnityEngine;

public class TweenRotation : MonoBehaviour
{
	public Vector3 from;
	public Vector3 to;

	public void PlayForward()
	{
		transform.localEulerAngles = to;
	}

	public void PlayReverse()
	{
		transform.localEulerAngles = from;
	}
}
