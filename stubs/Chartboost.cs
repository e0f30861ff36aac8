// Stand-in for the Chartboost ad SDK, an ad service: showInterstitial prints the interstitial and its location.
using System;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation HomeScreen = new CBLocation("Home Screen");
		readonly string name;

		CBLocation(string name) => this.name = name;

		public override string ToString() => name;
	}

	public class Chartboost
	{
		public static void showInterstitial(CBLocation location) => Console.WriteLine("Chartboost interstitial at " + location);
	}
}
