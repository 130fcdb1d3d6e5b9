/*
 * Chooses a bowler type, shows the matching bowler model and runs the repeating delivery cycle.
 * StartBowling makes DeliverBall repeat; each call picks a random ball number, sometimes a wide,
 * then starts SetMarker and ShowBallAnim. ShowBallAnim plays the fielder and bowler animations,
 * waits five seconds and calls CalculateOverLogic. After the sixth legal ball that method stops
 * the repeat, and ShowBowlerName picks a new type, swaps the model and restarts bowling. State is
 * shared through static flags on MatchManager and GameConstants, and through the PlayerPrefs key
 * "BowlerType", which changeBowler writes and SetMarker reads.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class BowlerScript : MonoBehaviour {

	/// <summary>
	/// bowlerTypes and bowlerAnim are parallel arrays that ShowCorrectBowler indexes from 0 to 19,
	/// so each needs at least 20 entries. The blocks are 0-4 for a right-handed batsman against a
	/// right-arm bowler, 5-9 right-handed against left-arm, 10-14 left-handed against left-arm and
	/// 15-19 left-handed against right-arm. Within each block the order is Fast, Medium, OffSpin,
	/// LegSpin, Swing.
	/// </summary>
	public GameObject[] bowlerTypes;
	public Animator[] bowlerAnim;
	/// <summary>
	/// Index of the visible bowler in both arrays, set by ShowCorrectBowler and used by every
	/// BowlID animator call.
	/// </summary>
	public int bowlerAnimValue;
	public string bowlerType = string.Empty;
	/// <summary>
	/// Counts legal balls in the current over, from 0 to 5; it resets when it reaches 6. It is
	/// static, so every instance shares it.
	/// </summary>
	public static int currentBall;
	/// <summary>
	/// Counts completed overs; ShowBowlerName reads it to force spinners at overs 7 and 9 once
	/// loseCount is 2.
	/// </summary>
	public static int currentOver;
	/// <summary>
	/// Marker that SetMarker moves; ShowCorrectBowler points it at one of the four handedness
	/// markers below.
	/// </summary>
	public GameObject Marker;
	
	public GameObject Marker_RR;
	public GameObject Marker_RL;
	public GameObject Marker_LR;
	public GameObject Marker_LL;
	
	
	public Animator[] Fielders;
	
	/// <summary>
	/// Delivery number from the last DeliverBall call; it is static so GetBallNumber can return it
	/// without an instance.
	/// </summary>
	static int ballNumber = 0;
	
	/// <summary>
	/// Holds 1 to 5 and is mapped to a bowler type in ShowBowlerName.
	/// </summary>
	private int bowlerRandom;
	
	MatchManager matchManager;
	MatchScript matchscript;
	
	public BatsmanSkills skills;    
	
	

	public GameObject BowlerNamePopup;
	public UnityEngine.UI.Text BowlerName;
	
	/// <summary>
	/// Both components are read from the single object named "MatchScript". Only net practice
	/// outside challenge mode picks and shows a bowler here; other modes leave every model hidden
	/// until a bowl method or ShowBowlerName runs.
	/// </summary>
	void Start()
	{
		matchManager = GameObject.Find("MatchScript").GetComponent<MatchManager>();
		matchscript = GameObject.Find("MatchScript").GetComponent<MatchScript>();
		
		hideAllBowlers();
		if(GameConstants.isNetPractice&&!GameConstants.isChallengeMode)//netpractice
		{
			bowlerType = GameConstants.CurrentBowler;
			
			// The type is stored before ShowCorrectBowler runs because SetMarker reads the stored
			// value rather than the field.
			PlayerPrefs.SetString("BowlerType", bowlerType);
			skills.SetThrownBall();
			Debug.Log("CURRENT BOWLER TYPE" + bowlerType);
			PlayerPrefs.SetString("BowlerType", bowlerType);
			hideAllBowlers();
			ShowCorrectBowler();   
		}
	}
	
	/// <summary>
	/// Each bowl method sets the type string and calls changeBowler, which stores it and swaps the
	/// visible model. Nothing changes the current delivery loop.
	/// </summary>
	public void bowlFast()
	{
		Debug.Log("Fast BOWLER");
		bowlerType = "Fast";
		changeBowler();
	}
	
	public void bowlMedium()
	{
		Debug.Log("Medium BOWLER");
		bowlerType = "Medium";
		changeBowler();
	}
	
	public void bowlOffSpin()
	{
		Debug.Log("Off BOWLER");
		bowlerType = "OffSpin";
		changeBowler();
	}
	public void bowlLegSpin()
	{
		Debug.Log("Leg BOWLER");
		bowlerType = "LegSpin";
		changeBowler();
	}
	
	public void Swinger(){
		Debug.Log ("Swinger");
		bowlerType = "Swing";
		changeBowler();
	}
	/// <summary>
	/// Deactivates every model so that the single model ShowCorrectBowler activates is the only
	/// bowler on screen.
	/// </summary>
	public void hideAllBowlers()
	{
		for (int b = 0; b < bowlerTypes.Length; b++)
		{
			bowlerTypes [b].gameObject.SetActive (false);
		}
	}
	
	
	/// <summary>
	/// The first delivery comes after 0.5 s and later ones every 6.2 s. The delay gives
	/// ShowBallAnim's roughly 5.1 s or more of work time to finish before the next ball;
	/// CalculateOverLogic cancels the repeat at the end of an over.
	/// </summary>
	public void StartBowling()
	{
		InvokeRepeating("DeliverBall",0.5f,6.2f);
	}
	
	/// <summary>
	/// Clears the previous ball's state, then chooses ballNumber from a range that depends on
	/// bowlerType. If the type matches none of the branches, ballNumber keeps its old value.
	/// </summary>
	void DeliverBall()
	{
		// The hit flag and the wide flag are cleared first, so a wide set below describes only
		// this delivery.
		if(CollisionScript.isHit)
		{
			CollisionScript.isHit = false;
		}
		
		if(MatchManager.isWideBall)
		{
			MatchManager.isWideBall = false;
		}
		
		if(MatchManager.isFreeHit)
		{
			Debug.Log("FreeHit!!!!!!!");
			matchManager.PlayFreeHitPopup();
		}
		
		// Power shot availability is switched back on for every new ball.
		if(!matchscript.ispowerShotActive)
		{
			matchscript.ispowerShotActive = true;
		}
		
		// An umpire left in action 6 from the previous ball is returned to 0 before the next
		// animation.
		if(skills.Umpire.GetInteger("UmpireAction") == 6)
		{
			skills.Umpire.SetInteger("UmpireAction", 0);
		}
		
		if(bowlerType == "Fast" || bowlerType == "Medium")
		{
			// Random.Range with int bounds excludes the upper bound, so no is 1 to 10 and only 10
			// passes the check: a 10% chance of a wide, which is ruled out during a free hit.
			// Wides from pace bowlers use ballNumber 7.
			int no = UnityEngine.Random.Range(1,11);
			
			if(no > 9 && !MatchManager.isFreeHit)
			{
				ballNumber = 7;
				MatchManager.isWideBall = true;
			}
			else
			{
				// This gives 1 to 6. A 6 becomes 5 in every case except a free hit in a normal
				// match, so there 6 is possible and elsewhere the range is 1 to 5.
				ballNumber = UnityEngine.Random.Range(1,7);
				if(ballNumber == 6 && !MatchManager.isFreeHit && !GameConstants.isNetPractice&&!GameConstants.isChallengeMode)
				{
					ballNumber = 5;
				}
				else if(ballNumber == 6)
				{
					if(GameConstants.isNetPractice||GameConstants.isChallengeMode)
					{
						ballNumber = 5;
					}
				}
				
				// In that tournament match, when the premier match value is 1, every non-wide pace
				// ball is forced to 1.
				if(PlayerPrefs.GetString("Tournament in Progress") == "Tournament4" && Knockout_challenges._Current_PremierMatch == 1 )
				{
					ballNumber = 1;
				}
				
				
			}
		}
		
		else if(bowlerType == "OffSpin" || bowlerType == "LegSpin")
		{
			// Spinners use 5 for a wide, again a 10% chance outside free hits; otherwise they use
			// 1 to 4.
			int no = UnityEngine.Random.Range(1,11);
			
			if(no > 9 && !MatchManager.isFreeHit)
			{
				ballNumber = 5;
				MatchManager.isWideBall = true;
			}
			else
			{
				ballNumber = UnityEngine.Random.Range(1,5);
			}
		}
		
		else if(bowlerType == "Swing")
		{
			// Swing uses 9 for a wide; otherwise it uses 1 to 7.
			int no = UnityEngine.Random.Range(1,11);
			
			if(no > 9 && !MatchManager.isFreeHit)
			{
				ballNumber = 9;
				MatchManager.isWideBall = true;
				
				Debug.Log("IsWide: " + MatchManager.isWideBall + " " + no);
			}
			else
			{
				no = 0;
				ballNumber = UnityEngine.Random.Range(1,8);
				
			}
			
			// isWideBall was cleared at the top of this method, so this override to ball 1 skips
			// only wides chosen on this delivery.
			if(PlayerPrefs.GetString ("Tournament in Progress") == "Tournament4"&&Knockout_challenges._Current_PremierMatch == 1&&!MatchManager.isWideBall){
				ballNumber = 1;		

			}	
		}
		
		// Both coroutines start in the same frame, so the marker appears as the bowling animation
		// begins.
		StartCoroutine(SetMarker(ballNumber));
		
		StartCoroutine(ShowBallAnim(ballNumber));
	}
	
	
	/// <summary>
	/// Returns the most recent delivery number. Before the first DeliverBall call it returns 0.
	/// </summary>
	public static int GetBallNumber()
	{
		
		return ballNumber;
	}
	
	/// <summary>
	/// Called by ShowBallAnim about five seconds after release. Wides and no-balls do not advance
	/// the count. For example, five legal balls followed by a wide leave currentBall at 5, and the
	/// next legal ball ends the over.
	/// </summary>
	void CalculateOverLogic()
	{
		if (!MatchManager.isWideBall && !MatchManager.isNoBall)
		{
			currentBall++;
			
			if (currentBall == 6)
			{
				// Stopping the repeat here stops new deliveries while ShowBowlerName shows the
				// popup; ShowBowlerName restarts bowling when it finishes.
				CancelInvoke("DeliverBall");
				
				currentBall = 0;
				
				currentOver++;
				
				if(!GameConstants.isNetPractice)
				{
					StartCoroutine(ShowBowlerName());
				}
				
				else
				{
					StartCoroutine(ShowBowlerName());
				}
			}
		}
		
		// The overs display is refreshed after every ball, including wides and no-balls.
		matchManager.updateOvers();
	}
	
	/// <summary>
	/// Picks the next bowler from loseCount. Below 2, any of the five types can be picked. At 2,
	/// over 7 forces OffSpin, over 9 forces LegSpin, and other overs pick Fast, Medium or Swing. At
	/// 3 or more, only Fast, Medium or Swing are picked. The net practice and challenge check below
	/// overrides all of this.
	/// </summary>
	IEnumerator ShowBowlerName()
	{
		if(GameConstants.loseCount < 2)
		{
			bowlerRandom = Random.Range(1,6);
		}
		
		else if(GameConstants.loseCount == 2)
		{
			if(currentOver == 7)
			{
				bowlerRandom = 3;
			}
			
			else if(currentOver == 9)
			{
				bowlerRandom = 4;
			}
			
			else
			{
				int ran = Random.Range(1,4);
				if(ran == 1)
					bowlerRandom = 1;
				else if(ran == 2)
					bowlerRandom = 2;
				else
					bowlerRandom = 5;
			}
		}
		
		else if(GameConstants.loseCount >= 3)
		{
			// The values 1, 2 and 3 map to 1, 2 and 5, which excludes both spin types.
			int ran = Random.Range(1,4);
			if(ran == 1)
				bowlerRandom = 1;
			else if(ran == 2)
				bowlerRandom = 2;
			else
				bowlerRandom = 5;
			
		}
		
		
		// In these modes the choice is uniform over all five types, whatever loseCount is.
		if(GameConstants.isNetPractice||GameConstants.isChallengeMode)
		{
			bowlerRandom = Random.Range(1,6);
		}
		
		// Maps 1 to 5 onto the type strings that ShowCorrectBowler, DeliverBall and SetMarker
		// compare against.
		switch(bowlerRandom)
		{
		case 1:
			bowlerType = "Fast";
			break;
		case 2:
			bowlerType = "Medium";
			break;
		case 3:
			bowlerType = "OffSpin";
			break;
		case 4:
			bowlerType = "LegSpin";
			break;
		case 5:
			bowlerType = "Swing";
			break;
		}
		
		string name = string.Empty;
		
		switch(bowlerType)
		{
		case "Fast":
			name = "Fast Bowler";
			break;
		case "Medium":
			name = "Medium Pacer";
			break;
		case "OffSpin":
			name = "Off Spinner";
			break;
		case "LegSpin":
			name = "Leg Spinner";
			break;			
		case "Swing":
			name = "Swing Bowler";
			break;
			
		}
		
		// The label comes from bowlerType, so an unmatched type leaves the name empty.
		BowlerName.text = "New Over : " + name;
		BowlerNamePopup.animation.Play();
		// The popup runs for 2.5 s before the model is swapped and bowling restarts;
		// StartBowling's own 0.5 s delay follows.
		yield return new WaitForSeconds(2.5f);
		
		BowlerNamePopup.animation.Stop();
		
		// changeBowler must come before StartBowling so that the first DeliverBall of the over
		// reads the new type.
		changeBowler();
		
		
		StartBowling();	
	}
	
	/// <summary>
	/// Writes the type to PlayerPrefs for SetMarker, then hides every model and shows the matching
	/// one.
	/// </summary>
	public void changeBowler()
	{
		PlayerPrefs.SetString("BowlerType", bowlerType);
		PlayerPrefs.SetString("BowlerType", bowlerType);
		
		hideAllBowlers();
		ShowCorrectBowler();
	}
	
	/// <summary>
	/// Waits 0.26 s, then pulses BowlID on the current bowler's animator.
	/// </summary>
	public IEnumerator PlayBowlerAppeal()
	{
		yield return new WaitForSeconds(0.26f);
		bowlerAnim[bowlerAnimValue].SetInteger("BowlID", 30);
		// A zero-second wait resumes on a later frame, so the animator sees the value for about
		// one frame before it is reset to 0.
		yield return new WaitForSeconds(0.0f);
		bowlerAnim[bowlerAnimValue].SetInteger("BowlID", 0);
	}
	
	/// <summary>
	/// Runs one delivery. First the fielders react one after another, with each waiting up to 0.1
	/// s. Then the batsman-ready flag is set, the ball object is shown and BowlID is pulsed with
	/// the delivery number, so ball 3 sets BowlID to 3. Finally it waits 5 s and scores the ball.
	/// </summary>
	IEnumerator ShowBallAnim(int deliveryNumber)
	{
		int j;
		for (j = 0; j < Fielders.Length; j++)
		{
			yield return new WaitForSeconds(UnityEngine.Random.Range(0.0f,0.1f));
			Fielders[j].SetInteger("FielderAction", 101);
			yield return new WaitForSeconds(0.0f);
			Fielders[j].SetInteger("FielderAction", 0);
		}
		
		yield return new WaitForSeconds(0.1f);
		// The batsman flag and the ball object are set just before the bowling animation starts.
		MatchScript.isBatsmanReady = true;        
		skills.thrownBall.SetActive(true);
		
		bowlerAnim[bowlerAnimValue].SetInteger("BowlID", deliveryNumber);
		// FieldersReady runs alongside the rest of this coroutine, so the fielder reactions
		// overlap the five-second wait.
		StartCoroutine(FieldersReady());
		yield return new WaitForSeconds(0.0f);
		bowlerAnim[bowlerAnimValue].SetInteger("BowlID", 0);
		// The five-second wait fits inside DeliverBall's 6.2 s repeat interval.
		yield return new WaitForSeconds(5.0f);
		
		CalculateOverLogic();
	}
	
	/// <summary>
	/// Each fielder waits a random 0 to 0.5 s before its pulse. The waits add up, so with 5
	/// fielders the last one can react up to about 2.5 s after release.
	/// </summary>
	IEnumerator FieldersReady()
	{
		int j;
		for (j = 0; j < Fielders.Length; j++)
		{
			float ran = UnityEngine.Random.Range(0.0f,0.5f);
			yield return new WaitForSeconds(ran);
			
			Fielders[j].SetInteger("FielderAction", 100);
			yield return new WaitForSeconds(0.0f);
			Fielders[j].SetInteger("FielderAction", 0);
		}
	}
	
	/// <summary>
	/// Chooses the marker and the model index from the batsman's hand, the bowler's arm and
	/// bowlerType, activates that model, and hands the index to skills. If bowlerType matches no
	/// case, no model is activated and bowlerAnimValue keeps its previous index.
	/// </summary>
	public void ShowCorrectBowler()
	{
		// GameConstants.playBallNumber is always set to the same index as bowlerAnimValue.
		if(MatchManager.RightHanded)
		{
			if(MatchManager.RightArmBowler)
			{
				Debug.Log("MATCHMANAGER SHOW CORRECT RRBOWLER");
				Marker = Marker_RR;
				switch(bowlerType)
				{
				case "Fast":
					bowlerTypes[0].gameObject.SetActive(true);
					// Animator speed is reset to 1 only for the Fast and Medium models; spin and
					// swing models keep whatever speed they had.
					bowlerAnim[0].speed = 1.0f;
					GameConstants.playBallNumber = 0;
					bowlerAnimValue = 0;
					break;
				case "Medium":
					bowlerTypes[1].gameObject.SetActive(true);
					bowlerAnim[1].speed = 1.0f;
					GameConstants.playBallNumber = 1;
					bowlerAnimValue = 1;
					break;
				case "OffSpin":
					bowlerTypes[2].gameObject.SetActive(true);
					GameConstants.playBallNumber = 2;
					bowlerAnimValue = 2;
					break;
				case "LegSpin":
					bowlerTypes[3].gameObject.SetActive(true);
					bowlerAnimValue = 3;
					GameConstants.playBallNumber = 3;
					break;
				case "Swing":
					bowlerTypes[4].gameObject.SetActive(true);
					bowlerAnimValue = 4;
					GameConstants.playBallNumber = 4;
					break;
				}
				
			}
			else
			{	
				Debug.Log("MATCHMANAGER SHOW CORRECT RLBOWLER");
				Marker = Marker_RL;
				switch(bowlerType)
				{
				case "Fast":
					bowlerTypes[5].gameObject.SetActive(true);
					bowlerAnim[5].speed = 1.0f;
					GameConstants.playBallNumber = 5;
					bowlerAnimValue = 5;
					break;
				case "Medium":
					bowlerTypes[6].gameObject.SetActive(true);
					bowlerAnim[6].speed = 1.0f;
					GameConstants.playBallNumber = 6;
					bowlerAnimValue = 6;
					break;
				case "OffSpin":
					bowlerTypes[7].gameObject.SetActive(true);
					GameConstants.playBallNumber = 7;
					bowlerAnimValue = 7;
					break;
				case "LegSpin":
					bowlerTypes[8].gameObject.SetActive(true);
					bowlerAnimValue = 8;
					GameConstants.playBallNumber = 8;
					break;
				case "Swing":
					bowlerTypes[9].gameObject.SetActive(true);
					bowlerAnimValue = 9;
					GameConstants.playBallNumber = 9;
					break;
				}
			}
		}
		else
		{
			if(MatchManager.RightArmBowler)
			{
				
				Marker = Marker_LR;
				switch(bowlerType)
				{
				case "Fast":
					bowlerTypes[15].gameObject.SetActive(true);
					bowlerAnim[15].speed = 1.0f;
					GameConstants.playBallNumber = 15;
					bowlerAnimValue = 15;
					break;
				case "Medium":
					bowlerTypes[16].gameObject.SetActive(true);
					bowlerAnim[16].speed = 1.0f;
					GameConstants.playBallNumber = 16;
					bowlerAnimValue = 16;
					break;
				case "OffSpin":
					bowlerTypes[17].gameObject.SetActive(true);
					GameConstants.playBallNumber = 17;
					bowlerAnimValue = 17;
					break;
				case "LegSpin":
					bowlerTypes[18].gameObject.SetActive(true);
					bowlerAnimValue = 18;
					GameConstants.playBallNumber = 18;
					break;
				case "Swing":
					bowlerTypes[19].gameObject.SetActive(true);
					bowlerAnimValue = 19;
					GameConstants.playBallNumber = 19;
					break;
				}
				
			}
			else
			{
				Debug.Log("MATCHMANAGER SHOW CORRECT LLBOWLER");	
				Marker = Marker_LL;
				switch(bowlerType)
				{
				case "Fast":
					bowlerTypes[10].gameObject.SetActive(true);
					bowlerAnim[10].speed = 1.0f;
					GameConstants.playBallNumber = 10;
					bowlerAnimValue = 10;
					break;
				case "Medium":
					bowlerTypes[11].gameObject.SetActive(true);
					bowlerAnim[11].speed = 1.0f;
					GameConstants.playBallNumber = 11;
					bowlerAnimValue = 11;
					break;
				case "OffSpin":
					bowlerTypes[12].gameObject.SetActive(true);
					GameConstants.playBallNumber = 12;
					bowlerAnimValue = 12;
					break;
				case "LegSpin":
					bowlerTypes[13].gameObject.SetActive(true);
					bowlerAnimValue = 13;
					GameConstants.playBallNumber = 13;
					break;
				case "Swing":
					bowlerTypes[14].gameObject.SetActive(true);
					bowlerAnimValue = 14;
					GameConstants.playBallNumber = 14;
					break;
				}
			}
		}
		
		// The ball is set up for the animator index just chosen, so it must run after the switch.
		skills.SetThrownBall(bowlerAnimValue);
	}
	
	/// <summary>
	/// Only in normal matches, that is not net practice or challenge mode, this pulses UmpireAction
	/// to 5 for one frame.
	/// </summary>
	IEnumerator UmpireWide()
	{
		if(!GameConstants.isNetPractice&&!GameConstants.isChallengeMode)
		{
			yield return new WaitForSeconds(0.0f);
			skills.Umpire.SetInteger("UmpireAction", 5);
			yield return new WaitForSeconds(0.0f);
			skills.Umpire.SetInteger("UmpireAction", 0);
			
		}
	}
	
	/// <summary>
	/// Shows the pitch marker for 3 s at a position picked by the stored bowler type, the batsman's
	/// hand and the ball number, then hides it. Each wide number has its own case here, so wides
	/// land at a fixed spot: 7 for pace, 5 for spin and 9 for swing. If the stored type matches no
	/// branch, the marker is not touched.
	/// </summary>
	IEnumerator SetMarker(int ball)
	{		
		if(PlayerPrefs.GetString("BowlerType")=="Fast")
		{
			if(MatchManager.RightHanded)
			{
				Marker.SetActive(true);
				switch(ball)
				{
				case 1:
					// The two-argument Vector3 constructor sets z to 0, so the marker moves only
					// within its parent's local x-y plane.
					Marker.transform.localPosition = new Vector3(0.21f,-0.324f);
					break;
					
				case 2:
					Marker.transform.localPosition = new Vector3(0.62f,0.30f);
					break;
					
				case 3:
					Marker.transform.localPosition = new Vector3(0.57f,-0.15f);
					break;
					
				case 4:
					Marker.transform.localPosition = new Vector3(0.55f,0.26f);
					break;
					
				case 5:
					Marker.transform.localPosition = new Vector3(0.06f,0.33f);
					break;
					
				case 6:
					Marker.transform.localPosition = new Vector3(-0.16f,-0.07f);
					break;
				case 7:
					Marker.transform.localPosition = new Vector3(-0.51f,-0.288f);
					break;
				case 8:
					Marker.transform.localPosition = new Vector3(-0.51f,-0.288f);
					break;
				// Ball numbers with no case, including 0 before the first delivery, fall back to a
				// fixed position.
				default:
					Marker.transform.localPosition = new Vector3(0.86f,-0.36f);
					break;
					
				}
				yield return new WaitForSeconds(3.0f);
				
				Marker.SetActive(false);
			}
			else
			{
				Marker.SetActive(true);
				switch(ball)
				{
				case 1:
					Marker.transform.localPosition = new Vector3(-0.11f,-0.312f);
					break;
					
				case 2:
					Marker.transform.localPosition = new Vector3(0.33f,0.32f);
					break;
					
				case 3:
					Marker.transform.localPosition = new Vector3(0.23f,-0.17f);
					break;
					
				case 4:
					Marker.transform.localPosition = new Vector3(0.23f,0.24f);
					break;
					
				case 5:
					Marker.transform.localPosition = new Vector3(-0.26f,0.34f);
					break;
					
				case 6:
					Marker.transform.localPosition = new Vector3(-0.49f,-0.09f);
					break;
				case 7:
					Marker.transform.localPosition = new Vector3(0.80f,-0.30f);
					break;
				case 8:
					Marker.transform.localPosition = new Vector3(0.80f,-0.30f);
					break;
				default:
					Marker.transform.localPosition = new Vector3(0.80f,-0.30f);
					break;
					
				}
				yield return new WaitForSeconds(3.0f);
				
				Marker.SetActive(false);
			}			
		}
		
		else if(PlayerPrefs.GetString("BowlerType")=="Medium")
		{
			if(MatchManager.RightHanded)
			{
				Marker.SetActive(true);
				switch(ball)
				{
				case 1:
					Marker.transform.localPosition = new Vector3(0.21f,-0.324f);
					break;
					
				case 2:
					Marker.transform.localPosition = new Vector3(0.62f,0.30f);
					break;
					
				case 3:
					Marker.transform.localPosition = new Vector3(0.57f,-0.15f);
					break;
					
				case 4:
					Marker.transform.localPosition = new Vector3(0.55f,0.26f);
					break;
					
				case 5:
					Marker.transform.localPosition = new Vector3(0.06f,0.33f);
					break;
					
				case 6:
					Marker.transform.localPosition = new Vector3(-0.16f,-0.07f);
					break;
				case 7:
					Marker.transform.localPosition = new Vector3(-0.15f,-0.05f);
					break;
				case 8:
					Marker.transform.localPosition = new Vector3(-0.15f,-0.05f);
					break;
				default:
					Marker.transform.localPosition = new Vector3(0.86f,-0.36f);
					break;
					
				}
				yield return new WaitForSeconds(3.0f);
				
				Marker.SetActive(false);
			}
			else
			{
				Marker.SetActive(true);
				switch(ball)
				{
				case 1:
					Marker.transform.localPosition = new Vector3(-0.11f,-0.312f);
					break;
					
				case 2:
					Marker.transform.localPosition = new Vector3(0.33f,0.32f);
					break;
					
				case 3:
					Marker.transform.localPosition = new Vector3(0.23f,-0.17f);
					break;
					
				case 4:
					Marker.transform.localPosition = new Vector3(0.23f,0.24f);
					break;
					
				case 5:
					Marker.transform.localPosition = new Vector3(-0.26f,0.34f);
					break;
					
				case 6:
					Marker.transform.localPosition = new Vector3(-0.49f,-0.09f);
					break;
				case 7:
					Marker.transform.localPosition = new Vector3(-1.1f,-0.36f);
					break;
				case 8:
					Marker.transform.localPosition = new Vector3(-1.1f,-0.36f);
					break;
				default:
					Marker.transform.localPosition = new Vector3(0.86f,-0.36f);
					break;
					
				}
				yield return new WaitForSeconds(3.0f);
				
				Marker.SetActive(false);
			}			
		}
		
		else if(PlayerPrefs.GetString("BowlerType")=="OffSpin")
		{
			if(MatchManager.RightHanded)
			{
				Marker.SetActive(true);
				switch(ball)
				{
				case 1:
					Marker.transform.localPosition = new Vector3(0.28f,0.100f);
					break;
					
				case 2:
					Marker.transform.localPosition = new Vector3(0.49f,0.070f);
					break;
					
				case 3:
					Marker.transform.localPosition = new Vector3(0.66f,0.26f);
					break;
					
				case 4:
					Marker.transform.localPosition = new Vector3(0.44f,0.28f);
					break;
					
				case 5:
					Marker.transform.localPosition = new Vector3(-0.36f,-0.14f);
					break;
					
				default:
					Marker.transform.localPosition = new Vector3(0.44f,0.28f);
					break;
					
				}
				yield return new WaitForSeconds(3.0f);
				
				Marker.SetActive(false);
			}
			else
			{
				Marker.SetActive(true);
				switch(ball)
				{
				case 1:
					Marker.transform.localPosition = new Vector3(-0.51f,0.100f);
					break;
					
				case 2:
					Marker.transform.localPosition = new Vector3(-0.77f,0.060f);
					break;
					
				case 3:
					Marker.transform.localPosition = new Vector3(-0.92f,0.23f);
					break;
					
				case 4:
					Marker.transform.localPosition = new Vector3(-0.68f,0.32f);
					break;
					
				case 5:
					Marker.transform.localPosition = new Vector3(-0.6f,0.26f);
					break;
					
				default:
					Marker.transform.localPosition = new Vector3(0.44f,0.28f);
					break;
				}
				yield return new WaitForSeconds(3.0f);
				
				Marker.SetActive(false);
			}			
		}
		
		else if(PlayerPrefs.GetString("BowlerType")=="LegSpin")
		{
			if(MatchManager.RightHanded)
			{
				Marker.SetActive(true);
				switch(ball)
				{
				case 1:
					Marker.transform.localPosition = new Vector3(0.03f,-0.11f);
					break;
					
				case 2:
					Marker.transform.localPosition = new Vector3(-0.29f,0.127f);
					break;
					
				case 3:
					Marker.transform.localPosition = new Vector3(-0.25f,0.33f);
					break;
					
				case 4:
					Marker.transform.localPosition = new Vector3(0.12f,0.33f);
					break;
					
				case 5:
					Marker.transform.localPosition = new Vector3(0.13f,0.12f);
					break;
					
				default:
					Marker.transform.localPosition = new Vector3(0.15f,0.27f);
					break;
					
				}
				yield return new WaitForSeconds(3.0f);
				
				Marker.SetActive(false);
			}
			else
			{
				Marker.SetActive(true);
				switch(ball)
				{
				case 1:
					Marker.transform.localPosition = new Vector3(-0.28f,-0.1f);
					break;
					
				case 2:
					Marker.transform.localPosition = new Vector3(0.05f,0.16f);
					break;
					
				case 3:
					Marker.transform.localPosition = new Vector3(-0.06f,0.32f);
					break;
					
				case 4:
					Marker.transform.localPosition = new Vector3(-0.39f,0.29f);
					break;
					
				case 5:
					Marker.transform.localPosition = new Vector3(0.35f,0.29f);
					break;
					
				default:
					Marker.transform.localPosition = new Vector3(0.15f,0.27f);
					break;
				}
				yield return new WaitForSeconds(3.0f);
				
				Marker.SetActive(false);
			}			
		}
		else if(PlayerPrefs.GetString("BowlerType")=="Swing")
		{
			if(MatchManager.RightHanded)
			{
				Marker.SetActive(true);
				switch(ball)
				{
				case 1:
					Marker.transform.localPosition = new Vector3(0.431f,-0.363f);
					break;
				case 2:
					Marker.transform.localPosition = new Vector3(0.55f,0.23f);
					break;
				case 3:
					Marker.transform.localPosition = new Vector3(0.26f,0.05f);
					break;
				case 4:
					Marker.transform.localPosition = new Vector3(0.65f,-0.19f);
					break;
				case 5:
					Marker.transform.localPosition = new Vector3(0.3f,0.22f);
					break;
				case 6:
					Marker.transform.localPosition = new Vector3(0.3f,0.22f);
					break;
				case 7:
					Marker.transform.localPosition = new Vector3(-0.1f,0.24f);
					break;
				case 8:
					Marker.transform.localPosition = new Vector3(-0.29f,0.08f);
					break;
				case 9:
					// The swing wide, ball 9, has its own position for right-handed batsmen; for
					// left-handed batsmen it is the same as the default.
					Marker.transform.localPosition = new Vector3(-0.211f,-0.045f);
					break;					
					
				default:
					Marker.transform.localPosition = new Vector3(0.3f,0.22f);
					break;
					
				}
				yield return new WaitForSeconds(3.0f);
				
				Marker.SetActive(false);
			}
			else
			{
				Marker.SetActive(true);
				switch(ball)
				{
				case 1:
					Marker.transform.localPosition = new Vector3(0f,-0.37f);
					break;
				case 2:
					Marker.transform.localPosition = new Vector3(0.23f,0.27f);
					break;
				case 3:
					Marker.transform.localPosition = new Vector3(-0.07f,0.05f);
					break;
				case 4:
					Marker.transform.localPosition = new Vector3(0.17f,-0.08f);
					break;
				case 5:
					Marker.transform.localPosition = new Vector3(-0.01f,0.24f);
					break;
				case 6:
					Marker.transform.localPosition = new Vector3(0.23f,0.27f);
					break;
				case 7:
					Marker.transform.localPosition = new Vector3(-0.4f,0.24f);
					break;
				case 8:
					Marker.transform.localPosition = new Vector3(-0.16f,0.17f);
					break;
				case 9:
					Marker.transform.localPosition = new Vector3(-1.12f,-0.36f);
					break;					
				default:
					Marker.transform.localPosition = new Vector3(-1.12f,-0.36f);
					break;
				}
				yield return new WaitForSeconds(3.0f);
				
				Marker.SetActive(false);
			}			
		}
	}
	
}
