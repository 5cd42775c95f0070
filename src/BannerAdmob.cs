/*
 * Requests one bottom smart banner through Google Mobile Ads and shows it, with each step gated by
 * AppController flags. Awake creates the banner and loads it into a static field while adMobCall
 * is set, then clears the flag. Start shows that same static banner while adMobShow is set, then
 * clears that flag. NoAds blocks both steps.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;


public class BannerAdmob : MonoBehaviour {

	/// <summary>
	/// Static, so the banner created by one instance stays reachable from later instances, which
	/// only call Show.
	/// </summary>
	public static BannerView bannerView;

	void Awake () {

		if (!AppController.NoAds && AppController.adMobCall) {
			RequestBanner();
			AppController.adMobCall =false;	
		}
	}
	void Start()
	{
		if (!AppController.NoAds && AppController.adMobShow) {
			bannerView.Show ();
			AppController.adMobShow=false;
		}

	}
	private void RequestBanner()
	{
		string adUnitId ="YOUR_ADMOB_BANNER_AD_UNIT_ID";
		bannerView = new BannerView(adUnitId, AdSize.SmartBanner,AdPosition.Bottom);
		// The handlers are attached before LoadAd so that load success or failure events are
		// caught; every handler only logs.
		bannerView.AdLoaded += this.HandleAdLoaded;
		bannerView.AdFailedToLoad += this.HandleAdFailedToLoad;
		bannerView.AdOpened += this.HandleAdOpened;
		bannerView.AdClosing += this.HandleAdClosing;
		bannerView.AdClosed += this.HandleAdClosed;
		bannerView.AdLeftApplication += this.HandleAdLeftApplication;
		// Load a banner ad.
		bannerView.LoadAd(this.createAdRequest());
	}
	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder()
			.AddTestDevice("YOUR_TEST_DEVICE_ID")  
				.Build();
	}
	public void HandleAdLoaded(object sender, System.EventArgs args)
	{
		print("HandleAdLoaded event received.");
	}
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}
	public void HandleAdOpened(object sender, System.EventArgs args)
	{
		print("HandleAdOpened event received");
	}
	void HandleAdClosing(object sender, System.EventArgs args)
	{
		print("HandleAdClosing event received");
	}
	public void HandleAdClosed(object sender, System.EventArgs args)
	{
		print("HandleAdClosed event received");
	}
	public void HandleAdLeftApplication(object sender, System.EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}


}
