// Stand-in for the vehicle package's CarCamerasController. The camera rig is not rebuilt, so
// choosing a camera changes nothing.
using UnityEngine;

public class CarCamerasController : MonoBehaviour
{
	public void SetCamera(int index, Transform target, bool now)
	{
	}
}
