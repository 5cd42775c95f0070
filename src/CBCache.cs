/*
 * Drives Chartboost interstitials from AppController flags. Each frame it caches an ad when
 * CacheCB is set and shows one when ShowCB is set and an ad is cached, and it does neither while
 * NoAds is true. DontDestroyOnLoad keeps it across scenes, so flags set in any scene, such as by
 * CBInterstitial.Start, are served here. The callbacks close the loop: a cached ad sets AdsCached,
 * and a failed load asks for another cache.
 */
using UnityEngine;
using ChartboostSDK;
public class CBCache : MonoBehaviour {
	
	/// <summary>
	/// Starts true so the first show needs no earlier cache callback.
	/// </summary>
	public static bool AdsCached = true;
	void Start(){
		DontDestroyOnLoad(gameObject);
	}
	void Update () {
		if(!AppController.NoAds){
			if(AppController.CacheCB){
				Chartboost.cacheInterstitial(CBLocation.Default);
				AppController.CacheCB = false;
			}
			// ShowCB stays true while no ad is cached, so the show is retried each frame until
			// didCacheInterstitial sets AdsCached.
			if(AppController.ShowCB && AdsCached){
				Chartboost.showInterstitial (CBLocation.Default);
				AppController.ShowCB = false;
				// Showing uses up the cached ad, so a new cache is requested on the next frame and
				// no show goes out until it is cached.
				AdsCached = false;
				AppController.CacheCB = true;
			}
		}
	}
	
	void OnEnable()
	{
		//Register Delegates
		Chartboost.didFailToLoadInterstitial += didFailToLoadInterstitial;
		Chartboost.didDismissInterstitial += didDismissInterstitial;
		Chartboost.didCloseInterstitial += didCloseInterstitial;
		Chartboost.didClickInterstitial += didClickInterstitial;
		Chartboost.didCacheInterstitial += didCacheInterstitial;
		Chartboost.shouldDisplayInterstitial += shouldDisplayInterstitial;
		Chartboost.didDisplayInterstitial += didDisplayInterstitial;
	}
	
	void OnDisable()
	{
		//Unregister Delegates
		Chartboost.didFailToLoadInterstitial -= didFailToLoadInterstitial;
		Chartboost.didDismissInterstitial -= didDismissInterstitial;
		Chartboost.didCloseInterstitial -= didCloseInterstitial;
		Chartboost.didClickInterstitial -= didClickInterstitial;
		Chartboost.didCacheInterstitial -= didCacheInterstitial;
		Chartboost.shouldDisplayInterstitial -= shouldDisplayInterstitial;
		Chartboost.didDisplayInterstitial -= didDisplayInterstitial;
	}
	
	//These prototypes match their event counterparts above
	void didFailToLoadInterstitial(CBLocation location,  CBImpressionError error)
	{
		Debug.Log(string.Format("didFailToLoadInterstitial: {0} at location {1}", error, location));
		// Without this re-cache, a failed load after a show would leave AdsCached false, and later
		// shows would never go out.
		Chartboost.cacheInterstitial(CBLocation.Default);
	}
	
	void didDismissInterstitial(CBLocation location)
	{
		
	}
	void didCloseInterstitial(CBLocation location)
	{
		
	}
	void didClickInterstitial(CBLocation location)
	{
		
	}
	void didCacheInterstitial(CBLocation location)
	{
		AdsCached = true;
		Debug.Log ("didCacheInterstitial: " + location);
	}
	/// <summary>
	/// Returning true lets every interstitial that is asked for be displayed.
	/// </summary>
	bool shouldDisplayInterstitial(CBLocation location)
	{
		return true;
	}
	void didDisplayInterstitial(CBLocation location)
	{
		Debug.Log ("didDisplayInterstitial: " + location);
	}
}
