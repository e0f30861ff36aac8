// Stand-in for the StartApp ad SDK's StartAppWrapper, an ad service: loadAd readies an exit ad, and onBackPressed
// shows it (prints) and answers true while one is ready, else false.
using System;

namespace StartApp
{
	public class StartAppWrapper
	{
		static bool adReady;

		public static void loadAd() => adReady = true;

		public static bool onBackPressed(string gameObjectName)
		{
			if (!adReady)
				return false;
			adReady = false;
			Console.WriteLine("StartApp exit ad shown for " + gameObjectName);
			return true;
		}
	}
}
