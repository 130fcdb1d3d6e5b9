/*
 * Menu handlers for net practice. Each bowler button writes a bowler key and a display label into
 * GameConstants, marks net practice, and asks the menu script to load the match screen.
 * Pause-screen buttons record their name in a static string and reload the menu scene. Static
 * fields persist across a Unity scene load, so the choice is still there after the reload. A
 * second handler updates rematch and feedback flags.
 */
using UnityEngine;

public class NetPracticeBowlerSelection : MonoBehaviour {
	public MenuVisibilityScript menuvisibilityscript;
	/// <summary>
	/// Holds the last pause button pressed: Home, Change, Tournament, Restart or Challenge. It
	/// stays null until one is pressed.
	/// </summary>
	public static string NetPauseBtnPressed;
	public static NetPracticeBowlerSelection _inst;
	/// <summary>
	/// Keeps the first instance as _inst; later instances don't replace it.
	/// </summary>
	void Awake(){
		if (_inst == null) {
			_inst = this;		
		}	
	}
	/// <summary>
	/// The five bowler methods differ only in the two strings. CurrentBowler takes a short key and
	/// bowlerType takes the label shown to the player.
	/// </summary>
	public void Swing(){
		GameConstants.CurrentBowler = "Swing";
		GameConstants.bowlerType = "Swing Bowler"; 
		GameConstants.isNetPractice = true;
		menuvisibilityscript.LoadMatchScreen();
	}
	public void FastPaced(){
		GameConstants.CurrentBowler = "Fast";
		GameConstants.bowlerType = "Fast Bowler"; 
		GameConstants.isNetPractice = true;
		menuvisibilityscript.LoadMatchScreen();
	}
	public void MediumPaced(){
		GameConstants.CurrentBowler = "Medium";
		GameConstants.bowlerType = "Medium Pacer"; 
		GameConstants.isNetPractice = true;
		menuvisibilityscript.LoadMatchScreen();
	}
	public void OffSpinner(){
		GameConstants.CurrentBowler = "OffSpin";
		GameConstants.bowlerType = "Off Spinner"; 
		GameConstants.isNetPractice = true;
		menuvisibilityscript.LoadMatchScreen();
	}
	public void LegSpinner(){
		GameConstants.CurrentBowler = "LegSpin";
		GameConstants.bowlerType = "Leg Spinner"; 
		GameConstants.isNetPractice = true;
		menuvisibilityscript.LoadMatchScreen();
	}
	/// <summary>
	/// A name not listed falls through the switch and does nothing. Every listed name reloads
	/// MenuScene.
	/// </summary>
	public void PauseScreenBtns(string btnName){
		switch (btnName) {
		case "Home":
			NetPauseBtnPressed = "Home";
			Application.LoadLevel ("MenuScene");
			break;
		case "Change":
			NetPauseBtnPressed = "Change";
			Application.LoadLevel ("MenuScene");
			break;
		case "Tournament":
			NetPauseBtnPressed = "Tournament";
			Application.LoadLevel ("MenuScene");
			break;
		case "Restart":
			if (GameConstants.isChallengeMode) {
				string challengeName = GameConstants.challengeName(ChallengeScript.currentChallenge);
			}
			// Only Restart clears isGamePaused before the reload, so the pause flag is not carried
			// into the next scene.
			GameConstants.isGamePaused = false;
			NetPauseBtnPressed = "Restart";
			Application.LoadLevel ("MenuScene");
			break;
		case "Challenge":
			NetPauseBtnPressed = "Challenge";
			Application.LoadLevel ("MenuScene");
			break;
		
		}
		
	}
	/// <summary>
	/// Only three cases change state. Rematch clears premier_lose_text_show and logs a replay
	/// event. Feedback and Later set isFeedbackOn to true and false respectively.
	/// </summary>
	public void TryAgainForFlurry(string type)
	{
		switch (type) 
		{
		case "Practice":
			break;
		case "ChallengeLose":
			string challengeName = GameConstants.challengeName(ChallengeScript.currentChallenge);
			break;
		case "ChallengeWin":
			break;
		case "ChallengeBtn":
			
			break;
		case "NetPracticeBtn":
			break;
		case "ChangeBowler":
			
			break;
		case "Rematch":
			MatchManager.premier_lose_text_show = false;
			FlurryHelper.LogEvent("ES - Replay");
			break;
		case "Feedback":
			GameConstants.isFeedbackOn = true;
			break;
		case "Later":
			GameConstants.isFeedbackOn = false;
			break;
		case "Profile":
			break;
		case "Trophies":
			
			break;
		case "Edit":
			
			break;
		case "Bookie":
							break;
		case "challenges":
			
			break;
		default:
			break;
		}
		string tourney;	
		if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament1")
		{
			tourney = PlayerPrefs.GetString("Tournament in Progress");
					}
						else if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament2")
						{
							tourney = PlayerPrefs.GetString("Tournament in Progress");
						}
					else if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament3")
						{
								tourney = PlayerPrefs.GetString("Tournament in Progress");
						}
					else if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament4")
						{
								tourney = PlayerPrefs.GetString("Tournament in Progress");
						}
		
	}

}
