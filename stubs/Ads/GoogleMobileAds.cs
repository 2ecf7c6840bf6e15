// Stand-in for the Google Mobile Ads (AdMob) SDK: no network; banners and interstitials record what they were
// asked and print a line when shown or hidden.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public bool childDirected;

		public class Builder
		{
			bool childDirected;

			public Builder TagForChildDirectedTreatment(bool tag)
			{
				childDirected = tag;
				return this;
			}

			public AdRequest Build() => new AdRequest { childDirected = childDirected };
		}
	}

	public class BannerView
	{
		public readonly AdPosition position;
		public bool loaded, shown;

		public BannerView(string adUnitId, AdSize size, AdPosition position) => this.position = position;

		public void LoadAd(AdRequest request) => loaded = true;

		public void Show()
		{
			shown = true;
			Debug.Log("banner shown at " + position);
		}

		public void Hide()
		{
			shown = false;
			Debug.Log("banner hidden");
		}
	}

	public class InterstitialAd
	{
		public bool loaded;
		public int shows;

		public InterstitialAd(string adUnitId) { }

		public void LoadAd(AdRequest request) => loaded = true;

		public void Show()
		{
			if (!loaded)
				return;
			loaded = false;
			shows++;
			Debug.Log("interstitial shown");
		}
	}
}
