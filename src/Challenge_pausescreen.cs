/*
 * Pause screen buttons: each reloads MenuScene, and the challenge button also logs an event, sets
 * back_from_challenge and notifies AdMaker.
 */
using UnityEngine;
using DG.Tweening;

public class Challenge_pausescreen : MonoBehaviour {
	public static bool back_from_challenge = false;
	public void Home()
	{
		Application.LoadLevel("MenuScene");
	}
	
	public void Challenge()
	{
		FlurryHelper.LogEvent("PS - Chapter Selection");
		Application.LoadLevel ("MenuScene");
		back_from_challenge = true;
		AdMaker.InterstitialEventOccured ();
	}
}
