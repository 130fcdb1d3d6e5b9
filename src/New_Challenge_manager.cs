/*
 * Decides whether a finished challenge match was won, records the result and sends the player back
 * to the menu. checkChallenge reads the current level and challenge from TransitionEffect and
 * picks the matching rule. On success it marks that challenge's slot in one of five static
 * ten-slot arrays, saves the array to PlayerPrefs and starts the Challenge_win coroutine.
 * Challenge_win advances the win streak, grants level-completion achievements, reschedules an
 * Android reminder and loads MenuScene. Challenge_lose logs the loss reason, resets the streak and
 * loads MenuScene. Start must run first so the arrays hold saved progress before any result is
 * written over them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using Prime31;



/// <summary>
/// Unity component that owns the end-of-challenge flow. Every result flag and progress array it
/// writes is static, so the values outlive the scene switch to MenuScene that both end coroutines
/// perform.
/// </summary>
public class New_Challenge_manager : MonoBehaviour 

{
		/// <summary>
		/// Set true by Challenge_win and false by Challenge_lose, each time together with
		/// Challenge_won. Because it is static, the last result is still readable after the menu
		/// scene has loaded.
		/// </summary>
		public static bool isChallengeWon = false;
		#region challenge bool
		/// <summary>
		/// Paired with Challenge_lost: each end coroutine sets one of them true and the other
		/// false, so once either coroutine has run exactly one of the two is true. Before either
		/// runs, both start false.
		/// </summary>
		public static bool Challenge_won = false;
		public static bool Challenge_lost = false;
		#endregion

		/// <summary>
		/// Result panel for the challenge; Start hides it so a new match begins without it on
		/// screen.
		/// </summary>
		public GameObject challengePopUp;
		public int score, runCounter, balls;
		public Text challengeText;
		public Text playerOversNetPracticeText;

		public int overBall,over;
		/// <summary>
		/// Shown by StartInGame while InGameScene loads in the background; nothing in this class
		/// hides it again.
		/// </summary>
		public GameObject loadingScreen;

		#region Achievements
		/// <summary>
		/// Win flags for level 1, one slot per challenge: challenge n of the level is slot n-1, 1
		/// means won and 0 means not yet won. All five level arrays share this layout. They start
		/// as ten zeros and are replaced by the saved copy in Start when one exists. Example:
		/// winning level 1 challenge 4 writes level_1_challenge_win[3] = 1.
		/// </summary>
		public static int[] level_1_challenge_win = new int[10]; 
		public static int[] level_2_challenge_win = new int[10]; 
		public static int[] level_3_challenge_win = new int[10]; 
		public static int[] level_4_challenge_win = new int[10];
		public static int[] level_5_challenge_win = new int[10]; 
		/// <summary>
		/// One flag per achievement, in the order Amateur, SemiProfessional, Professional,
		/// WorldClass, Legendary, copied from AchievementsScript in Start. Challenge_win reads it
		/// to find the lowest level whose achievement is still missing. It is not updated when
		/// Challenge_win itself grants an achievement, so it reflects the state at Start.
		/// </summary>
		public static bool[] AchievedAchievements= new bool[5];
		public New_Challenge_manager _inst;
		/// <summary>
		/// Running count of won challenge slots passed by the reminder scan in Challenge_win. It is
		/// an instance field and nothing in this class clears it, so its count carries over between
		/// calls on the same instance.
		/// </summary>
		private int counter;
		/// <summary>
		/// Level, 1 to 5, chosen for the fallback reminder once counter reaches 10. It keeps its
		/// previous value, which starts at 0, when every AchievedAchievements entry is true.
		/// </summary>
		private int localcount_of_level;
		#endregion

		/// <summary>
		/// Prepares the scene and loads saved progress. PlayerPrefsX stores a whole int array under
		/// one key, so each level's array is replaced in one step. A missing key leaves the static
		/// array as it was, which on a first launch is ten zeros.
		/// </summary>
		void Start()
		{
				challengePopUp.SetActive (false);
				// The net-practice overs label starts from "0" for the new match.
				playerOversNetPracticeText.text = "0";
				//retrive achievements values from player pref and save in the array
				if (PlayerPrefs.HasKey("level_1_challenge_win")) {
						// The array read back has whatever length was saved. The later loops use
						// its Length, while checkChallenge writes the fixed slots 0 to 9.
						level_1_challenge_win = PlayerPrefsX.GetIntArray("level_1_challenge_win");
				}
				if (PlayerPrefs.HasKey("level_2_challenge_win")) {
						level_2_challenge_win = PlayerPrefsX.GetIntArray("level_2_challenge_win");
				}
				if (PlayerPrefs.HasKey("level_3_challenge_win")) {
						level_3_challenge_win = PlayerPrefsX.GetIntArray("level_3_challenge_win");
				}
				if (PlayerPrefs.HasKey("level_4_challenge_win")) {
						level_4_challenge_win = PlayerPrefsX.GetIntArray("level_4_challenge_win");
				}
				if (PlayerPrefs.HasKey("level_5_challenge_win")) {
						level_5_challenge_win = PlayerPrefsX.GetIntArray("level_5_challenge_win");
				}
				// Only true values are copied. Because AchievedAchievements is static, a slot set
				// true by an earlier Start stays true even if the matching AchievementsScript flag
				// is false now.
				if(AchievementsScript.isAmateur){
						AchievedAchievements[0] = true;
				}
				if(AchievementsScript.isSemiProfessional){
						AchievedAchievements[1] = true;
				}
				if(AchievementsScript.isProfessional){
						AchievedAchievements[2] = true;
				}
				if (AchievementsScript.isWorldClass) {
						AchievedAchievements[3] = true;
				}
				if(AchievementsScript.isLegendary)
				{
						AchievedAchievements[4] = true;
				}

		}

		/// <summary>
		/// Restarts the challenge. It switches to the Blank scene and sets Time.timeScale back to
		/// 1, because time scale is global and a stopped or slowed value would otherwise carry into
		/// the next scene. It then starts StartInGame, which loads InGameScene in the background.
		/// </summary>
		public void retryChallenge()
		{
				Application.LoadLevel("Blank");
				Time.timeScale = 1f;
				// The coroutine is started by its string name, so StartInGame must keep exactly
				// that name for this call to find it.
				StartCoroutine("StartInGame");
		}
    /// <summary>
    /// Begins the asynchronous load of InGameScene, shows loadingScreen while the load runs, and
    /// resumes once the load has completed.
    /// </summary>
    private IEnumerator StartInGame()
    {
        AsyncOperation async = Application.LoadLevelAsync("InGameScene");
        loadingScreen.SetActive(true);
        // Yielding the AsyncOperation resumes this coroutine only after the load finishes. Nothing
        // follows the yield, so the loading screen is not hidden here.
        yield return async;
    }

		/// <summary>
		/// Returns to the menu. Time scale is reset before the load so the menu runs at normal
		/// speed whatever the match left it at.
		/// </summary>
		public void quitChallenge()
		{   Time.timeScale = 1f;
				Application.LoadLevel ("MenuScene");
		}


		#region challenge win and lose conditions
	/// <summary>
	/// Tests the finished innings against the rule for the current level and challenge, which come
	/// from TransitionEffect rather than from the parameters. Most challenges require score &gt;=
	/// opponentscore within 10 overs and with fewer than 10 wickets. A few replace the score test
	/// with a boundary count from MatchManager. On success it logs to Flurry, sets the challenge's
	/// slot to 1, saves the whole level array and starts Challenge_win. On failure, or for a level
	/// or challenge number outside 1 to 10, it changes nothing; this method never starts
	/// Challenge_lose.
	/// </summary>
	public void checkChallenge(int score,int overs,int wickets,int opponentscore)
		{
				// A level from 1 to 5 selects an outer case; any other value matches no case and
				// the method returns without effect.
				int level_counter = TransitionEffect.current_level_numb;
				// A challenge from 1 to 10 selects the inner case, and that number minus one is
				// the array slot written.
				int challenge_counter = TransitionEffect.current_challenge_numb;

				switch (level_counter)// challenges from 1 to 10, level 1 win condition 
				{
				case 1:
						switch (challenge_counter)
						{
						case 1:  
								// Standard rule, traced: score 120 against opponentscore 118, with
								// 9 overs and 4 wickets, passes all three tests. A tie at 118 also
								// passes because the test is >=. Ten wickets or 11 overs fails
								// whatever the score.
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										// The Flurry parameter is the number of power shots spent
										// this match: the count when the game started minus the
										// current count. For example, 8 at the start and 5 now
										// logs "3".
										FlurryHelper.LogEvent ("Level 1 - Challenge 1 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										// Writing 1 changes nothing when the slot is already 1, so
										// replaying a won challenge leaves the array as it was.
										// The rest of the win path, including the streak and the
										// reminder, still runs.
										level_1_challenge_win[0] = 1;
										// The whole level array is written back, so every other
										// slot of level 1 is saved with its value in memory. That
										// is why Start must load the saved copy first: otherwise
										// older wins would be overwritten with zeros.
										PlayerPrefsX.SetIntArray ("level_1_challenge_win", level_1_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 2:	
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 1 - Challenge 2 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_1_challenge_win[1] = 1;
										PlayerPrefsX.SetIntArray ("level_1_challenge_win", level_1_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 3:	
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{	
										FlurryHelper.LogEvent ("Level 1 - Challenge 3 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_1_challenge_win[2] = 1;
										PlayerPrefsX.SetIntArray ("level_1_challenge_win", level_1_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 4:	
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 1 - Challenge 4 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_1_challenge_win[3] = 1;
										PlayerPrefsX.SetIntArray ("level_1_challenge_win", level_1_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 5:	
								// Boundary challenge: the score is not compared, only
								// MatchManager.total_fours >= 10 within the over and wicket
								// limits. Ten fours with a losing total still counts as a win, and
								// nine fours with a winning total does not.
								if(MatchManager.total_fours >= 10 && overs <= 10 && wickets < 10)
								{   
										FlurryHelper.LogEvent ("Level 1 - Challenge 5 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_1_challenge_win[4] = 1;
										PlayerPrefsX.SetIntArray ("level_1_challenge_win", level_1_challenge_win);
									// save in Player Prefs.
										MatchManager.total_fours = 0;
										// total_fours is zeroed just before this call, and only on
										// the win path. When the test fails, this method leaves
										// the count as it is.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 6:
								// Challenge 6 goes back to the standard score rule after the
								// fours-only rule of challenge 5.
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 1 - Challenge 6 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_1_challenge_win[5] = 1;
										PlayerPrefsX.SetIntArray ("level_1_challenge_win", level_1_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 7:
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 1 - Challenge 7 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_1_challenge_win[6] = 1;
										PlayerPrefsX.SetIntArray ("level_1_challenge_win", level_1_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 8:
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 1 - Challenge 8 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_1_challenge_win[7] = 1;
										PlayerPrefsX.SetIntArray ("level_1_challenge_win", level_1_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 9:	
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 1 - Challenge 9 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_1_challenge_win[8] = 1;
										PlayerPrefsX.SetIntArray ("level_1_challenge_win", level_1_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 10:
								// Sixes challenge: at least 6 sixes within the limits, with the
								// score ignored. For example, 6 sixes passes and 5 does not,
								// whatever the total.
								if(MatchManager.total_sixes >= 6 && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 1 - Challenge 10 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_1_challenge_win[9] = 1;
										PlayerPrefsX.SetIntArray ("level_1_challenge_win", level_1_challenge_win);
									// save in Player Prefs.
										MatchManager.total_sixes = 0;
										// total_sixes is cleared just before Challenge_win starts,
										// and only when this test has passed.
										StartCoroutine ("Challenge_win");
								}
								break;
						}
						break;
				case 2:  // level 2 win condition
						// Level 2 uses the standard score rule for all ten challenges; only the
						// array and the slot differ from case to case.
						switch (challenge_counter)
						{
						case 1:	
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{ 
										FlurryHelper.LogEvent ("Level 2 - Challenge 1 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										// Challenge 1 of level 2 maps to slot 0 of the level 2
										// array, and the level 1 array is not touched.
										level_2_challenge_win[0] = 1;
										PlayerPrefsX.SetIntArray ("level_2_challenge_win", level_2_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 2:	
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 2 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_2_challenge_win[1] = 1;
										PlayerPrefsX.SetIntArray ("level_2_challenge_win", level_2_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;	
						case 3:
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 3 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_2_challenge_win[2] = 1;
										PlayerPrefsX.SetIntArray ("level_2_challenge_win", level_2_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 4:
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 4 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_2_challenge_win[3] = 1;
										PlayerPrefsX.SetIntArray ("level_2_challenge_win", level_2_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 5:
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										// Here Challenge_win is started before the log and the
										// save. StartCoroutine runs the coroutine only up to its
										// first yield, and that yield comes before it reads
										// PlayerPrefs, so the save below still lands first. The
										// only difference is that the two Flurry events are sent
										// in the other order.
										StartCoroutine ("Challenge_win");
										FlurryHelper.LogEvent ("Level 2 - Challenge 5 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_2_challenge_win[4] = 1;
										PlayerPrefsX.SetIntArray ("level_2_challenge_win", level_2_challenge_win);
									// save in Player Prefs.
								}
								break;
						case 6:
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 6 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_2_challenge_win[5] = 1;
										PlayerPrefsX.SetIntArray ("level_2_challenge_win", level_2_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 7:
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 7 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_2_challenge_win[6] = 1;
										PlayerPrefsX.SetIntArray ("level_2_challenge_win", level_2_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 8:
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 8 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_2_challenge_win[7] = 1;
										PlayerPrefsX.SetIntArray ("level_2_challenge_win", level_2_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 9:
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 9 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_2_challenge_win[8] = 1;
										PlayerPrefsX.SetIntArray ("level_2_challenge_win", level_2_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 10:
								// Last level 2 case. Winning it does not grant anything by itself:
								// the achievement pass in Challenge_win needs all ten level 2
								// slots set before it grants SemiProfessional.
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 10 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_2_challenge_win[9] = 1;
										PlayerPrefsX.SetIntArray ("level_2_challenge_win", level_2_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						}
						break;
				case 3:	// level 3 win condition
						// Level 3 uses the score rule except for two boundary rules, challenges 3
						// and 9.
						switch (challenge_counter)
						{
						case 1:	
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 1 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_3_challenge_win[0] = 1;
										PlayerPrefsX.SetIntArray ("level_3_challenge_win", level_3_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;	
						case 2:	
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 2 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_3_challenge_win[1] = 1;
										PlayerPrefsX.SetIntArray ("level_3_challenge_win", level_3_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 3:
								// Fours and sixes are added together: 6 fours plus 4 sixes reaches
								// 10 and wins, with the score not compared. Seven fours plus two
								// sixes, which is 9, fails.
								if(MatchManager.total_fours + MatchManager.total_sixes >= 10
								   && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 3 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_3_challenge_win[2] = 1;
										PlayerPrefsX.SetIntArray ("level_3_challenge_win", level_3_challenge_win);
									// save in Player Prefs.
										MatchManager.total_fours = 0;
										MatchManager.total_sixes = 0;
										// Both boundary counters were cleared just above, because
										// both fed the test.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 4:	
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 4 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_3_challenge_win[3] = 1;
										PlayerPrefsX.SetIntArray ("level_3_challenge_win", level_3_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 5:	
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 5 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_3_challenge_win[4] = 1;
										PlayerPrefsX.SetIntArray ("level_3_challenge_win", level_3_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 6:
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 6 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_3_challenge_win[5] = 1;
										PlayerPrefsX.SetIntArray ("level_3_challenge_win", level_3_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 7:
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 7 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_3_challenge_win[6] = 1;
										PlayerPrefsX.SetIntArray ("level_3_challenge_win", level_3_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 8:
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 8 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_3_challenge_win[7] = 1;
										PlayerPrefsX.SetIntArray ("level_3_challenge_win", level_3_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 9:
								// At least 5 sixes within the limits, with the score ignored; 4
								// sixes with a winning total fails.
								if(MatchManager.total_sixes >= 5 && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 9 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_3_challenge_win[8] = 1;
										PlayerPrefsX.SetIntArray ("level_3_challenge_win", level_3_challenge_win);
									// save in Player Prefs.
										MatchManager.total_sixes = 0;
										// Only total_sixes was cleared just above; total_fours
										// took no part in this test and keeps its value.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 10:
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 10 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_3_challenge_win[9] = 1;
										PlayerPrefsX.SetIntArray ("level_3_challenge_win", level_3_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								// Last level 3 case. The Professional achievement in Challenge_win
								// counts won slots, so it needs all ten slots of level 3 set, in
								// any order.
								break;
						}
						break;
				case 4:  //level 4 win condition
						// Level 4 uses the score rule for every challenge except challenge 3.
						switch (challenge_counter)
						{
						case 1:
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 1 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_4_challenge_win[0] = 1;
										PlayerPrefsX.SetIntArray ("level_4_challenge_win", level_4_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 2:	
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 2 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_4_challenge_win[1] = 1;
										PlayerPrefsX.SetIntArray ("level_4_challenge_win", level_4_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 3:
								// Needs total_fours >= 9, one fewer than level 1 challenge 5, with
								// the score ignored.
								if(MatchManager.total_fours>= 9 && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 3 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_4_challenge_win[2] = 1;
										PlayerPrefsX.SetIntArray ("level_4_challenge_win", level_4_challenge_win);
									// save in Player Prefs.
										MatchManager.total_fours = 0;
										// total_fours was zeroed just above, only on this win
										// path.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 4:	
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 4 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_4_challenge_win[3] = 1;
										PlayerPrefsX.SetIntArray ("level_4_challenge_win", level_4_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 5:	
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 5 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_4_challenge_win[4] = 1;
										PlayerPrefsX.SetIntArray ("level_4_challenge_win", level_4_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 6:
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 6 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_4_challenge_win[5] = 1;
										PlayerPrefsX.SetIntArray ("level_4_challenge_win", level_4_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 7:
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 7 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_4_challenge_win[6] = 1;
										PlayerPrefsX.SetIntArray ("level_4_challenge_win", level_4_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 8:
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 8 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_4_challenge_win[7] = 1;
										PlayerPrefsX.SetIntArray ("level_4_challenge_win", level_4_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 9:
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 9 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_4_challenge_win[8] = 1;
										PlayerPrefsX.SetIntArray ("level_4_challenge_win", level_4_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 10:
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 10 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_4_challenge_win[9] = 1;
										PlayerPrefsX.SetIntArray ("level_4_challenge_win", level_4_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								// Last level 4 case. The WorldClass achievement depends on all ten
								// level 4 slots being 1, not on winning this challenge in
								// particular.
								break;
						}
						break;
				case 5:	//level 5 win condition
						// Level 5 has three boundary rules, for challenges 1, 6 and 9, and uses
						// the score rule for the rest.
						switch (challenge_counter)
						{
						case 1:	
								// Fours plus sixes of 10 or more: for example, 7 fours and 3 sixes
								// make 10 and win regardless of score.
								if(MatchManager.total_fours + MatchManager.total_sixes >= 10 && overs <= 10 &&
								   wickets < 10)
								{ 
										FlurryHelper.LogEvent ("Level 5 - Challenge 1 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_5_challenge_win[0] = 1;
										PlayerPrefsX.SetIntArray ("level_5_challenge_win", level_5_challenge_win);
									// save in Player Prefs.
										MatchManager.total_fours = 0;
										MatchManager.total_sixes = 0;
										// Both counters were cleared just above, before
										// Challenge_win starts.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 2:	
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 2 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_5_challenge_win[1] = 1;
										PlayerPrefsX.SetIntArray ("level_5_challenge_win", level_5_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 3:	
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 3 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_5_challenge_win[2] = 1;
										PlayerPrefsX.SetIntArray ("level_5_challenge_win", level_5_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 4:	
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 4 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_5_challenge_win[3] = 1;
										PlayerPrefsX.SetIntArray ("level_5_challenge_win", level_5_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 5:	
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 5 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_5_challenge_win[4] = 1;
										PlayerPrefsX.SetIntArray ("level_5_challenge_win", level_5_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 6:
								// Needs 12 or more fours, the highest fours target among these
								// rules; 11 fours fails even with a winning total.
								if(MatchManager.total_fours >= 12 && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 6 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_5_challenge_win[5] = 1;
										PlayerPrefsX.SetIntArray ("level_5_challenge_win", level_5_challenge_win);
									// save in Player Prefs.
										MatchManager.total_fours = 0;
										StartCoroutine ("Challenge_win");
								}
								break;
						case 7:
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 7 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_5_challenge_win[6] = 1;
										PlayerPrefsX.SetIntArray ("level_5_challenge_win", level_5_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 8:
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 8 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_5_challenge_win[7] = 1;
										PlayerPrefsX.SetIntArray ("level_5_challenge_win", level_5_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 9:
								// Same combined count with a lower bar of 6, for example 4 fours
								// plus 2 sixes. The wicket and over tests are written in the other
								// order but mean the same.
								if(MatchManager.total_fours + MatchManager.total_sixes >= 6 && wickets < 10 && overs <= 10)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 9 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_5_challenge_win[8] = 1;
										PlayerPrefsX.SetIntArray ("level_5_challenge_win", level_5_challenge_win);
									// save in Player Prefs.
										MatchManager.total_fours = 0;
										MatchManager.total_sixes = 0;
										// Both boundary counters were reset just above, as in the
										// other combined-count rules.
										StartCoroutine ("Challenge_win");
								}
								break;
						case 10:
								if(score >= opponentscore && overs <= 10 && wickets < 10)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 10 - Match Win", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString()});
										level_5_challenge_win[9] = 1;
										PlayerPrefsX.SetIntArray ("level_5_challenge_win", level_5_challenge_win);
									// save in Player Prefs.
										StartCoroutine ("Challenge_win");
								}
								// Last level 5 case. When all ten level 5 slots are set,
								// Challenge_win grants Legendary, the final achievement in
								// AchievedAchievements.
								break;
						}
						break;

				}
		}

		/// <summary>
		/// Completes a win. Its first yield waits for the end of the frame, so the caller has
		/// finished saving before the steps below read PlayerPrefs. It then records the challenge
		/// in MatchManager's retry fields, sets the result flags, advances the win streak, grants
		/// level achievements and reschedules the reminder notification. Loading MenuScene is the
		/// last step, so all of this runs before the scene is asked to change.
		/// </summary>
		IEnumerator Challenge_win()
		{
			// Sent before the yield, so it goes out in the same frame as the win check.
			FlurryHelper.LogEvent ("End Screen - Chal");
			yield return new WaitForEndOfFrame();
				// Copied after the yield from the same TransitionEffect values that checkChallenge
				// switched on.
				MatchManager.Retry_lvl_numb = TransitionEffect.current_level_numb;
				MatchManager.Retry_chlng_numb = TransitionEffect.current_challenge_numb;
				isChallengeWon = true;
				Challenge_won = true;
				Challenge_lost = false;

				// Win streak update. When a saved WinStreak key exists and the current streak has
				// caught up with the leaderboard value, both counters rise and the new best is
				// reported; otherwise only the current streak rises. Example: WinStreak 4 and
				// WinStreakForLeaderBoard 4 become 5 and 5, and 5 is reported. WinStreak 2 and 5
				// become 3 and 5, with no report. Nothing here writes WinStreak back to
				// PlayerPrefs.
				if (PlayerPrefs.HasKey("WinStreak")) {
						if ( CareerScript.WinStreak >= CareerScript.WinStreakForLeaderBoard)
						{
								CareerScript.WinStreak++;
								CareerScript.WinStreakForLeaderBoard++;
								// The callback returns without looking at success, so the outcome
								// of the report has no effect on this method.
								Social.ReportScore( CareerScript.WinStreakForLeaderBoard, "YOUR_LEADERBOARD_ID", (success) => 
								                   {
										return;
								});
						}
						else{
								CareerScript.WinStreak++;
						}
				} else
				{
						// Without the key, both counters rise together and nothing is reported;
						// for example, 0 and 0 become 1 and 1.
						CareerScript.WinStreak ++;
						CareerScript.WinStreakForLeaderBoard++;
				}

				#region achivement logic
				// Achievement pass. For each level with saved progress, the saved array is
				// reloaded and its won slots are counted. When the count reaches 10 and the
				// level's flag is still false, the flag is set, the achievement is logged through
				// EndScreenScript, and 5 power shots are added. With ten-slot arrays, a count of
				// 10 means every challenge of that level has been won.
				int completed_challenges_1 = 0;
				int completed_challenges_2 = 0;
				int completed_challenges_3 = 0;
				int completed_challenges_4 = 0;
				int completed_challenges_5 = 0;

				if (PlayerPrefs.HasKey ("level_1_challenge_win")) {
						// Reloading from PlayerPrefs picks up the array that checkChallenge has
						// just saved, and it also replaces the static copy in memory.
						level_1_challenge_win = PlayerPrefsX.GetIntArray ("level_1_challenge_win");
						for (int i = 0; i < level_1_challenge_win.Length; i++) {
								if (level_1_challenge_win [i] == 1) {
										completed_challenges_1++;
										// The check sits inside the loop, so it passes on the
										// tenth won slot. The flag test limits the reward to once
										// per level, even though this pass runs after every later
										// win.
										if (completed_challenges_1 >= 10 && AchievementsScript.isAmateur == false) {
												AchievementsScript.isAmateur = true;
												print("an Amateur you are.");
												EndScreenScript._inst.LogAchivements ();
												// PlayerPrefs.Save is called only in this level 1
												// branch of the achievement pass.
												PlayerPrefs.Save ();
												// The reward adds 5 to the shared total, so 12
												// becomes 17, and CallUpdate receives the new total.
												StoreHelper.totalPowerShots += 5;
												PowerShotScript.CallUpdate (StoreHelper.totalPowerShots);
										}
								}
						}
				}

				if (PlayerPrefs.HasKey ("level_2_challenge_win")) {
						// Level 2 follows the same steps for the SemiProfessional flag, without
						// the print or the Save call.
						level_2_challenge_win = PlayerPrefsX.GetIntArray ("level_2_challenge_win");
						for (int i = 0; i < level_2_challenge_win.Length; i++) {
								if (level_2_challenge_win [i] == 1) {
										completed_challenges_2++;
										if (completed_challenges_2 >= 10 && AchievementsScript.isSemiProfessional == false) {
												AchievementsScript.isSemiProfessional = true;
												EndScreenScript._inst.LogAchivements ();
												StoreHelper.totalPowerShots += 5;
												PowerShotScript.CallUpdate (StoreHelper.totalPowerShots);
										}
								}
						}
				}

				if (PlayerPrefs.HasKey ("level_3_challenge_win")) {
						// Level 3 counts toward Professional. Wins under the boundary rules count
						// like any others, because checkChallenge stores every win as 1.
						level_3_challenge_win = PlayerPrefsX.GetIntArray ("level_3_challenge_win");
						for (int i = 0; i < level_3_challenge_win.Length; i++) {
								if (level_3_challenge_win [i] == 1) {
										completed_challenges_3++;
										if (completed_challenges_3 >= 10 && AchievementsScript.isProfessional == false) {
												AchievementsScript.isProfessional = true;
												EndScreenScript._inst.LogAchivements ();
												StoreHelper.totalPowerShots += 5;
												PowerShotScript.CallUpdate (StoreHelper.totalPowerShots);
										}
								}
						}
				}

				if (PlayerPrefs.HasKey ("level_4_challenge_win")) {
						// Level 4 counts toward WorldClass. A slot holding any value other than 1
						// is not counted, so only slots set by checkChallenge add to the total.
						level_4_challenge_win = PlayerPrefsX.GetIntArray ("level_4_challenge_win");
						for (int i = 0; i < level_4_challenge_win.Length; i++) {
								if (level_4_challenge_win [i] == 1) {
										completed_challenges_4++;
										if (completed_challenges_4 >= 10 && AchievementsScript.isWorldClass == false) {
												AchievementsScript.isWorldClass = true;
												EndScreenScript._inst.LogAchivements ();
												StoreHelper.totalPowerShots += 5;
												PowerShotScript.CallUpdate (StoreHelper.totalPowerShots);
										}
								}
						}
				}

				if (PlayerPrefs.HasKey ("level_5_challenge_win")) {
						// Level 5 counts toward Legendary. If its saved key does not exist yet,
						// this block is skipped and completed_challenges_5 stays 0.
						level_5_challenge_win = PlayerPrefsX.GetIntArray ("level_5_challenge_win");
						for (int i = 0; i < level_5_challenge_win.Length; i++) {
								if (level_5_challenge_win [i] == 1) {
										completed_challenges_5++;
										if (completed_challenges_5 >= 10 && AchievementsScript.isLegendary == false) {
												AchievementsScript.isLegendary = true;
												EndScreenScript._inst.LogAchivements ();
												StoreHelper.totalPowerShots += 5;
												PowerShotScript.CallUpdate (StoreHelper.totalPowerShots);
										}
								}
						}
				}
				#endregion

				#region  Local push notifications call back
				int PNS_timer;
				// PlayerPrefs.GetInt returns 0 for a missing key, so both an unset key and a
				// stored 0 select the default. Any other stored value, such as 86400, is used as
				// the delay unchanged.
				if (PlayerPrefs.GetInt ("PNS_timer_prefs") == 0) {
						PNS_timer = 172800; // 2 days in seconds
				} else {
						PNS_timer = PlayerPrefs.GetInt ("PNS_timer_prefs");
				}
				// Reminder scheduling for the level just played. The scan walks that level's slots
				// in order. At the first slot still 0 it cancels the stored notification,
				// schedules one for that challenge after PNS_timer seconds, stores the new id and
				// stops. Each won slot passed on the way increments counter. Example: slots
				// 1,1,0,... add 2 to counter and schedule a reminder for challenge 3.
				switch (TransitionEffect.current_level_numb) {
				case 1:  
						for (int i = 0; i < level_1_challenge_win.Length; i++) {
								if (level_1_challenge_win [i] == 0) {
										// The id kept in GameConstants.LocalPNSNotification is
										// cancelled before the new id is stored over it. Without
										// the cancel, the earlier reminder's id would be lost
										// while that reminder stayed scheduled.
										EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
										// The delay is PNS_timer in seconds.
										// Challenge numbers in the text are 1-based, so index 3
										// reads as challenge 4.
										GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
										PNS_timer, "Power Cricket T20",
						                                         "Challenge " + (i + 1) + " of level 1 waiting 2b completed! Play Now",
						                                         "Challenge " + (i + 1) + " of level 1 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
										// The break ends the scan at the first unwon challenge.
										// Later unwon slots get no reminder, and counter stops
										// growing for this call.
										break;
								}
								// Reached only for won slots. counter keeps its value between
								// calls on the same instance.
								counter++;
								// The threshold is checked after every won slot. On a first call
								// with all ten slots won, counter reaches 10 at index 9. When
								// earlier calls have already raised counter, the threshold is met
								// sooner, and the block below can run for several slots in one
								// call.
								if (counter >= 10) {

										// Descending walk that assigns j + 1 for every false
										// entry, so the value left at the end is the lowest
										// unachieved level. Example: {true, true, false, false,
										// false} assigns 5, then 4, then 3, leaving 3. If all five
										// entries are true, localcount_of_level keeps its previous
										// value, initially 0, and none of the branches below runs.
										for (int j = AchievedAchievements.Length - 1; j >= 0; j--) {
												if (AchievedAchievements [j] == false) {
														localcount_of_level = j + 1;
												}
										}
										// The chosen level's array is scanned the same way. Its
										// first 0 slot gets the reminder, replacing any reminder
										// already scheduled in this call.
										if (localcount_of_level == 1) {

												for (int incre = 0; incre < level_1_challenge_win.Length; incre++) {
														if (level_1_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20",
										                                                         "Challenge " + (incre + 1) + " of level 1 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 1 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}
										// Level 2 fallback: with level_2_challenge_win holding
										// 1,1,1,1,1,0,... the reminder names challenge 6 of level
										// 2.
										if (localcount_of_level == 2) {

												for (int incre = 0; incre < level_2_challenge_win.Length; incre++) {
														if (level_2_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20",
										                                                         "Challenge " + (incre + 1) + " of level 2 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 2 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}
										// Level 3 fallback. If level 3 has no 0 slot, nothing is
										// cancelled or scheduled here, and the stored reminder
										// stays as it was.
										if (localcount_of_level == 3) {

												for (int incre = 0; incre < level_3_challenge_win.Length; incre++) {
														if (level_3_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20",
										                                                         "Challenge " + (incre + 1) + " of level 3 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 3 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}
										// Level 4 fallback, chosen when levels 1 to 3 have their
										// achievements in the Start snapshot and WorldClass does
										// not.
										if (localcount_of_level == 4) {

												for (int incre = 0; incre < level_4_challenge_win.Length; incre++) {
														if (level_4_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20",
										                                                         "Challenge " + (incre + 1) + " of level 4 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 4 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}
										// Level 5 fallback. As the last branch, it is the one used
										// when only the Legendary flag is missing.
										if (localcount_of_level == 5) {

												for (int incre = 0; incre < level_5_challenge_win.Length; incre++) {
														if (level_5_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20",
										                                                         "Challenge " + (incre + 1) + " of level 5 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 5 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}
								}
						}
						break;
				// Level 2 played: same scan and fallback as for level 1, starting from
				// level_2_challenge_win.
				case 2:  
						for (int i = 0; i < level_2_challenge_win.Length; i++) {
								if (level_2_challenge_win [i] == 0) {
										EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
										GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
										PNS_timer, "Power Cricket T20",
						                                         "Challenge " + (i + 1) + " of level 2 waiting 2b completed! Play Now",
						                                         "Challenge " + (i + 1) + " of level 2 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
										break;
								}
								counter++;
								// The fallback choice uses the same AchievedAchievements snapshot
								// taken in Start. An achievement granted earlier in this call by
								// the achievement pass still counts as missing here.
								if (counter >= 10) {

										for (int j = AchievedAchievements.Length - 1; j >= 0; j--) {
												if (AchievedAchievements [j] == false) {
														localcount_of_level = j+1;
												}
										}
										// Level 1 fallback. It can be chosen even while level 2 is
										// being played, because the choice depends only on the
										// achievement snapshot.
										if (localcount_of_level == 1) {

												for (int incre = 0; incre < level_1_challenge_win.Length; incre++) {
														if (level_1_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20", 
										                                                         "Challenge " + (incre + 1) + " of level 1 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 1 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}
										// Level 2 fallback. When it matches the level just played,
										// it repeats the same scan over level_2_challenge_win.
										if (localcount_of_level == 2) {
												
												for (int incre = 0; incre < level_2_challenge_win.Length; incre++) {
														if (level_2_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20",
										                                                         "Challenge " + (incre + 1) + " of level 2 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 2 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}
										// Level 3 fallback: the first 0 slot of
										// level_3_challenge_win gets the reminder, and its index
										// plus one is the challenge number in the text.
										if (localcount_of_level == 3) {

												for (int incre = 0; incre < level_3_challenge_win.Length; incre++) {
														if (level_3_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20",
										                                                         "Challenge " + (incre + 1) + " of level 3 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 3 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}
										// Level 4 fallback: the slots come from
										// level_4_challenge_win.
										if (localcount_of_level == 4) {

												for (int incre = 0; incre < level_5_challenge_win.Length; incre++) {
														if (level_4_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20",
										                                                         "Challenge " + (incre + 1) + " of level 4 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 4 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}
										// Level 5 fallback, reached when only the Legendary flag
										// is false in the snapshot.
										if (localcount_of_level == 5) {

												for (int incre = 0; incre < level_5_challenge_win.Length; incre++) {
														if (level_5_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20",
										                                                         "Challenge " + (incre + 1) + " of level 5 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 5 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}

								}
						}
						break;
				// Level 3 played: scan of level_3_challenge_win, followed by the shared fallback.
				case 3:
						for (int i = 0; i < level_3_challenge_win.Length; i++) {
								if (level_3_challenge_win [i] == 0) {
										EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
										GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
										PNS_timer, "Power Cricket T20",
						                                         "Challenge " + (i + 1) + " of level 3 waiting 2b completed! Play Now",
						                                         "Challenge " + (i + 1) + " of level 3 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
										break;
								}

								counter++;
								if (counter >= 10) {

										// Another trace: with only index 0 true, the walk assigns
										// 5, 4, 3 and then 2, leaving 2. The reminder therefore
										// moves to level 2 even though level 3 was just played.
										for (int j = AchievedAchievements.Length - 1; j >= 0; j--) {
												if (AchievedAchievements [j] == false) {
														localcount_of_level = j + 1;
												}
										}
										// Level 1 fallback while level 3 is played. The reminder
										// text always names the level searched, not the level just
										// played.
										if (localcount_of_level == 1) {

												for (int incre = 0; incre < level_2_challenge_win.Length; incre++) {
														if (level_1_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20", 
										                                                         "Challenge " + (incre + 1) + " of level 1 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 1 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}
										// Level 2 fallback: the slots come from
										// level_2_challenge_win.
										if (localcount_of_level == 2) {

												for (int incre = 0; incre < level_3_challenge_win.Length; incre++) {
														if (level_2_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20",
										                                                         "Challenge " + (incre + 1) + " of level 2 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 2 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}
										// Level 3 fallback: the slots come from
										// level_3_challenge_win.
										if (localcount_of_level == 3) {

												for (int incre = 0; incre < level_4_challenge_win.Length; incre++) {
														if (level_3_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20", 
										                                                         "Challenge " + (incre + 1) + " of level 3 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 3 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}
										// Level 4 fallback: the slots come from
										// level_4_challenge_win.
										if (localcount_of_level == 4) {

												for (int incre = 0; incre < level_5_challenge_win.Length; incre++) {
														if (level_4_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20",
										                                                         "Challenge " + (incre + 1) + " of level 4 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 4 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}
										// Level 5 fallback, scanned from slot 0 upward like the
										// others.
										if (localcount_of_level == 5) {

												for (int incre = 0; incre < level_5_challenge_win.Length; incre++) {
														if (level_5_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20", 
										                                                         "Challenge " + (incre + 1) + " of level 5 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 5 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}

								}
						}
						break;
				// Level 4 played: scan of level_4_challenge_win, followed by the shared fallback.
				case 4:  
						for (int i = 0; i < level_4_challenge_win.Length; i++) {
								if (level_4_challenge_win [i] == 0) {
										EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
										GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
										PNS_timer, "Power Cricket T20",
						                                         "Challenge " + (i + 1) + " of level 4 waiting 2b completed! Play Now",
						                                         "Challenge " + (i + 1) + " of level 4 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
										break;
								}

								counter++;
								if (counter >= 10) {

										// With every entry false, the walk runs down to j = 0 and
										// picks level 1.
										for (int j = AchievedAchievements.Length - 1; j >= 0; j--) {
												if (AchievedAchievements [j] == false) {
														localcount_of_level = j + 1;
												}
										}
										// Level 1 fallback: the first unwon level 1 challenge gets
										// the reminder.
										if (localcount_of_level == 1) {

												for (int incre = 0; incre < level_2_challenge_win.Length; incre++) {
														if (level_1_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20", 
										                                                         "Challenge " + (incre + 1) + " of level 1 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 1 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}
										// Level 2 fallback: the slots come from
										// level_2_challenge_win.
										if (localcount_of_level == 2) {

												for (int incre = 0; incre < level_3_challenge_win.Length; incre++) {
														if (level_2_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20", 
										                                                         "Challenge " + (incre + 1) + " of level 2 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 2 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}
										// Level 3 fallback: the slots come from
										// level_3_challenge_win.
										if (localcount_of_level == 3) {

												for (int incre = 0; incre < level_4_challenge_win.Length; incre++) {
														if (level_3_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20", 
										                                                         "Challenge " + (incre + 1) + " of level 3 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 3 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}
										// Level 4 fallback. When it matches the level just played
										// and that level is fully won, no 0 slot is found and
										// nothing new is scheduled.
										if (localcount_of_level == 4) {

												for (int incre = 0; incre < level_5_challenge_win.Length; incre++) {
														if (level_4_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20", 
										                                                         "Challenge " + (incre + 1) + " of level 4 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 4 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}
										// Level 5 fallback: the slots come from
										// level_5_challenge_win.
										if (localcount_of_level == 5) {

												for (int incre = 0; incre < level_5_challenge_win.Length; incre++) {
														if (level_5_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20", 
										                                                         "Challenge " + (incre + 1) + " of level 5 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 5 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}

								}
						}
						break;
				// Level 5 played. It is the last level, so once its ten slots are won, only the
				// fallback can schedule a reminder.
				case 5:
						for (int i = 0; i < level_5_challenge_win.Length; i++) {
								if (level_5_challenge_win [i] == 0) {
										EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
										GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
										PNS_timer, "Power Cricket T20", 
						                                         "Challenge " + (i + 1) + " of level 5 waiting 2b completed! Play Now",
						                                         "Challenge " + (i + 1) + " of level 5 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
										break;
								}

								counter++;
								if (counter >= 10) {

										// With level 5 fully won and only Legendary false in the
										// snapshot, the walk picks 5. The level 5 scan then finds
										// no 0 slot and schedules nothing.
										for (int j = AchievedAchievements.Length - 1; j >= 0; j--) {
												if (AchievedAchievements [j] == false) {
														localcount_of_level = j + 1;
												}
										}
										// Level 1 fallback while level 5 is played, reached when
										// Amateur is false in the snapshot.
										if (localcount_of_level == 1) {

												for (int incre = 0; incre < level_2_challenge_win.Length; incre++) {
														if (level_1_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20", 
										                                                         "Challenge " + (incre + 1) + " of level 1 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 1 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}
										// Level 2 fallback: the slots come from
										// level_2_challenge_win.
										if (localcount_of_level == 2) {

												for (int incre = 0; incre < level_3_challenge_win.Length; incre++) {
														if (level_2_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20", 
										                                                         "Challenge " + (incre + 1) + " of level 2 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 2 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}
										// Level 3 fallback: the slots come from
										// level_3_challenge_win.
										if (localcount_of_level == 3) {

												for (int incre = 0; incre < level_4_challenge_win.Length; incre++) {
														if (level_3_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20", 
										                                                         "Challenge " + (incre + 1) + " of level 3 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 3 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}
										// Level 4 fallback: the slots come from
										// level_4_challenge_win.
										if (localcount_of_level == 4) {

												for (int incre = 0; incre < level_5_challenge_win.Length; incre++) {
														if (level_4_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20", 
										                                                         "Challenge " + (incre + 1) + " of level 4 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 4 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}
										// Level 5 fallback: the same array as the scan above.
										if (localcount_of_level == 5) {

												for (int incre = 0; incre < level_5_challenge_win.Length; incre++) {
														if (level_5_challenge_win [incre] == 0) {
																EtceteraAndroid.cancelNotification (GameConstants.LocalPNSNotification);
																GameConstants.LocalPNSNotification = EtceteraAndroid.scheduleNotification (
															PNS_timer, "Power Cricket T20", 
										                                                         "Challenge " + (incre + 1) + " of level 5 waiting 2b completed! Play Now",
										                                                         "Challenge " + (incre + 1) + " of level 5 waiting 2b completed! Play Now", "No extra data", "small_icon", "large_icon", -1);
																break;
														}
												}
										}

								}
						}
						break;

				}
				#endregion
				// Leaves for the menu once all the bookkeeping is done. The streak, achievement
				// flags and result flags are static, so they remain after the scene change.
				Application.LoadLevel ("MenuScene");


		}

		/// <summary>
		/// Completes a loss. It is public and is not started anywhere in this class. It logs the
		/// loss reason for the current level and challenge, then clears the win flags, resets the
		/// streak and loads MenuScene. Unlike Challenge_win, all of its work runs in the frame it
		/// is started, because its only yield comes after the scene load is requested.
		/// </summary>
		public IEnumerator Challenge_lose()
		{
				// The same end-screen event as on the win path, so both outcomes send it.
				FlurryHelper.LogEvent ("End Screen - Chal");
				// Level 1 to 5 and challenge 1 to 10 choose the Flurry event name. For any other
				// value nothing extra is logged, but the result flags below are still set.
				switch (TransitionEffect.current_level_numb) 
				{
				case 1: 
						switch (TransitionEffect.current_challenge_numb)
						{
						case 1: 
								// All out takes precedence. When both flags are true, only the All
								// Out event is sent and only Lose_all_out is cleared, so
								// lose_over_exhausted stays set. When neither flag is set, nothing
								// is logged for this challenge.
								if(MatchManager.Lose_all_out)
								{
										// The parameters come in name and value pairs: power shots
										// spent, for example 8 at the start minus 6 now gives "2",
										// then the CareerScript all-out tally.
										FlurryHelper.LogEvent ("Level 1 - Challenge 1 - Match Lose", new string[]{"PowerShots Used", (MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										// Cleared once logged, so a later call does not report the
										// same reason again unless MatchManager sets the flag
										// again.
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										// The overs-exhausted case sends CareerScript's
										// overs-exhausted tally instead of the all-out one.
										FlurryHelper.LogEvent ("Level 1 - Challenge 1 - Match Lose", new string[]{"PowerShots Used", (MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 2: 
								if(MatchManager.Lose_all_out)
								{
										// Each challenge case repeats the same two-branch pattern;
										// only the number in the event name changes.
										FlurryHelper.LogEvent ("Level 1 - Challenge 2 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 1 - Challenge 2 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 3: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 1 - Challenge 3 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 1 - Challenge 3 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 4: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 1 - Challenge 4 - Match Lose", new string[]{"PowerShots Used", (MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 1 - Challenge 4 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 5: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 1 - Challenge 5 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 1 - Challenge 5 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 6: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 1 - Challenge 6 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 1 - Challenge 6 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 7: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 1 - Challenge 7 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 1 - Challenge 7 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 8: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 1 - Challenge 8 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 1 - Challenge 8 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 9: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 1 - Challenge 9 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 1 - Challenge 9 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 10: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 1 - Challenge 10 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 1 - Challenge 10 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						}
						break;
				case 2: 
						// Level 2 losses use event names of the form "Level 2 - Challenge n -
						// Match Lose", where n equals current_challenge_numb.
						switch (TransitionEffect.current_challenge_numb)
						{
						case 1: 
								if(MatchManager.Lose_all_out)
								{
										// As in level 1, all out is checked first and only the
										// flag that was logged is cleared.
										FlurryHelper.LogEvent ("Level 2 - Challenge 1 - Match Lose", new string[]{"PowerShots Used", (MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 1 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 2: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 2 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 2 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 3: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 3 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 3 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 4: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 4 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 4 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 5: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 5 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 5 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 6: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 6 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 6 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 7: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 7 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 7 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 8: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 8 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 8 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 9: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 9 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 9 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 10: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 10 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 2 - Challenge 10 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						}
						break;
				case 3: 
						// Level 3 losses follow the same pattern. The boundary-rule challenges of
						// level 3 are logged the same way as the score-rule ones.
						switch (TransitionEffect.current_challenge_numb)
						{
						case 1: 
								if(MatchManager.Lose_all_out)
								{
										// The power-shot figure is computed when the event is
										// sent, so it reflects any shots added or spent before
										// this coroutine started.
										FlurryHelper.LogEvent ("Level 3 - Challenge 1 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 1 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 2: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 2 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 2 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 3: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 3 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 3 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 4: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 4 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 4 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 5: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 5 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 5 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 6: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 6 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 6 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 7: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 7 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 7 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 8: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 8 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 8 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 9: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 9 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 9 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 10: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 10 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 3 - Challenge 10 - Match Lose", new string[]{"PowerShots Used", (MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						}
						break;
				case 4: 
						// Level 4 losses follow the same pattern, with the level 4 name prefix.
						switch (TransitionEffect.current_challenge_numb)
						{
						case 1: 
								if(MatchManager.Lose_all_out)
								{
										// Only the reason flag and the CareerScript tally differ
										// between the two branches; the power-shot pair is the
										// same.
										FlurryHelper.LogEvent ("Level 4 - Challenge 1 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 1 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 2: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 2 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 2 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 3: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 3 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 3 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 4: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 4 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 4 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 5: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 5 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 5 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 6: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 6 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 6 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 7: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 7 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 7 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 8: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 8 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 8 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 9: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 9 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 9 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 10: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 10 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 4 - Challenge 10 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						}
						break;
				case 5: 
						// Level 5 losses follow the same pattern, with the level 5 name prefix.
						switch (TransitionEffect.current_challenge_numb)
						{
						case 1: 
								if(MatchManager.Lose_all_out)
								{
										// With the all-out flag set, this event is sent and that
										// flag is cleared before the overs-exhausted branch could
										// be checked.
										FlurryHelper.LogEvent ("Level 5 - Challenge 1 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 1 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 2: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 2 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 2 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 3: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 3 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 3 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 4: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 4 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 4 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 5: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 5 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 5 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 6: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 6 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 6 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 7: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 7 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 7 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 8: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 8 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 8 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 9: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 9 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 9 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						case 10: 
								if(MatchManager.Lose_all_out)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 10 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"All Out" ,CareerScript.LoseAllOut.ToString()});
										MatchManager.Lose_all_out = false;
								}
								else if(MatchManager.lose_over_exhausted)
								{
										FlurryHelper.LogEvent ("Level 5 - Challenge 10 - Match Lose", new string[]{"PowerShots Used",(MatchManager.powerShotwhenGameStarts- StoreHelper.totalPowerShots).ToString(),"Overs Exhausted" ,CareerScript.LoseOverExhausted.ToString()});
										MatchManager.lose_over_exhausted = false;
								}
								break;
						}
						break;

				}
				// The result flags switch to a loss, the reverse of what Challenge_win sets.
				isChallengeWon = false;
				Challenge_won = false;
				Challenge_lost= true;
				// Any loss resets the current streak to 0. WinStreakForLeaderBoard is left
				// unchanged, so the next report happens only when WinStreak catches up with it
				// again. Example: with a best of 5, five wins bring WinStreak back to 5 with no
				// report, and the sixth win raises both to 6 and reports 6.
				CareerScript.WinStreak = 0;
				// The scene load is requested before the final yield, after every flag above has
				// been set.
				Application.LoadLevel("MenuScene");
				// The only yield in the method, placed last so that the method is an iterator and
				// can be started as a coroutine; nothing runs after it.
				yield return new WaitForEndOfFrame();

				
		}

		#endregion
}
