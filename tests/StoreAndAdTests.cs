using System.Collections.Generic;
using System.Linq;
using ChartboostSDK;
using Soomla;
using Soomla.Store;
using UnityEngine;
using Xunit;
using static Levels;

/// <summary>
/// The shop's pop-ups and purchases, and the ad and analytics plug-ins, as the game starts them.
/// </summary>
public class StoreAndAdTests : GameTest {

	[Fact]
	public void ShopPopUpsOpenAndClose() {
		// Opening ShopPop hides Play and Shop; Close restores them and clears PopActive, and
		// BuyBtn does the same through ShowPop and Close.
		Open(1);
		var shop = Get("Shop").GetComponent<OpenPop>();
		Tap(Get("Shop"));
		Assert.True(Get("ShopPop").activeSelf);
		Assert.False(Get("Play").activeSelf || Get("Shop").activeSelf);
		AppController.PopActive = true;
		shop.Close();
		Assert.False(Get("ShopPop").activeSelf || AppController.PopActive);
		Assert.True(Get("Play").activeSelf && Get("Shop").activeSelf);
		var buttons = Get("BuyButtons").GetComponent<BuyBtn>();
		buttons.ShowPop(Get("ShopPop"));
		Assert.True(Get("ShopPop").activeSelf);
		AppController.PopActive = true;
		buttons.Close(Get("ShopPop"));
		Assert.False(Get("ShopPop").activeSelf || AppController.PopActive);
	}

	[Fact]
	public void APaidCoinPackAddsItsCoinsAndAnUnpaidOneNone() {
		Open(1);
		var shop = Get("Shop").GetComponent<OpenPop>();
		var buttons = Get("BuyButtons").GetComponent<BuyBtn>();
		var pop = Get("ShopPop");
		// Unpaid, these add nothing. Once paid, the four packs add 2000 + 5000 + 8000 + 15000 =
		// 30000 through OpenPop and the same again through BuyBtn, and the pop-up ends closed.
		shop.Coins2000(pop);
		buttons.Coins15000(pop);
		Assert.Equal(0, AppController.Coins);
		StoreInventory.paid = true;
		shop.Coins2000(pop);
		shop.Coins5000(pop);
		shop.Coins8000(pop);
		shop.Coins15000(pop);
		Assert.Equal(30000, AppController.Coins);
		buttons.Coins2000(pop);
		buttons.Coins5000(pop);
		buttons.Coins8000(pop);
		buttons.Coins15000(pop);
		Assert.Equal(60000, AppController.Coins);
		Assert.False(pop.activeSelf);
	}

	[Fact]
	public void NoAdsRemovesTheAdsOnceItIsPaid() {
		Open(1);
		// This runs past the five seconds after which the interstitial is requested, so no-ads has
		// one to destroy.
		Run(5.5f);
		// Unpaid, the no-ads button stores nothing and leaves the offer shown.
		Get("BuyButtons").GetComponent<BuyBtn>().NoAdsBtn(Get("ShopPop"));
		Run(Step);
		Assert.Null(KeyValueStorage.GetValue("MyIceCreamShop"));
		Assert.False(AppController.NoAds || Get("ThanksAnim").activeSelf);
		Assert.True(Get("NoAdsOffer").activeSelf);
		StoreInventory.paid = true;
		// Paid, the banner and interstitial are each destroyed once and "True" is stored under
		// MyIceCreamShop; NoAds and the thanks animation follow one Step later.
		Get("Shop").GetComponent<OpenPop>().NoAdsBtn();
		Assert.Equal(1, Said("BannerView YOUR_ADMOB_BANNER_AD_UNIT_ID destroyed"));
		Assert.Equal(1, Said("InterstitialAd YOUR_ADMOB_INTERSTITIAL_UNIT_ID destroyed"));
		Assert.Equal("True", KeyValueStorage.GetValue("MyIceCreamShop"));
		Run(Step);
		Assert.True(Get("ThanksAnim").activeSelf && AppController.NoAds);
		Assert.False(AppController.PurchaseDone || Get("NoAdsOffer").activeSelf);
	}

