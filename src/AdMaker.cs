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

	/// <summary>
	/// Counts one event; at the frequency the interstitial shows and the count starts again.
	/// </summary>
	static int EventOccured (int counter, int frequency) {
		counter++;
		if (frequency > 0 && counter >= frequency) {
			MoPubHelper.ShowInterstitial();
			return 0;
		}
		return counter;
	}

	public static void InterstitialEventOccured () {
		interstitialCounter = EventOccured(interstitialCounter, GameConstants.InterstitFreq);
	}

	public static void InterstitialEventOccured_tournament () {
		interstitialCounter_tournament = EventOccured(interstitialCounter_tournament, GameConstants.InterstitFreq_Tour);
	}

	public static void InterstitialEventOccured_superover () {
		interstitialCounter_superover = EventOccured(interstitialCounter_superover, GameConstants.InterstitFreq_superover);
	}

	/// <summary>
	/// The _caller forms ask for the interstitial one event early, so it is loaded when shown.
	/// </summary>
	public static void InterstitialEventOccured_caller () {
		MoPubHelper.RequestInterstitial(InterstitialID(), MoPubHelper.interstitialDidDismiss);
	}

	public static void InterstitialEventOccured_tournament_caller () {
		InterstitialEventOccured_caller();
	}

	public static void InterstitialEventOccured_superover_caller () {
		InterstitialEventOccured_caller();
	}
}
