// Stand-in for the vehicle package's DashBoard.
using UnityEngine;

public class DashBoard : MonoBehaviour
{
	public float speedoMeterDimension;
}
