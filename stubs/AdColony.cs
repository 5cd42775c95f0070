// Stand-in for the AdColony SDK, an ad service: no network; a configured zone always has a video.
using System;

public enum ADCVideoZoneType { }

public static class AdColony {
	static string[] zones = { };

	public static void Configure(string version, string appId, params string[] zoneIds) {
		Console.WriteLine("AdColony: configured " + appId + " " + version);
		zones = zoneIds;
	}

	public static bool IsVideoAvailable(string zoneId) => Array.IndexOf(zones, zoneId) >= 0;

	public static void ShowVideoAd(string zoneId) => Console.WriteLine("AdColony: video played in " + zoneId);
}
