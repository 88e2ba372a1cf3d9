// Stand-in for the GUI Animator package's GEAnim: prints that the panel moves in or out.
using UnityEngine;

public class GEAnim : MonoBehaviour
{
	public void MoveIn(eGUIMove move)
	{
		Debug.Log("GEAnim: " + name + " moves in");
	}

	public void MoveOut(eGUIMove move)
	{
		Debug.Log("GEAnim: " + name + " moves out");
	}
}
