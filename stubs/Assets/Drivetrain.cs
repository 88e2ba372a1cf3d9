// Stand-in for the vehicle package's Drivetrain. The driving physics is not rebuilt.
using UnityEngine;

public class Drivetrain : MonoBehaviour
{
	public int gear;
	public float rpm;
}
