using UnityEngine;

/// <summary>
/// Placing this in a scene asks InterstAdmob to show an AdMob interstitial; NoAds is not checked
/// here.
/// </summary>
public class ShowAds : MonoBehaviour {

	// Use this for initialization
	void Start () {
		AppController.InterstitialShow = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
