/*
 * Lowers this crate's center of mass, then on its first zemin or Trailer hit while checkbonus is
 * set, reports false or true to UpdateScore and clears checkbonus.
 */
using UnityEngine;

public class cratebonuscheck : MonoBehaviour {
	public bool checkbonus;
	bool birkere=true;
	void Awake(){
	
		gameObject.rigidbody.centerOfMass = new Vector3(0,-0.35f,0);
	}
	
	void OnCollisionEnter (Collision coll) {
		string tag = coll.gameObject.tag;
		if (tag == "zemin" && checkbonus) {
			MyGUIScript.instance.UpdateScore(false, 0);
			checkbonus = false;
		}
		if (tag == "Trailer" && checkbonus) {
			if (birkere) {
				MyGUIScript.instance.UpdateScore(true, 0);
				birkere = false;
			}
			checkbonus = false;
		}
	}
}
