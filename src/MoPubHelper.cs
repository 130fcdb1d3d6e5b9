/// <summary>
/// Thin static wrapper over the MoPub ad plugin. Banners are created at top centre and toggled with
/// a visibility flag. An interstitial request removes and then re-adds the caller's loaded
/// callback, so that delegate stays subscribed once however often it is requested. Showing an
/// interstitial picks the unit by whether the device is an Android phone.
/// </summary>
public class MoPubHelper
{
	public static void CreateBanner (string mopubID){
		MoPubAndroid.createBanner(mopubID, MoPubAdPosition.TopCenter);
	}
	
	public static void HideBanner(){
		MoPubAndroid.showBanner (false);
	}
	
	public static void ShowBanner(){
		MoPubAndroid.showBanner (true);
	}

	public static void RequestInterstitial (string adUnitId, System.Action oninterstitialloaded)
	{
		MoPubManager.onInterstitialLoadedEvent -= oninterstitialloaded;
		MoPubManager.onInterstitialLoadedEvent += oninterstitialloaded;
		MoPubAndroid.requestInterstitialAd (adUnitId, string.Empty);
	}

	public static void ShowInterstitial (string adUnitId = "")
	{
		MoPub.showInterstitialAd (DeviceCheckScript.isAndroidPhone() ? GameConstants.PhoneInterstitialID : GameConstants.TabInterstitialID); 
	}

	public static void interstitialDidDismiss ()
	{
	}
}
