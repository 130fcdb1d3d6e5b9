/*
 * Runs the batting side of a match or net-practice session: a three-second countdown, bowler setup
 * for each over, and turning the player's left, right, straight and power-shot taps into batsman
 * animations. Start hides the bowlers, picks the left- or right-handed batsman Animator and starts
 * TimeKeeper, which ends by calling StartBowling. A shot tap acts only while the static
 * isBatsmanReady is true. It looks up animation numbers from a table chosen by the stored bowler
 * type, the ball number and, for some balls, the timing or a random draw. It then plays that shot
 * and clears the ready flag. PowerShot arms or disarms the boosted rows using the stored
 * power-shot count.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MatchScript : MonoBehaviour {

	public GameObject _bowler_RSide_RHand, _bowler_RSide_LHand, _bowler_LSide_RHand, _bowler_LSide_LHand;
	public GameObject _NonStickerLeft, _NonStrickerRight;
	public BowlerScript _bowlerscript;

	public Animator shotAnim;
	public Animator RightHandBatsman, LeftHandBatsman;
	public Image sptPowerShotActive;         
	public Image sptPowerShotActive2;
	/// <summary>
	/// Static, so the armed power shot is visible to other scripts. It selects the power-shot rows
	/// in the Shots_ tables, and Update shows or hides the icon from it.
	/// </summary>
	public static bool  isPowerShot;
	public Text Timer;
	/// <summary>
	/// Shot buttons do nothing unless this is true. Start and PlayShotAnimation clear it, so one
	/// tap plays at most one shot per ready period.
	/// </summary>
	public static bool isBatsmanReady;
	/// <summary>
	/// Animation numbers from the latest shot lookup, kept between deliveries. A table case that
	/// only breaks leaves the previous values in place.
	/// </summary>
	private int leftShot, rightShot;
	private int StraightShot;
	/// <summary>
	/// While false, PowerShot ignores taps. PlayShotAnimation clears it two seconds after a shot,
	/// and in this class only Start sets it back.
	/// </summary>
	public bool ispowerShotActive = true ;

	public GameObject left_board, right_board, center_board; // for net practice

	/// <summary>
	/// Set on the first OnEnable only; later instances leave the first one registered.
	/// </summary>
	public static MatchScript _inst;
	
	void Start () {
		ispowerShotActive = true;
		hideBowlers ();
		StartCoroutine (TimeKeeper (3));

		SelectBatsmanSide ();
		isBatsmanReady = false;

		// The fields start at zero, so these defaults always apply on Start. StraightShot gets no
		// default and stays 0 until a shot lookup runs.
		if(leftShot == 0)
			leftShot = 10;
		if(rightShot == 0)
			rightShot = 3;
           
	}

	void OnEnable () {
		// The net-practice boards are shown or hidden on every enable, following
		// GameConstants.isNetPractice at that moment.
		if(GameConstants.isNetPractice) {
			left_board.SetActive(true);
			right_board.SetActive(true);
			center_board.SetActive(true);
		}
		else {
			left_board.SetActive(false);
			right_board.SetActive(false);
			center_board.SetActive(false);
		}
		if(_inst == null)       
			_inst = this;
	}

	public void hideBowlers(){
		_bowler_RSide_RHand.SetActive (false);
		_bowler_RSide_LHand.SetActive (false);
		_bowler_LSide_LHand.SetActive (false);
		_bowler_LSide_RHand.SetActive (false);
	}

	/// <summary>
	/// A right-handed batsman faces the R-side bowler objects with the left non-striker shown. A
	/// left-hander faces the L-side bowlers with the right non-striker shown. The bowling arm comes
	/// from MatchManager.RightArmBowler.
	/// </summary>
	public void SelectCorrectBowler(){
		hideBowlers ();
		if (MatchManager.RightHanded == true) {
			_NonStickerLeft.SetActive (true);
			_NonStrickerRight.SetActive (false);
			if(MatchManager.RightArmBowler==true)
				_bowler_RSide_RHand.SetActive (true);
			else
				_bowler_RSide_LHand.SetActive (true);
		} else {
			if(MatchManager.RightArmBowler==false)
				_bowler_LSide_LHand.SetActive (true);
			else
				_bowler_LSide_RHand.SetActive (true);
			_NonStickerLeft.SetActive (false);
			_NonStrickerRight.SetActive (true);
		}
	}
          
	/// <summary>
	/// Called by TimeKeeper at the end of the countdown. Every path here activates a right-arm
	/// bowler object and leaves MatchManager.RightArmBowler true, then announces the bowler type
	/// and starts the delivery.
	/// </summary>
	public void StartBowling () {
		hideBowlers ();
		// Matches and challenge mode get a randomly typed bowler. Plain net practice does not set
		// the type here and calls ShowCorrectBowler instead of changeBowler.
		if (GameConstants.isNetPractice == false || GameConstants.isChallengeMode == true) {
			int num = Random.Range (1, 13);
			if (MatchManager.RightHanded == true) {
				_NonStickerLeft.SetActive (true);
				_NonStrickerRight.SetActive (false);
				_bowler_RSide_RHand.SetActive (true);
				MatchManager.RightArmBowler = true;
			} else {
				_bowler_LSide_RHand.SetActive (true);
				_NonStickerLeft.SetActive (false);
				_NonStrickerRight.SetActive (true);
				MatchManager.RightArmBowler = true;
			}

			if (GameConstants.isNetPractice == false || GameConstants.isChallengeMode == true) {
				//Bowler Type to Fast,Medium, Offspin ,Legspin, Swing

				int bowlerTypeIndex = Random.Range (1, 6);
				// Random.Range(1, 6) gives 1 to 5, one value for each named bowler type.
				switch (bowlerTypeIndex) {
				case 1:
					_bowlerscript.bowlerType = "Fast";
					break;
				case 2:
					_bowlerscript.bowlerType = "Medium";
					break;
				case 3:
					_bowlerscript.bowlerType = "OffSpin";
					break;
				case 4:
					_bowlerscript.bowlerType = "LegSpin";
					break;
				case 5:
					_bowlerscript.bowlerType = "Swing";
					break;
					
				default:
					_bowlerscript.bowlerType = "Medium";
					break;
				}
				// In the Tournament4 premier match numbered 1, the type is redrawn from pace types
				// only: 0 gives Fast, 1 Medium and 2 Swing.
				if(PlayerPrefs.GetString("Tournament in Progress") == "Tournament4" && Knockout_challenges._Current_PremierMatch==1){
					int paceTypeIndex = Random.Range(0,3);
					if(paceTypeIndex==0)
						_bowlerscript.bowlerType="Fast";
					else if(paceTypeIndex==1)
						_bowlerscript.bowlerType="Medium";
					else if(paceTypeIndex==2)
						_bowlerscript.bowlerType="Swing";
				}
				
				_bowlerscript.hideAllBowlers ();
				_bowlerscript.changeBowler ();
			}
		} else { // IF NET PRACTICE
			if (MatchManager.RightHanded == true) {
				_bowler_RSide_RHand.SetActive (true);
				_NonStickerLeft.SetActive (true);
				_NonStrickerRight.SetActive (false);
				MatchManager.RightArmBowler = true;            
			} else {
				_bowler_LSide_RHand.SetActive (true);
				MatchManager.RightArmBowler = true;            
			}

			if (GameConstants.isChallengeMode == false) {
				_bowlerscript.hideAllBowlers();
				_bowlerscript.ShowCorrectBowler();
			} else {
				_bowlerscript.hideAllBowlers ();
				_bowlerscript.changeBowler ();
			}
		}

		// A type not in this list leaves the label empty, so the popup reads just "New Over : ".
		string type = string.Empty;
		switch(_bowlerscript.bowlerType) {

		case "Fast": type = "Fast Bowler";
			break;
		case "Medium": type = "Medium Pacer";
			break;
		case "OffSpin": type = "Off Spinner";
			break;
		case "LegSpin": type = "Leg Spinner";
			break;
		case "Swing": type = "Swing Bowler";
			break;
		}


		// The announcement coroutine runs alongside the delivery started on the next line.
		StartCoroutine (ShowBowlerName("New Over : " + type));
		_bowlerscript.StartBowling ();
	}

	/// <summary>
	/// Sets the popup text, plays its legacy animation for 2.5 seconds, then stops it. The text
	/// stays set afterwards.
	/// </summary>
	IEnumerator ShowBowlerName(string name) {
		_bowlerscript.BowlerName.text = name;
		_bowlerscript.BowlerNamePopup.animation.Play ();
		yield return new WaitForSeconds (2.5f);
		_bowlerscript.BowlerNamePopup.animation.Stop ();
	}

	/// <summary>
	/// Counts down on the Timer label. With sec = 3 it shows 3, then 2, 1 and 0 a second apart. The
	/// 0 is hidden at once as the loop ends, and StartBowling runs about three seconds after Start.
	/// </summary>
	IEnumerator TimeKeeper(int sec) {
		Timer.gameObject.SetActive (true);
		Timer.text = sec+"";
		Timer.animation.Play ();
		while (sec != 0) {
			yield return new WaitForSeconds(1f);
			Timer.text = (sec-1)+"";
			Timer.animation.Play();
			sec--;
		}
		Timer.animation.Stop ();
		Timer.gameObject.SetActive (false);
		StartBowling ();
	}

	/// <summary>
	/// Picks the shot table from the "BowlerType" PlayerPrefs string, not from
	/// _bowlerscript.bowlerType. Fast uses the medium table, and an unknown or empty string runs no
	/// table, so the previous shot numbers stay.
	/// </summary>
	void ShotSelection() {
		if (PlayerPrefs.GetString("BowlerType") == "Fast") {
          	Shots_Medium();
		}
		else if (PlayerPrefs.GetString("BowlerType") == "Medium") {
			Shots_Medium();
		}
		else if (PlayerPrefs.GetString("BowlerType") == "OffSpin") {
			Shots_OffSpin();
		}
		else if (PlayerPrefs.GetString("BowlerType") == "LegSpin") {
			Shots_LegSpin();
		}
		else if (PlayerPrefs.GetString("BowlerType") == "Swing") {
			Shots_InSwing();
		}
	}

	/// <summary>
	/// shotAnim must point at the active batsman's Animator before any shot plays. Start calls this
	/// once, based on MatchManager.RightHanded.
	/// </summary>
	public void SelectBatsmanSide(){
		if (MatchManager.RightHanded == true) {
			RightHandBatsman.gameObject.SetActive(true);
			LeftHandBatsman.gameObject.SetActive(false);
			shotAnim = RightHandBatsman;
		}
		else{
			RightHandBatsman.gameObject.SetActive(false);
			LeftHandBatsman.gameObject.SetActive(true);
			shotAnim = LeftHandBatsman;
		}
	}
	/// <summary>
	/// Each Shots_ method maps the current ball number to three animation numbers. Where a random
	/// draw is used, Random.Range(1, 11) gives 1 to 10, and values up to 6 take the first row, a 60
	/// percent chance. For example, on ball 2 without a power shot, a draw of 4 gives right 5, left
	/// 15 and straight 18, while a draw of 8 gives 6, 17 and 18. Power shots take a fixed row.
	/// </summary>
	void Shots_Medium(){
		switch (BowlerScript.GetBallNumber ()) {
		case 1:
			if(!isPowerShot) {
				if(BowlTiming.GetBallTiming()<=1) {
					rightShot = 2;		leftShot = 9;	StraightShot = 18;
				}
				else if(BowlTiming.GetBallTiming()==2) {
					rightShot = 2;		leftShot = 9;	StraightShot = 18;
				}
				else {
					rightShot = 2;		leftShot = 9;	StraightShot = 18;
				}
			}
			else {
				rightShot = 3;		leftShot = 10;	StraightShot = 18;
			}
			break;
		case 2:
			if(!isPowerShot) {
				if (Random.Range (1, 11) <= 6) {
					rightShot = 5;	leftShot = 15;	StraightShot = 18;
				}
				else {
					rightShot = 6;	leftShot = 17;	StraightShot = 18;
				}
			}
			else {
				rightShot = 6;	leftShot = 17;	StraightShot = 18;
			}
			break;
		case 3:
			if(!isPowerShot) {
				if (Random.Range (1, 11) <= 6) {
					rightShot = 7;	leftShot = 9;	StraightShot = 18;
				}
				else {
					rightShot = 6;	leftShot = 9;	StraightShot = 18;
				}
			}
			else {
				rightShot = 6;	leftShot = 16;	StraightShot = 18;
			}
			break;
		case 4:
			// Here timing changes the outcome: a timing of 0 or 1 gives left 13, and any other
			// value gives 14. The return leaves the method just as break would, since nothing
			// follows the switch.
			if (!isPowerShot) {
				if(BowlTiming.GetBallTiming()<=1) {
					rightShot = 5;	leftShot = 13;	StraightShot = 18;
					return;
				}
				else if(BowlTiming.GetBallTiming()==2) {
					rightShot = 5;	leftShot = 14;	StraightShot = 18;
					return;
				}
				rightShot = 5;	leftShot = 14;	StraightShot = 18;
			}
			else {
				rightShot = 3;	leftShot = 10;	StraightShot = 19;
			}
			break;
		case 5:
			if (!isPowerShot) {
				if (Random.Range (1, 11) <= 6) {
					rightShot = 2;	leftShot = 9;	StraightShot = 18;
				}
				else {
					rightShot = 2;	leftShot = 13;	StraightShot = 18;
				}
			}
			else {
				rightShot = 3;	leftShot = 13;	StraightShot = 19;
			}
			break;
		case 6:
			if (!isPowerShot) {
				if (Random.Range (1, 11) <= 6) {
					rightShot = 2;	leftShot = 14;	StraightShot = 18;
				}
				else {
					rightShot = 2;	leftShot = 12;	StraightShot = 18;
				}
			}
			else {
				rightShot = 3;	leftShot = 12;	StraightShot = 18;
			}
			break;
		// Ball 7 sets nothing and keeps the previous numbers. Any other unlisted ball gets 2, 2
		// and 18.
		case 7: break;
		default:	rightShot = 2;	leftShot = 2;	StraightShot = 18;	break;
		}

	}

	/// <summary>
	/// Off-spin table. Ball 5 keeps the previous numbers, and other unlisted balls fall back to 2,
	/// 2 and 18.
	/// </summary>
	void Shots_OffSpin(){
		switch (BowlerScript.GetBallNumber ()) {
		case 1:
			if(!isPowerShot) {
				if (Random.Range (1, 11) <= 6) {
					rightShot = 2;	leftShot = 9;	StraightShot = 18;
				}
				else {
					rightShot = 8;	leftShot = 11;	StraightShot = 18;
				}
			}
			else {
				rightShot = 8;	leftShot = 11;	StraightShot = 18;
			}
			break;
		case 2:
			if(!isPowerShot) {
				if (Random.Range (1, 11) <= 6) {
					rightShot = 7;	leftShot = 14;	StraightShot = 18;
				}
				else {
					rightShot = 6;	leftShot = 12;	StraightShot = 18;
				}
			}
			else {
				rightShot = 6;	leftShot = 12;	StraightShot = 18;
			}
			break;
		case 3:
			if (!isPowerShot) {
				if(BowlTiming.GetBallTiming()<=1) {
					rightShot = 4;	leftShot = 13;	StraightShot = 18;
					return;
				}
				else if(BowlTiming.GetBallTiming()==2) {
					rightShot = 4;	leftShot = 13;	StraightShot = 18;
					return;
				}
				rightShot = 4;	leftShot = 13;	StraightShot = 18;
			}
			else {
				rightShot = 3;	leftShot = 13;	StraightShot = 19;
			}
			break;
		case 4:
			if (!isPowerShot) {
				if (Random.Range (1, 11) <= 6) {
					rightShot = 1;	leftShot = 9;	StraightShot = 18;
				}
				else {
					rightShot = 8;	leftShot = 11;	StraightShot = 18;
				}
			}
			else {
				rightShot = 8;	leftShot = 11;	StraightShot = 19;
			}
			break;
		case 5: break;
		default:	rightShot = 2;	leftShot = 2;	StraightShot = 18;	break;
		}

	}
	/// <summary>
	/// Leg-spin table. On balls 3 and 4 without a power shot, only a timing above 2 changes the
	/// straight shot from 18 to 19.
	/// </summary>
	void Shots_LegSpin(){
		switch (BowlerScript.GetBallNumber ()) {
		case 1:
			if(!isPowerShot) {
				if (Random.Range (1, 11) <= 6) {
					rightShot = 4;	leftShot = 9;	StraightShot = 18;
				}
				else {
					rightShot = 4;	leftShot = 12;	StraightShot = 18;
				}
			}
			else {
				rightShot = 10;	leftShot = 12;	StraightShot = 18;
			}
			break;
		case 2:
			if(!isPowerShot) {
				if (Random.Range (1, 11) <= 6) {
					rightShot = 7;	leftShot = 13;	StraightShot = 18;
				}
				else {
					rightShot = 7;	leftShot = 12;	StraightShot = 18;
				}
			}
			else {
				rightShot = 10;	leftShot = 12;	StraightShot = 18;
			}
			break;
		case 3:{
			if(!isPowerShot) {
				if(BowlTiming.GetBallTiming()<=1) {
					rightShot = 2;	leftShot = 9;	StraightShot = 18;	return;
				}
				else if(BowlTiming.GetBallTiming()==2) {
					rightShot = 2;	leftShot = 9;	StraightShot = 18;	return;
				}
				rightShot = 2;	leftShot = 9;	StraightShot = 19;
			}
			else {
				rightShot = 10;	leftShot = 16;	StraightShot = 18;
			}
		}break;
		case 4:
			if (!isPowerShot) {
				if(BowlTiming.GetBallTiming()<=1) {
					rightShot = 2;	leftShot = 9;	StraightShot = 18;	return;
				}
				else if(BowlTiming.GetBallTiming()==2) {
					rightShot = 2;	leftShot = 9;	StraightShot = 18;	return;
				}
				rightShot = 2;	leftShot = 9;	StraightShot = 19;
			}
			else {
				// A powered ball 4 reverses the usual pattern, giving the right shot 16 and the
				// left 11.
				rightShot = 16;	leftShot = 11;	StraightShot = 18;
			}
			break;
		case 5: break;
		default:	rightShot = 2;	leftShot = 2;	StraightShot = 18;	break;
		}

	}

	/// <summary>
	/// Swing table, used for every "Swing" bowler. It covers nine ball numbers: ball 9 keeps the
	/// previous numbers and the fallback sets all three to 2.
	/// </summary>
	void Shots_InSwing(){
		switch (BowlerScript.GetBallNumber ()) {
		case 1:
			if(!isPowerShot) {
				if(BowlTiming.GetBallTiming()<=1) {
					rightShot = 1;	leftShot = 9;	StraightShot = 18;
				}
				else if(BowlTiming.GetBallTiming()==2) {
					rightShot = 1;	leftShot = 9;	StraightShot = 18;
				}
				else {
					rightShot = 1;	leftShot = 9;	StraightShot = 18;
				}
			}
			else {
				rightShot = 10;	leftShot = 10;	StraightShot = 18;
			}
			break;
		case 2:
			if(!isPowerShot) {
				if(BowlTiming.GetBallTiming()<=1) {
					rightShot = 4;	leftShot = 9;	StraightShot = 18;
				}
				else if(BowlTiming.GetBallTiming()==2) {
					rightShot = 4;	leftShot = 9;	StraightShot = 18;
				}
				else {
					rightShot = 4;	leftShot = 9;	StraightShot = 18;
				}
			}
			else {
				rightShot = 3;	leftShot = 16;	StraightShot = 19;
			}
			break;
		case 3:
			if(!isPowerShot) {
				if(BowlTiming.GetBallTiming()<=1) {
					rightShot = 2;	leftShot = 9;	StraightShot = 18;
				}
				else if(BowlTiming.GetBallTiming()==2) {
					rightShot = 2;	leftShot = 9;	StraightShot = 18;
				}
				else {
					rightShot = 2;	leftShot = 9;	StraightShot = 18;
				}
			}
			else {
				rightShot = 10;	leftShot = 10;	StraightShot = 18;
			}
			break;
		case 4:
			if (!isPowerShot) {
				if (Random.Range (1, 11) <= 6) {
					rightShot = 7;	leftShot = 14;	StraightShot = 18;
				}
				else {
					rightShot = 6;	leftShot = 14;	StraightShot = 18;
				}
			}
			else {
				rightShot = 6;	leftShot = 12;	StraightShot = 18;
			}
			break;
		case 5:
			if (!isPowerShot) {
				if (Random.Range (1, 11) <= 6) {
					rightShot = 1;	leftShot = 9;	StraightShot = 18;
				}
				else {
					rightShot = 1;	leftShot = 11;	StraightShot = 18;
				}
			}
			else {
				rightShot = 3;	leftShot = 11;	StraightShot = 19;
			}
			break;
		case 6:
			if(!isPowerShot) {
				if(BowlTiming.GetBallTiming()<=1) {
					rightShot = 1;	leftShot = 9;	StraightShot = 18;
				}
				else if(BowlTiming.GetBallTiming()==2) {
					rightShot = 1;	leftShot = 9;	StraightShot = 18;
				}
				else {
					rightShot = 1;	leftShot = 9;	StraightShot = 18;
				}
			}
			else {
				rightShot = 3;	leftShot = 16;	StraightShot = 19;
			}
			break;
		case 7:
			if (!isPowerShot) {
				if(BowlTiming.GetBallTiming()<=1) {
					rightShot = 7;	leftShot = 13;	StraightShot = 18;
				}
				else if(BowlTiming.GetBallTiming()==2) {
					rightShot = 7;	leftShot = 13;	StraightShot = 18;
				}
				else {
					rightShot = 7;	leftShot = 13;	StraightShot = 18;
				}
			}
			else {
				rightShot = 3;	leftShot = 13;	StraightShot = 19;
			}
			break;
		case 8:
			if (!isPowerShot) {
				if (Random.Range (1, 11) <= 6) {
					rightShot = 4;	leftShot = 14;	StraightShot = 18;
				}
				else {
					rightShot = 8;	leftShot = 14;	StraightShot = 18;
				}
			}
			else {
				rightShot = 8;	leftShot = 12;	StraightShot = 18;
			}
			break;
		case 9: break;
		default:	rightShot = 2;	leftShot = 2;	StraightShot = 2;	break;
		}		
	}

	/// <summary>
	/// Sets the Animator's ShotNumber, yields once and resets it to 0, so the shot parameter is
	/// held only briefly. The ready flag is cleared at once, which blocks further taps, and
	/// PowerShotScript is refreshed with the remaining count while the icons are hidden. Two
	/// seconds later the power-shot flags are cleared. This ends any armed power shot and disables
	/// PowerShot until Start runs again.
	/// </summary>
	private IEnumerator PlayShotAnimation(int shotNumber) {
		shotAnim.SetInteger ("ShotNumber", shotNumber);
		yield return new WaitForSeconds (0f);
		shotAnim.SetInteger ("ShotNumber", 0);
		isBatsmanReady = false;
		PowerShotScript.CallUpdate (StoreHelper.totalPowerShots);
		sptPowerShotActive.gameObject.SetActive (false);
		sptPowerShotActive2.gameObject.SetActive (false);
		yield return new WaitForSeconds(2f);
		ispowerShotActive = false;
		isPowerShot = false;
	}
	/// <summary>
	/// For a left-handed batsman the right and left buttons swap tables, matching the mirrored
	/// stance. The chosen number is also stored in GameConstants.shotNumber.
	/// </summary>
	public void HitRightShot() {
		if (isBatsmanReady == true) {
			ShotSelection ();
			if(MatchManager.RightHanded) {
				GameConstants.shotNumber = rightShot;
				StartCoroutine(PlayShotAnimation(rightShot));
			}
				
			else {
				GameConstants.shotNumber = leftShot;
				StartCoroutine(PlayShotAnimation(leftShot));
			}
				
		}
	}

	public void HitLeftShot() {
		if (isBatsmanReady == true) {
			ShotSelection ();
			if(MatchManager.RightHanded) {
				GameConstants.shotNumber = leftShot;
				StartCoroutine(PlayShotAnimation(leftShot));
			}
			else {
				GameConstants.shotNumber = rightShot;
				StartCoroutine(PlayShotAnimation(rightShot));
			}
			
		}
	}

	/// <summary>
	/// Straight shots use the same number for both hands.
	/// </summary>
	public void HitStraightShot() {
		if (isBatsmanReady == true) {
			ShotSelection ();
			GameConstants.shotNumber = StraightShot;
			StartCoroutine(PlayShotAnimation(StraightShot));
		}
	}

	/// <summary>
	/// Toggles the armed power shot. Arming takes one from StoreHelper.totalPowerShots and
	/// disarming gives it back, so only shots actually played use up the count. The isPowerShot
	/// test still allows disarming at zero count. For example, with a count of 2, arming leaves 1
	/// and disarming restores 2.
	/// </summary>
	public void PowerShot() {
		if (ispowerShotActive == true) {
			if(StoreHelper.totalPowerShots>0 || isPowerShot) {
				if (isPowerShot == false) {
					Debug.Log ("POWER SHOT ACTIVE");
					StoreHelper.totalPowerShots--;
					isPowerShot = true;
					if(GameConstants.isNetPractice == false)
						sptPowerShotActive.gameObject.SetActive (true);
					else
						sptPowerShotActive2.gameObject.SetActive (true);
				}
				else if (isPowerShot == true) {
					StoreHelper.totalPowerShots++;
					isPowerShot = false;
					Debug.Log ("Power shot deactivated.");
					if(GameConstants.isNetPractice == false)
						sptPowerShotActive.gameObject.SetActive(false);
					else
						sptPowerShotActive2.gameObject.SetActive(false);
				}
			}
			else {
				// With no power shots left and none armed, the game is frozen and the store is opened.
				Time.timeScale=0;
				// MatchManager._inst and StoreScript._inst must already be assigned when this
				// branch runs.
				GameConstants.isGamePaused = true;
				MatchManager._inst.PauseGame();
				StoreScript._inst.OpenStore();
			}
		}
	}

	/// <summary>
	/// Every frame the icon is reset from isPowerShot, so it follows the flag even when
	/// PlayShotAnimation or another script changes the static. Net practice uses the second icon.
	/// </summary>
	void Update(){		
		if (isPowerShot == true) {
			if(GameConstants.isNetPractice == false)
				sptPowerShotActive.gameObject.SetActive (true);
			else
				sptPowerShotActive2.gameObject.SetActive (true);
		} else {
			if(GameConstants.isNetPractice == false)
				sptPowerShotActive.gameObject.SetActive(false);
			else
				sptPowerShotActive2.gameObject.SetActive(false);
		}
	}

}
