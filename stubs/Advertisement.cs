// Stand-in for the ad network (UnityEngine.Advertisements), which can't be had here: an ad is ready
// once the network is initialised, and showing one prints a line to standard error.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;
		static int shown;

		public static void Initialize(string gameId)
		{
			initialized = true;
		}

		public static bool IsReady()
		{
			return initialized;
		}

		public static void Show()
		{
			shown++;
			Console.Error.WriteLine("ads: interstitial shown (" + shown + " so far)");
		}
	}
}
