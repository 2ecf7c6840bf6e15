// Stand-in for the Chartboost SDK: no network; it records the cached interstitial and prints a line when shown.
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		public static CBLocation cachedInterstitial;

		public static void cacheInterstitial(CBLocation location) => cachedInterstitial = location;

		public static void showInterstitial(CBLocation location) => Debug.Log("chartboost interstitial shown");
	}
}
