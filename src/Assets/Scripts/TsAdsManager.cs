/*
 * Sets up and shows ads from Google Mobile Ads, Unity Ads and Chartboost, and opens store pages.
 * Only the first instance to start copies its inspector values into static fields, so the static
 * show and store methods can be called from anywhere without a reference to this component. It
 * then creates and shows the banner, loads the interstitial, initializes Unity Ads and caches a
 * Chartboost interstitial, in that order. Later instances skip all of this.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using ChartboostSDK;

public class TsAdsManager : MonoBehaviour {
	
	[Header ("Google Ad Id's")]
	public string PSBannerID = string.Empty;
	[Space(8)]
	public string PSInterstitialID = string.Empty;
	[Space(8)]
	public string PSUnityID = string.Empty;
	[Space(20)]
	public string GooglePackage = string.Empty;
	[Space(20)]
	public AMPosition BannerPosition;

	[Header ("Apple Ad Id's")]
	[Space(8)]
	public string APBannerID = string.Empty;
	[Space(8)]
	public string APInterstitialID = string.Empty;
	[Space(8)]
	public string APUnityID = string.Empty;
	[Space(8)]
	public string AppleURL = string.Empty;
	[Space(20)]
	public AccountName GameAccount;
	public bool IOSBannerTest;

	/// <summary>
	/// Static copies of inspector values, set in Start. The static methods below read them, so the
	/// first instance's Start must have run before those methods are called.
	/// </summary>
	static string AMBannerLoc = null;
	static string AMInterstitialLoc = null;
	static string AndroidUnityIDLoc = null;
	static string IOSUnityIDLoc = null;
	static string AppleUrlLoc = null;
	static string BannerPosLoc = null;
	static string GooglePackageLoc = null;
	static string AccountNameLoc = null;
	static bool BannerTestLoc = false;

	/// <summary>
	/// Process-wide guard set by the first instance. Reloading a scene that holds this component
	/// therefore creates no second banner and does not initialize the networks again.
	/// </summary>
	public static bool FirstTimeFlag = false;
	public static BannerView banner;
	public static InterstitialAd interstitial;

	void Start () {
		if (!FirstTimeFlag) {
			FirstTimeFlag = true;
			BannerPosLoc = BannerPosition.ToString ();
			AccountNameLoc = GameAccount.ToString ();
			// Android
			AMBannerLoc = PSBannerID;
			AMInterstitialLoc = PSInterstitialID;
			AndroidUnityIDLoc = PSUnityID;
			GooglePackageLoc = GooglePackage;

			InitializeAdmobBanner ();
			InitializeAdmobInterstitial ();
			InitializeUnityAds ();
			InitializeChartboost ();
		}
	}

	static void InitializeAdmobBanner() {
		// Any BannerPosition whose name is not exactly "Top" puts the banner at the bottom.
		if (BannerPosLoc.Equals ("Top")) {
			banner = new BannerView (AMBannerLoc, AdSize.SmartBanner, AdPosition.Top);
		} else {
			banner = new BannerView (AMBannerLoc, AdSize.SmartBanner, AdPosition.Bottom);
		}
		banner.LoadAd (createAdRequest ());
		banner.Show ();
	}

	public static void InitializeAdmobInterstitial() {

		interstitial = new InterstitialAd (AMInterstitialLoc);
		interstitial.LoadAd(createAdRequest());
	}

	/// <summary>
	/// Shows the single interstitial created in InitializeAdmobInterstitial, so that method must
	/// have run first.
	/// </summary>
	public static void ShowAdmobInterstitial() {

		interstitial.Show ();
	}

	/// <summary>
	/// Every request, for both the banner and the interstitial, is tagged for child-directed
	/// treatment.
	/// </summary>
	static AdRequest createAdRequest() {

		return new AdRequest.Builder()
			.TagForChildDirectedTreatment(true)
			.Build();
	}

	public void VisibleAdmob() {
		banner.Show ();
	}

	public void HideAdmob() {
		banner.Hide ();
	}

	// Unity Ads
	public void InitializeUnityAds() {
		if (Advertisement.isSupported) {
			Advertisement.Initialize (AndroidUnityIDLoc);
		}
	}

	/// <summary>
	/// Falls back to the Google interstitial when Unity Ads has no ad ready, so the call still
	/// tries to show an ad.
	/// </summary>
	public static void ShowUnityAd() {
		if(Advertisement.IsReady())
		{
			Advertisement.Show();
		} else {
			ShowAdmobInterstitial ();
		}
	}
	// Chartboost
	void InitializeChartboost() {
		Chartboost.cacheInterstitial (CBLocation.Default);
	}

	public static void ShowChartboost() {

		Chartboost.showInterstitial (CBLocation.Default);
	}

	/// <summary>
	/// Opens the store listing for the stored package name, but does nothing while the GameManager
	/// exit-dialog flag is set.
	/// </summary>
	public static void RateUs() {
		if (!GameManager.Instance.b_ExitDialogEnable) {
			Application.OpenURL ("market://details?id=" + GooglePackageLoc);
		}
	}

	/// <summary>
	/// Picks a store publisher search from the account name chosen in the inspector. An unmatched
	/// name, or an open exit dialog, opens nothing.
	/// </summary>
	public static void LoadMoreFun() {

		if (!GameManager.Instance.b_ExitDialogEnable) {
			if (AccountNameLoc.Equals ("JalvaNex")) {
				Application.OpenURL ("market://search?q=pub:Publisher Alpha");
			} else if (AccountNameLoc.Equals ("DorralorStudio")) {
				Application.OpenURL ("market://search?q=pub:Publisher Beta");
			} else if (AccountNameLoc.Equals ("BrameFen")) {
				Application.OpenURL ("market://search?q=pub:Publisher Gamma");
			} else if (AccountNameLoc.Equals ("TalriZa")) {
				Application.OpenURL ("market://search?q=pub:Publisher Delta");
			} else if (AccountNameLoc.Equals ("BrataLio")) {
				Application.OpenURL ("market://search?q=pub:Publisher Epsilon");
			} else if (AccountNameLoc.Equals ("SelvaLin")) {
				Application.OpenURL ("market://search?q=pub:Publisher Zeta");
			} else if (AccountNameLoc.Equals ("RenbeBex")) {
				Application.OpenURL ("market://search?q=pub:Publisher Eta");
			}
		}
	}
}
