using UnityEngine;

public class yon : MonoBehaviour {
	public Transform hedef;
	
	// Update is called once per frame
	void Update () {
	// Turns to face hedef every frame, so hedef must be assigned.
	transform.LookAt(hedef);
	}
}
