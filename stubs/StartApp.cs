// Stand-in for the StartApp SDK, an ad service: no network; it says on the console that it started.
using System;

namespace StartApp {

	public static class StartAppWrapper {
		public static void init() => Console.WriteLine("StartApp: started");
	}
}
