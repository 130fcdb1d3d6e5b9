// Stand-ins for the ad, analytics, notification and sign-in SDKs: nothing is shown or sent; each
// call is logged and recorded, and answers come on a later frame as they would from Java.
// Banners are only recorded, an interstitial request never loads, no rewarded video is ready.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class FlurryHelper
{
	public static void StartSession(string apiKey) => Debug.Log("Flurry session " + apiKey);
	public static void LogEvent(string eventName, params string[] parameters)
	{
		Debug.Log("Flurry " + eventName + (parameters.Length > 0 ? " [" + string.Join(", ", parameters) + "]" : ""));
	}
}

public static class UnityAdsHelper
{
	public static bool adIsCompleted;
	public static bool IsReady() => false;
	public static void ShowAd(string zone, Action handleFinished) => Debug.Log("UnityAds ShowAd " + zone);
	public static void _handleFinished() => adIsCompleted = true;
}

public enum MoPubAdPosition { TopCenter }

public static class MoPubManager
{
	public static event Action onInterstitialLoadedEvent;
}

public static class MoPubAndroid
{
	public static bool bannerShown;
	public static readonly List<string> requests = new List<string>();
	public static void createBanner(string adUnitId, MoPubAdPosition position) { bannerShown = true; Debug.Log("MoPub banner " + adUnitId + " " + position); }
	public static void showBanner(bool shouldShow) => bannerShown = shouldShow;
	public static void requestInterstitialAd(string adUnitId, string keywords) { requests.Add(adUnitId); Debug.Log("MoPub interstitial requested " + adUnitId); }
}

public static class MoPub
{
	public static readonly List<string> interstitialsShown = new List<string>();
	public static void showBanner(bool shouldShow) => MoPubAndroid.showBanner(shouldShow);
	public static void showInterstitialAd(string adUnitId) { interstitialsShown.Add(adUnitId); Debug.Log("MoPub interstitial shown " + adUnitId); }
}

namespace GooglePlayGames
{
	public static class PlayGamesPlatform
	{
		public static bool DebugLogEnabled;
		/// <summary>
		/// This returns nothing, while Google Play Games' Activate returns the platform instance
		/// and makes it Social.Active.
		/// </summary>
		public static void Activate() => Debug.Log("PlayGamesPlatform activated");
	}
}

namespace DG.Tweening
{
	public class Tweener { }
	public static class ShortcutExtensions
	{
		/// <summary>Sets the end scale at once.</summary>
		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
		{
			// DOTween changes the scale over the duration instead; here it jumps, and the returned
			// Tweener does nothing.
			target.localScale = endValue;
			return new Tweener();
		}
	}
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj) => Debug.Log(obj is System.Collections.IEnumerable e && !(obj is string) ? "[" + string.Join(", ", e.Cast()) + "]" : obj?.ToString());
		static IEnumerable<object> Cast(this System.Collections.IEnumerable e) { foreach (var o in e) yield return o; }
	}

	public static class EtceteraAndroid
	{
		public static readonly List<int> notifications = new List<int>();
		static int lastId;
		public static void showAlert(string title, string message, string positiveButton) => Debug.Log("Alert: " + title + ": " + message);
		public static void showToast(string text, bool useShortDuration) => Debug.Log("Toast: " + text);
		public static int scheduleNotification(long secondsFromNow, string title, string subtitle, string tickerText, string extraData, string smallIcon, string largeIcon, int requestCode)
		{
			Debug.Log("Notification in " + secondsFromNow + "s: " + subtitle);
			notifications.Add(++lastId);
			return lastId;
		}
		public static void cancelNotification(int notificationId) => notifications.Remove(notificationId);
	}
}
