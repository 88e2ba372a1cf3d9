// Stand-in for the vehicle package's AxisCarController. The driving physics is not rebuilt.
using UnityEngine;

public class AxisCarController : MonoBehaviour
{
	public bool handbrakestatus;
}
