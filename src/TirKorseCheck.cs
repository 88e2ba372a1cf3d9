/*
 * Trigger check that, when enough crates sit inside this collider and no magnet-tagged
 * AttachOnCollision_QR2 exists or its BaglantiVarmi is false, sets kargoReady two seconds later. A
 * static flag, reset in Awake, limits this to one scheduling.
 */
using UnityEngine;

public class TirKorseCheck : MonoBehaviour {
public static bool tirKorseKontrol=true;
AttachOnCollision_QR2 _attachoncollision;
 
 void Awake(){
 	tirKorseKontrol=true;
 }
 
 void Start () {
 	if(GameObject.FindWithTag("magnet")!=null)
	_attachoncollision=GameObject.FindWithTag("magnet").GetComponent<AttachOnCollision_QR2>();
 }
 
 void OnTriggerStay(Collider other){
 	if(_attachoncollision==null || !_attachoncollision.BaglantiVarmi){
		if(other.tag=="crate" && CheckCrateNumber() && tirKorseKontrol ){
			tirKorseKontrol=false;
			Invoke("KargoHazir",2f);
		}
	}
 }
 
 void KargoHazir(){
	LevelLogic.instance.kargoReady=true;
 }
 
 bool CheckCrateNumber(){
 	int count=0;
	Bounds localBounds = collider.bounds;	
    foreach (GameObject crate in GameObject.FindGameObjectsWithTag("crate")) {
    	// The count stops at KargoSayisi, so with 3 required and 5 inside it reads 3.
    	if(localBounds.Contains(crate.transform.position) && count<LevelLogic.instance.KargoSayisi){
			count++;
		}
	}
 
 	if(count>= LevelLogic.instance.KargoSayisi)
	return true;
	else
	return false;
 }
}
