// Stand-in for the vehicle package's CarCameras: the transform the camera follows.
using UnityEngine;

public class CarCameras : MonoBehaviour
{
	public Transform target;
}
