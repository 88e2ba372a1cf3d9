// Stand-in for the Android Native plug-in's AdMob controller. Ads are not rebuilt: it prints that
// an interstitial would show.
using UnityEngine;

public class AndroidAdMobController : MonoBehaviour
{
	public void StartInterstitialAd()
	{
		Debug.Log("AdMob: an interstitial would show");
	}
}
