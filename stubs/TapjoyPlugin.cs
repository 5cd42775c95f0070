// Stand-in for the Tapjoy plug-in, an ad service: no network; a connect succeeds when it is given an
// app id and a secret key, and each call says on the console what it did.
using System;

public static class TapjoyPlugin {
	public static Action connectCallSucceeded, connectCallFailed;

	public static void EnableLogging(bool enable) => Console.WriteLine("Tapjoy: logging " + enable);

	public static void RequestTapjoyConnect(string appID, string secretKey) {
		bool given = !string.IsNullOrEmpty(appID) && !string.IsNullOrEmpty(secretKey);
		Console.WriteLine("Tapjoy: connect " + (given ? "succeeded" : "failed"));
		(given ? connectCallSucceeded : connectCallFailed)?.Invoke();
	}

	public static void GetTapPoints() => Console.WriteLine("Tapjoy: tap points asked for");

	public static void GetDisplayAd() => Console.WriteLine("Tapjoy: display ad asked for");
}
