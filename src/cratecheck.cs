/*
 * Lowers this crate's center of mass; when check is set and it hits a zemin-tagged object, it
 * clears gameStart and calls KargoDustuWindow.
 */
using UnityEngine;

public class cratecheck : MonoBehaviour {
	public bool check;
	void Awake(){
	
		gameObject.rigidbody.centerOfMass = new Vector3(0,-0.35f,0);
	}
	
	void OnCollisionEnter (Collision col) {
		string tag = col.gameObject.tag;
		if (tag == "zemin" && check && tag!="crate") {
			Debug.Log("kargo dustu");
			LevelLogic.instance.gameStart = false;
			MyGUIScript.instance.KargoDustuWindow();
		}
	}
}
