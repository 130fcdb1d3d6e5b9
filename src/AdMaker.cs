using UnityEngine;

/// <summary>
/// Schedules the ads over MoPubHelper: the banner, the exit banner, and one interstitial each time
/// a counter of events reaches its frequency from GameConstants.
/// </summary>
public class AdMaker {

	public static bool bCallExitBanner;
	public static bool bExitBannerCallLock;
	public static int interstitialCounter;
	public static int interstitialCounter_tournament;
	public static int interstitialCounter_superover;

	static string InterstitialID () {
		return DeviceCheckScript.isAndroidPhone() ? GameConstants.PhoneInterstitialID : GameConstants.TabInterstitialID;
	}

	public static void CreateBanner () {
		MoPubHelper.CreateBanner(DeviceCheckScript.isAndroidPhone() ? GameConstants.PhoneBannerID : GameConstants.TabBannerID);
	}

	/// <summary>
	/// Asks once for the exit ad; bCallExitBanner tells that it has loaded.
	/// </summary>
	public static void CreateExitBanner () {
		if (bExitBannerCallLock)
			return;
		bExitBannerCallLock = true;
		MoPubHelper.RequestInterstitial(DeviceCheckScript.isAndroidPhone() ? GameConstants.MOPUB_ANDROID_PHONE_EXIT_ID : GameConstants.MOPUB_ANDROID_TAB_EXIT_ID, ExitBannerLoaded);
	}

	static void ExitBannerLoaded () {
		bCallExitBanner = true;
	}

	public static void InterstitialEventOccured () {
		interstitialCounter++;
		if (GameConstants.InterstitFreq > 0 && interstitialCounter >= GameConstants.InterstitFreq) {
			interstitialCounter = 0;
			MoPubHelper.ShowInterstitial();
		}
	}

	public static void InterstitialEventOccured_tournament () {
		interstitialCounter_tournament++;
		if (GameConstants.InterstitFreq_Tour > 0 && interstitialCounter_tournament >= GameConstants.InterstitFreq_Tour) {
			interstitialCounter_tournament = 0;
			MoPubHelper.ShowInterstitial();
		}
	}

	public static void InterstitialEventOccured_superover () {
		interstitialCounter_superover++;
		if (GameConstants.InterstitFreq_superover > 0 && interstitialCounter_superover >= GameConstants.InterstitFreq_superover) {
			interstitialCounter_superover = 0;
			MoPubHelper.ShowInterstitial();
		}
	}

	/// <summary>
	/// The _caller forms ask for the interstitial one event early, so it is loaded when shown.
	/// </summary>
	public static void InterstitialEventOccured_caller () {
		MoPubHelper.RequestInterstitial(InterstitialID(), MoPubHelper.interstitialDidDismiss);
	}

	public static void InterstitialEventOccured_tournament_caller () {
		MoPubHelper.RequestInterstitial(InterstitialID(), MoPubHelper.interstitialDidDismiss);
	}

	public static void InterstitialEventOccured_superover_caller () {
		MoPubHelper.RequestInterstitial(InterstitialID(), MoPubHelper.interstitialDidDismiss);
	}
}
