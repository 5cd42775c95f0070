// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api), an ad service: no network; a load
// succeeds at once, and each call says on the console what it did.
using System;

namespace GoogleMobileAds.Api {

	public enum AdSize { SmartBanner }

	public enum AdPosition { Bottom }

	public class AdRequest {
		public class Builder {
			public Builder AddTestDevice(string deviceId) => this;
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs {
		public string Message;
	}

	/// <summary>
	/// What a banner and an interstitial share: an ad unit that loads, shows and is destroyed.
	/// </summary>
	public abstract class Ad {
		readonly string adUnitId;
		protected bool loaded;
		public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		protected Ad(string adUnitId) {
			this.adUnitId = adUnitId;
		}

		void Say(string what) => Console.WriteLine("AdMob: " + GetType().Name + " " + adUnitId + " " + what);

		public void LoadAd(AdRequest request) {
			Say("loaded");
			loaded = true;
			AdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public void Show() {
			Say("shown");
			loaded = false;
		}

		public void Destroy() {
			Say("destroyed");
			loaded = false;
		}
	}

	public class BannerView : Ad {
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base(adUnitId) { }
	}

	public class InterstitialAd : Ad {
		public InterstitialAd(string adUnitId) : base(adUnitId) { }
		public bool IsLoaded() => loaded;
	}
}
