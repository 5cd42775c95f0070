/*
 * Starts the StartApp, Vungle and AdColony SDKs, locks landscape left and survives scene loads. It
 * then runs AdMob interstitials on a five-second timer. When the timer expires it sets
 * InterstitialCall, which the next Update turns into a new request. A show requested through
 * InterstitialShow, for example by ShowAds.Start, waits until the ad has loaded and then restarts
 * the timer. The next ad is therefore requested five seconds after each show.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class InterstAdmob : MonoBehaviour {
	
	/// <summary>
	/// Static so the no-ads purchase handler in InAppEvents can destroy the current ad.
	/// </summary>
	public static InterstitialAd interstitial;
	float CurTime = 0;
	float TimeToShowAdd = 5.0f;
	/// <summary>
	/// True while the timer runs. It starts true, so the first request goes out about five seconds
	/// after Start, and until then interstitial is null and no show happens.
	/// </summary>
	bool AdmobTime = true;
	
	// Use this for initialization
	void Awake(){

	}
	void Start () {
		StartApp.StartAppWrapper.init();
		Vungle.init ("YOUR_VUNGLE_APP_ID","vungleTest");
		AdColony.Configure("3.0.2", "YOUR_ADCOLONY_APP_ID", "YOUR_ADCOLONY_ZONE_ID");
		
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		DontDestroyOnLoad (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		if(AppController.InterstitialCall){
			// Each request destroys the last InterstitialAd and builds a new one in the static reference.
			RequestInterstitial();
			AppController.InterstitialCall = false;
		}
		// InterstitialShow stays set until an ad has loaded, so a show asked for too early goes
		// out on a later frame.
		if(AppController.InterstitialShow && interstitial != null){
			Debug.Log(interstitial.IsLoaded());
			if(interstitial.IsLoaded()){
				ShowInterstitial();
				AdmobTime = true;
				AppController.InterstitialShow = false;
			}
		}
		if(AdmobTime){
			// Example: at 60 frames a second each frame adds about 0.0167, so CurTime passes 5.0
			// after about 300 frames. The request itself comes one frame later, because the
			// InterstitialCall check runs first.
			if(CurTime > TimeToShowAdd){
				AdmobTime = false;
				AppController.InterstitialCall = true;
				CurTime = 0;
			}
			else{
				CurTime += 1.0f *Time.deltaTime;
			}
		}
	}
	
	void RequestInterstitial()
	{
		string AdUnitID = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
		if (interstitial != null) {
			interstitial.Destroy();
		}
		interstitial = new InterstitialAd(AdUnitID);
		
		// Register for ad events.
		interstitial.AdLoaded += HandleInterstitialLoaded;
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.AdOpened += HandleInterstitialOpened;
		interstitial.AdClosing += HandleInterstitialClosing;
		interstitial.AdClosed += HandleInterstitialClosed;
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		
		// Load an interstitial ad.
		interstitial.LoadAd(createAdRequest());
	}
	// Returns an ad request with custom ad targeting.
	private AdRequest createAdRequest()
	{
		// The builder gets no options, so the request carries no targeting.
		return new AdRequest.Builder().Build();
	}
	void ShowInterstitial(){
		if(interstitial.IsLoaded()){
				interstitial.Show();
			}
			else{
				print ("Interstitial is not ready yet.");
			}
	}
	#region Events
	
	public void HandleInterstitialLoaded(object sender, System.EventArgs args)
	{
		print("HandleInterstitialLoaded event received.");
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
		// Restarts the timer so a new ad is requested after a failed load.
		AdmobTime = true;
	}
	
	public void HandleInterstitialOpened(object sender, System.EventArgs args)
	{
		print("HandleInterstitialOpened event received");
	}
	
	void HandleInterstitialClosing(object sender, System.EventArgs args)
	{
		print("HandleInterstitialClosing event received");
	}
	
	public void HandleInterstitialClosed(object sender, System.EventArgs args)
	{
		print("HandleInterstitialClosed event received");
	}

	public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
	}
	
	#endregion
}
