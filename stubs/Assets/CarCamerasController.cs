// Stand-in for the vehicle package's CarCamerasController: keeps the camera index and target it is given.
using UnityEngine;

public class CarCamerasController : MonoBehaviour
{
	public int index;
	public Transform target;

	public void SetCamera(int index, Transform target, bool now)
	{
		this.index = index;
		this.target = target;
	}
}