	[Fact]
	public void TheStoreStartsWithTheCatalogueAndInAppEventsListens() {
		Open(1);
		// The catalogue holds five goods, every public static field of StoreEvents is set, and an
		// unknown item id throws KeyNotFoundException.
		Assert.Equal(1, Said("Soomla: store started with 5 goods"));
		Assert.All(typeof(StoreEvents).GetFields(), f => Assert.NotNull(f.GetValue(null)));
		Assert.Throws<KeyNotFoundException>(() => StoreInventory.BuyItem("my_shop2_no_ads"));
	}

	[Fact]
	public void TheBannerIsMadeAndShownOnceARun() {
		Open(1);
		// Loading scene 0 after the menu still loads and shows the banner only once.
		Load(0);
		Assert.Equal(1, Said("BannerView YOUR_ADMOB_BANNER_AD_UNIT_ID loaded"));
		Assert.Equal(1, Said("BannerView YOUR_ADMOB_BANNER_AD_UNIT_ID shown"));
	}

	[Fact]
	public void NoAdsKeepsTheBannerChartboostAndTheVideoFromBeingAskedFor() {
		// With NoAds set before the scenes open, no banner, Chartboost or video line is written at
		// all.
		AppController.NoAds = true;
		Open(7);
		Load(2);
		Assert.DoesNotContain("BannerView", Log);
		Assert.DoesNotContain("Chartboost", Log);
		Assert.DoesNotContain("video", Log);
	}

	[Fact]
	public void TheInterstitialIsRequestedAfterFiveSecondsAndShownWhenAsked() {
		Open(3);
		// Scene 3 sets landscape-left and starts StartApp, Vungle and AdColony. The interstitial
		// shows between 4.8 and 5.2 s, and InterstitialShow is cleared afterwards.
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		Assert.Contains("StartApp: started", Log);
		Assert.Contains("Vungle: started", Log);
		Assert.Contains("AdColony: configured YOUR_ADCOLONY_APP_ID 3.0.2", Log);
		Run(4.8f);
		Assert.DoesNotContain("InterstitialAd", Log);
		Run(0.4f);
		Assert.Equal(1, Said("InterstitialAd YOUR_ADMOB_INTERSTITIAL_UNIT_ID shown"));
		Assert.False(AppController.InterstitialShow);
	}

	[Fact]
	public void ChartboostShowsTheCachedAdWhenAskedAndCachesAgain() {
		Open(1);
		// Chartboost caches at start, shows in scene 7 and caches again, and a failed load caches
		// once more.
		Assert.Equal(1, Said("Chartboost: interstitial cached"));
		Load(7);
		Assert.Equal(1, Said("Chartboost: interstitial shown"));
		Assert.Equal(2, Said("Chartboost: interstitial cached"));
		Chartboost.didFailToLoadInterstitial(CBLocation.Default, CBImpressionError.NoAdFound);
		Assert.Equal(3, Said("Chartboost: interstitial cached"));
	}

	[Fact]
	public void AVideoPlaysWhenAsked() {
		Open(2);
		// Scene 2 plays one AdColony video and clears ShowVideo.
		Assert.Equal(1, Said("AdColony: video played in YOUR_ADCOLONY_ZONE_ID"));
		Assert.False(AppController.ShowVideo);
	}

	[Fact]
	public void GAScreenLogLogsItsScreenWhenAnalyticsIsThere() {
		Open(1);
		Assert.Equal(1, Said("GoogleAnalytics: screen Menu"));
		// Without the GoogleAnalytics object, the next scene logs no screen.
		Object.Destroy(Get("GoogleAnalytics"));
		Load(3);
		Assert.DoesNotContain("screen Customer", Log);
	}

	[Fact]
	public void TapjoyConnectsWithItsKeysAndFailsWithout() {
		Open(1);
		Assert.Equal(1, Said("C#: HandleTapjoyConnectSuccess"));
		// A Tapjoy object given a different app id fails to connect after one Step.
		new GameObject("Tapjoy").AddComponent<TapjoySample>().AppID = "example-app-id";
		Run(Step);
		Assert.Equal(1, Said("C#: HandleTapjoyConnectFailed"));
	}
}
