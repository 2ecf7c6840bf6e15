// Stand-in for the Unity Ads SDK: this machine is no phone, so ads are not supported and never ready.
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;
		public static bool isSupported => false;

		public static void Initialize(string appId) => initialized = true;

		public static bool IsReady() => initialized;

		/// <summary>
		/// Only logs here; the Unity Ads SDK plays an ad.
		/// </summary>
		public static void Show() => Debug.Log("unity ad shown");
	}
}
