using System;
using UnityEngine;

/// <summary>
/// Park control.
/// </summary>
public class ParkControl : MonoBehaviour
{
		private int ccInBound; /// The cc in bound.
	
		private bool checkpark; /// The checkpark.

		private Bounds cpbound; /// The cpbound.

		private float speed; /// The speed.

		/// <summary>
		/// Start this instance.
		/// </summary>
		void Start ()
		{
		
				checkpark = true;
		}
	
	
		/// <summary>
		/// Raises the trigger enter event.
		/// </summary>
		/// <param name="_coltruck">Collider truck.</param>
		void OnTriggerEnter (Collider _coltruck)
		{
				if (checkpark) {
						cpbound = gameObject.GetComponent<Collider> ().bounds;
				
						ccInBound = 0;
				
						// Every "parksensor" in the scene is tested, not only the collider that
						// entered. Parking requires four sensor positions inside this zone.
						foreach (GameObject levelpark in GameObject.FindGameObjectsWithTag("parksensor")) {
								if (cpbound.Contains (levelpark.transform.position) && ccInBound < 4) {
										ccInBound++;
								}
						}
				
						if (ccInBound == 4) {
								Debug.Log ("Tir parketti");
								// Cleared so that LevelOver fires only once.
								checkpark = false;
								LevelLogic.instance.LevelOver (true);
						}
				
				}
		}

}
