using UnityEngine;

/// <summary>
/// Placing this in a scene asks CBCache to show a Chartboost interstitial on scene start.
/// </summary>
public class CBInterstitial : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// With NoAds set the flag is never raised, so no ad is asked for.
		if(!AppController.NoAds){
			AppController.ShowCB = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
