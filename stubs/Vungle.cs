// Stand-in for the Vungle SDK, an ad service: no network; it says on the console that it started.
using System;

public static class Vungle {
	public static void init(string androidAppId, string iosAppId) => Console.WriteLine("Vungle: started " + androidAppId);
}
