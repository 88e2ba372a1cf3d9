/*
 * Drives this object's TweenRotation forward or backward on request.
 */
using UnityEngine;

public class ButtonRotate : MonoBehaviour {

	public void IleriDondur()
	{
		GetComponent<TweenRotation>().PlayForward();
	}

	public void GeriDondur()
	{
		GetComponent<TweenRotation>().PlayReverse();
	}

}
