// Stand-in for the Chartboost SDK (ChartboostSDK), an ad service: no network; a cache succeeds at
// once, and each call says on the console what it did.
using System;

namespace ChartboostSDK {

	public enum CBLocation { Default }

	public enum CBImpressionError { NoAdFound }

	public static class Chartboost {
		public static Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;
		public static Action<CBLocation> didDismissInterstitial, didCloseInterstitial, didClickInterstitial, didCacheInterstitial, didDisplayInterstitial;
		public static Func<CBLocation, bool> shouldDisplayInterstitial;

		public static void cacheInterstitial(CBLocation location) {
			Console.WriteLine("Chartboost: interstitial cached at " + location);
			didCacheInterstitial?.Invoke(location);
		}

		public static void showInterstitial(CBLocation location) {
			if (shouldDisplayInterstitial != null && !shouldDisplayInterstitial(location)) return;
			Console.WriteLine("Chartboost: interstitial shown at " + location);
			didDisplayInterstitial?.Invoke(location);
		}
	}
}
