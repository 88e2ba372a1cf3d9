/*
 * Each time this object is enabled, it hides a description object, tweens it back to its saved
 * scale by 1.5 seconds, and deactivates itself after three.
 */
using UnityEngine;

public class TiltTuto : MonoBehaviour {
	public GameObject description;
	public Vector3 originalScale;
	// Use this for initialization
	void OnEnable () {
		transform.localScale=new Vector3(1,1,1);
		originalScale=description.transform.localScale;
		description.transform.localScale=Vector3.zero;
		Invoke("PasifYap",3f);
		iTween.ScaleTo(description,iTween.Hash("scale",originalScale,"time",0.5f,"easetype",iTween.EaseType.easeOutQuad,"delay",1f));
	}
	
	private void PasifYap(){
		gameObject.SetActive(false);
	}
}
