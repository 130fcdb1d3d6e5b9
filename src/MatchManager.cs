/*
 * Runs one batting innings in the match scene. It loads the target, overs and wickets for the
 * chosen mode, turns each delivery into runs, balls, wickets and scoreboard text, and decides when
 * the innings is won or lost. The public entry points are SetScore for runs off a shot,
 * updateOvers to count a delivery, Out for a dismissal, and NoBall and wideRunUpdate for extras.
 * SetScore raises tempscore at once, while score only catches up in a coroutine that waits 1.5
 * seconds. Win and DelayLose lead to Winning and Lose, which settle coins, career counters and
 * analytics and then load the menu scene. A separate net practice mode scores points per shot and
 * turns them into power shots when its overs or its ten wickets run out.
 */
using System;
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using Prime31;
using DG.Tweening;

/// <summary>
/// Start fetches a New_Challenge_manager from the same GameObject and writes to most of the
/// inspector references below without checking them, so every UI field used by the active mode must
/// be assigned in the scene.
/// </summary>
public class MatchManager : MonoBehaviour
{
    #region UI Elements

    /// <summary>
    /// Start turns on exactly one of matchUI and netPracticeUI (together with its panel), depending
    /// on GameConstants.isNetPractice. PauseGame also turns netPracticeUI on in challenge mode so
    /// that the shared pause screen can be shown.
    /// </summary>
    public GameObject matchUI;
    public GameObject netPracticeUI;
    public GameObject netpractice_UI_Panel;
    public GameObject matchPauseScreen;
    public GameObject matchPauseForfeitBtn;
    public Text scoreText;
    public Text playerTeamText;
    public Text batsmanScoreText;
    /// <summary>
    /// Team total that the scoreboard shows and that most win checks compare with opponentScore.
    /// Runs from a shot are added only after updateScoreText's 1.5 second wait, while no-balls and
    /// wides add to it straight away.
    /// </summary>
    public int score;
    /// <summary>
    /// Running total that SetScore raises as soon as a shot is scored, so the ordinary chase check
    /// can call Win before the delayed update to score lands. The no-ball branch of updateOvers and
    /// wideRunUpdate copy score into it, which keeps the two totals level after extras.
    /// </summary>
    public int tempscore;
    /// <summary>
    /// Set only in challenge mode by SetScore. isShotHit tells updateScoreText to run the challenge
    /// check once after the delayed score update, and is then cleared.
    /// </summary>
    public int currentRun;
    public bool isShotHit;
    public Text currentRunText;
    public Text currentShotText;
    public Text opponentTeamText;
    public Text opponentScoreText;
    public Text opponentWicketText;
    /// <summary>
    /// Hold the runs of the batsmen in slots 1 and 2 so that updateBastmanScore can write them into
    /// the pause screen line. Out sets them back to zero when a slot's batsman is dismissed.
    /// </summary>
    public int player1ScoreText;
    public int player2ScoreText;
    /// <summary>
    /// Surnames only: updateBastmanScore and Out keep just the last space-separated word of the
    /// squad entry.
    /// </summary>
    public string player1NameText;
    public string player2NameText;
    public Text currentBall;
    public Text currentOver;
    public Text reqdRate;
    /// <summary>
    /// overBall counts legal balls inside the current over, from 0 to 5. updateOvers turns a sixth
    /// legal ball into over + 1 with overBall back at 0, and ten completed overs end a full match.
    /// </summary>
    public int overBall;
    public int over;
    /// <summary>
    /// Runs still needed, recomputed by updateOvers as opponentScore - score. It goes negative once
    /// the target is passed.
    /// </summary>
    public int reqScore;
    public int opponentScore;
    public Text wicketText;
    /// <summary>
    /// Both wickets and totalWickets rise by one in Out. In challenge and premier knockout matches
    /// Start seeds both of them from the same stored value, and the wicket label shows
    /// totalWickets. wickets drives the all-out and win checks, while totalWickets picks the next
    /// batsman and the pause text.
    /// </summary>
    public int wickets;
    int totalWickets;
    int totalBalls;
    float reqdRateFloat;
    /// <summary>
    /// True while the batsman in slot 1 (currentBatsman1) is on strike. Runs, balls and dismissals
    /// go to the striker's counters, and the flag flips in updateScoreText on a 1 or a 3.
    /// </summary>
    bool isPlayer1Batting = true;
    int player1Runs;
    int player2Runs;
    int player1Balls;
    int player2Balls;
    /// <summary>
    /// Per-batsman boundary counts for the current occupants of the two slots. Out writes them to
    /// the scoreboard row and then zeroes them for the incoming batsman.
    /// </summary>
    public int player1Fours;
    public int player2Fours;
    public int player1Sixes;
    public int player2Sixes;
    /// <summary>
    /// Squad positions of the two batsmen at the crease, used to index both the stored squad arrays
    /// and the scoreboard rows. A dismissed batsman's slot takes position totalWickets + 1, so the
    /// first wicket brings in position 2 and the second brings in position 3.
    /// </summary>
    int currentBatsman1 = 0;
    int currentBatsman2 = 1;

    /// <summary>
    /// Scoreboard rows, indexed by squad position. setPlayers fills names for rows 0 to 10, so each
    /// array needs at least eleven entries.
    /// </summary>
    public Text[] scorePlayerNameText;
    public Text[] scoreRunsText;
    public Text[] scoreStatusText;
    public Text[] scoreBallsText;
    public Text[] scoreFoursText;
    public Text[] scoreSixesText;

    public Text playerTeamScoreboardText1;
    public Text playerTeamScoreboardText2;
    public Text playerScoreboardScoreText;
    public Text playerOversScoreboardText;
    public Text playerWicketsText;
    public Text scorePauseLine1Text;
    public Text scorePauseLine2Text;
    public Text scorePauseLine3Text;
    /// <summary>
    /// Static delivery flags. Static fields keep their values across scene loads, which is why
    /// Awake clears isFreeHit, isNoBall and isWideBall each time the match scene opens.
    /// </summary>
    public static bool isWideBall = false;
    public static bool isFreeHit;
    /// <summary>
    /// Static skill level of the current striker, written by setLeftRight from the squad's stored
    /// skill index or forced to 5 after recent losses.
    /// </summary>
    public static int currentBatsmanSkill = 0;
    public BatsmanSkills skills;
    private MenuVisibilityScript menuvisibilityscript;
    private TournamentScript tournamentscript;
    private New_Challenge_manager challengemanagerscript;

    /// <summary>
    /// Replaced by setPlayers with the stored squad array, so the initial length of 14 does not
    /// limit the squad size.
    /// </summary>
    string[] squadNames = new string[14];
    /// <summary>
    /// Static handedness flags. setLeftRight and New_setLeftRight_SuperOver set RightHanded before
    /// they ask MatchScript and BowlerScript to reposition the players.
    /// </summary>
    public static bool RightHanded = false;
    public static bool RightArmBowler = false;

    public MatchScript matchScript;
    public BowlerScript bowlerScript;

    public bool isFirstBall = true;
    public Text RunsPopup;
    public Text RunsShadow;

    /// <summary>
    /// Coins gained over the whole match, set by Winning as the current balance minus
    /// previousCoins. Being static, it outlives the scene load to the menu.
    /// </summary>
    public static int coinsEarned = 0;
    #endregion

    #region variable
    public int totalSixes = 0;
    public int wicketsFallen = 0;
    /// <summary>
    /// Coin balance captured in Start, so that Winning can report what this match added or removed.
    /// </summary>
    public int previousCoins = 0;
    /// <summary>
    /// Static boundary counters for the current match. Start resets them, SetScore raises them, and
    /// premier knockout matches 0 and 6 use them as their win targets.
    /// </summary>
    public static int total_sixes;
    public static int total_fours;

    #region NetPracticeVariables

    public Text playerRunsNetPracticeText;
    public GameObject pauseScreenNetPractice;
    public GameObject pauseScreenNPUI;
    public GameObject pauseScreenCHUI;
    public Text playerBowlerTypeText;
    /// <summary>
    /// Static copy of the net practice score, stored by Lose just before the menu scene loads.
    /// </summary>
    public static int netPracticeScore = 0;
    public Text netOverText;
    public Text SO_CountryName;
    public Text SO_Wickets;
    public Text SO_Points;
    public Text Best_Score;
    /// <summary>
    /// Net practice points: 15 for a six, 10 for a four and 5 for a three, minus 10 per wicket, so
    /// the total can go below zero.
    /// </summary>
    public int Points_in_game = 0;
    public Transform New_over_text;
    public Transform New_batsman_text;
    /// <summary>
    /// Power shots earned in a net practice session, picked from a points band when the session
    /// ends.
    /// </summary>
    public int calculated_powerShots = 0;
    /// <summary>
    /// Set to true when a finished net practice session beats the saved best points.
    /// </summary>
    public static bool points_pos_neg;

    #endregion

    #endregion

    /// <summary>
    /// Static handle to the first MatchManager that runs Awake. A later instance does not replace
    /// it while the old reference is not null.
    /// </summary>
    public static MatchManager _inst;
    /// <summary>
    /// Power shot stock when the match started. Analytics events subtract the current stock from it
    /// to report how many were used.
    /// </summary>
    public static int powerShotwhenGameStarts;
    /// <summary>
    /// Static cause of a challenge loss. updateOvers sets lose_over_exhausted and Out sets
    /// Lose_all_out, and each clears the other.
    /// </summary>
    public static bool Lose_all_out = false;
    public static bool lose_over_exhausted = false;
    /// <summary>
    /// Level and challenge of the last lost challenge, stored by DelayLose. Start reads them
    /// instead of the transition's current values when New_Challenge_manager.Challenge_lost is set.
    /// </summary>
    public static int Retry_lvl_numb = 0;
    public static int Retry_chlng_numb = 0;
    public static bool Power_cup_semi_lost = false;
    public static bool premier_knockedOUT = false;
    public static bool premier_lose_text_show = false;
    /// <summary>
    /// ResumeGame checks this screen's scale and active state to decide whether time stays stopped.
    /// </summary>
    public GameObject pointsScreen;
    private ScoreGeneratorScript scoreGenerate = new ScoreGeneratorScript();
    /// <summary>
    /// Ten wickets end an innings. Win checks require wickets to be below this value, and Out stops
    /// setting up a new batsman row once totalWickets reaches it.
    /// </summary>
    private int oppWicketConst = 10;
    
    /// <summary>
    /// Unity calls this with pauseStatus false when the application returns to the foreground. The
    /// game is then paused unless it already is, so play does not resume on its own after leaving
    /// the app.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if (!pauseStatus && !GameConstants.isGamePaused)
        {
            PauseGame();
        }
    }

    /// <summary>
    /// Static flag raised by NoBall. The no-ball branch of updateOvers reads it to add the extra
    /// run and to grant a free hit.
    /// </summary>
    public static bool isNoBall = false;

    /// <summary>
    /// Clears the static extras left over from a previous match and registers this instance as
    /// _inst, unless one is already held.
    /// </summary>
    void Awake()
    {
        isFreeHit = false;
        isNoBall = false;
        isWideBall = false;
        if (_inst == null)
        {
            _inst = this;
        }

    }
    bool _isflurrytriggered = false;
    // Use this for initialization
    private void Start()
    {
        // Start runs once per match scene. It resets per-match statics, may fire an interstitial,
        // and then follows one of two paths: a full match, where the target and squad are loaded
        // and the scoreboard is built, or net practice, where only the points UI is prepared.
        _isflurrytriggered = true;
        FlurryHelper.LogEvent("Start Screen");
        // The crowd sound starts only when sounds are enabled, but the banner ad is requested on
        // every match start.
        if(GameConstants.soundsEnabled)
        SoundManager.PlayCrowd();
        MoPubAndroid.showBanner(true);
        
        print("==========="+GameConstants.InterstitFreq);
        print("------- "+GameConstants.InterstitFreq_Tour);
        print("********* "+GameConstants.InterstitFreq_superover);
        
        // Static counters survive scene loads, so they must be zeroed here or the boundary targets
        // of knockout matches 0 and 6 would carry over from an earlier match.
        total_sixes = 0;
        total_fours = 0;
        // Each mode has its own interstitial counter and frequency. The trigger fires when the
        // counter is one below the frequency; for example, a frequency of 4 fires when the counter
        // reads 3.
        if (GameConstants.isChallengeMode)
        {
            if (AdMaker.interstitialCounter == GameConstants.InterstitFreq - 1)
            {
                print("normal called ");
                AdMaker.InterstitialEventOccured_caller();
            }
        }
        if (!GameConstants.isChallengeMode && !GameConstants.isNetPractice)
        {
            if (AdMaker.interstitialCounter_tournament == GameConstants.InterstitFreq_Tour - 1)
            {
                print("tour called ");
                AdMaker.InterstitialEventOccured_tournament_caller();
            }
        }
        if (GameConstants.isNetPractice)
        {
            if (AdMaker.interstitialCounter_superover == GameConstants.InterstitFreq_superover - 1)
            {
                print("superover called ");
                AdMaker.InterstitialEventOccured_superover_caller();
            }
        }

        // Used only in challenge mode, for checkChallenge after each shot and for Challenge_lose
        // in DelayLose.
        challengemanagerscript = GetComponent<New_Challenge_manager>();
        // BowlerScript's ball and over counters are static and feed the run-rate and required-rate
        // formulas, so they restart at zero before any delivery.
        BowlerScript.currentBall = 0;
        BowlerScript.currentOver = 0;
        // Clears power shot state from a previous match. Otherwise updateScoreText would consume a
        // power shot on the first scoring shot.
        MatchScript._inst.ispowerShotActive = false;
        MatchScript.isPowerShot = false;
        // A match starts unpaused, whichever screen the last one was left from.
        GameConstants.isGamePaused = false;
        // Snapshot used by the analytics events in Win, Lose and net practice to compute how many
        // power shots were used.
        powerShotwhenGameStarts = StoreHelper.totalPowerShots;

        // Full matches run at normal speed. Net practice opens with time stopped, and Start itself
        // does nothing here to restart it.
        if (!GameConstants.isNetPractice)
        {
            Time.timeScale = 1;
        }
        else
        {
            Time.timeScale = 0;
        }
        // Both banners stay hidden until New_setLeftRight_SuperOver shows the new batsman banner
        // briefly.
        New_batsman_text.gameObject.SetActive(false);
        New_over_text.gameObject.SetActive(false);

        if (!GameConstants.isNetPractice)
        {
            GameConstants.matchCounter++;
            // Each of the four tournament keys logs the same start event. An empty or unknown key
            // logs nothing.
            if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament1")
            {
                FlurryHelper.LogEvent("Start screen - Tournament Mode");
            }
            else if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament2")
            {
                FlurryHelper.LogEvent("Start screen - Tournament Mode");
            }
            else if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament3")
            {
                FlurryHelper.LogEvent("Start screen - Tournament Mode");
            }
            else if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament4")
            {
                FlurryHelper.LogEvent("Start screen - Tournament Mode");
            }

            // BowlerScript.currentBall was set to 0 above, so the over label starts at 0 until a
            // premier or challenge match overwrites it with the loaded over.
            currentOver.text = BowlerScript.currentBall.ToString();
            // Default target from the score generator. Premier knockout and challenge matches
            // replace it with a stored value a few lines down.
            opponentScore = ScoreGeneratorScript.opponentScore;
            opponentScoreText.text = opponentScore.ToString();

            // Premier knockout matches start mid-innings. Score, completed overs, wickets and
            // target all come from stored arrays, indexed by the current premier match (0 to 6),
            // so each array needs seven entries. Any other index leaves the default values in
            // place.
            if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament4" && !GameConstants.isChallengeMode)
            {
                switch (Knockout_challenges._Current_PremierMatch)
                {
                    case 0:
                        // Each field reads its own stored array and takes the element for this
                        // match. For match 0 that is element 0 of the score, over, wicket and
                        // target arrays.
                        score = PlayerPrefsX.GetIntArray("PremeirKnockout_score")[0];
                        over = PlayerPrefsX.GetIntArray("PremeirKnockout_over")[0];
                        wickets = PlayerPrefsX.GetIntArray("PremeirKnockout_wicket")[0];
                        opponentScore = PlayerPrefsX.GetIntArray("PremeirKnockout_oppscore")[0];
                        FlurryHelper.LogEvent("PK - Match 1 Start");
                        print("OPPONENT : "+GameConstants.currentOpponent);
                        break;
                    case 1:
                        score = PlayerPrefsX.GetIntArray("PremeirKnockout_score")[1];
                        over = PlayerPrefsX.GetIntArray("PremeirKnockout_over")[1];
                        wickets = PlayerPrefsX.GetIntArray("PremeirKnockout_wicket")[1];
                        opponentScore = PlayerPrefsX.GetIntArray("PremeirKnockout_oppscore")[1];
                        FlurryHelper.LogEvent("PK - Match 2 Start");
                        break;
                    case 2:
                        score = PlayerPrefsX.GetIntArray("PremeirKnockout_score")[2];
                        over = PlayerPrefsX.GetIntArray("PremeirKnockout_over")[2];
                        wickets = PlayerPrefsX.GetIntArray("PremeirKnockout_wicket")[2];
                        opponentScore = PlayerPrefsX.GetIntArray("PremeirKnockout_oppscore")[2];
                        FlurryHelper.LogEvent("PK - Match 3 Start");
                        break;
                    case 3:
                        score = PlayerPrefsX.GetIntArray("PremeirKnockout_score")[3];
                        over = PlayerPrefsX.GetIntArray("PremeirKnockout_over")[3];
                        wickets = PlayerPrefsX.GetIntArray("PremeirKnockout_wicket")[3];
                        opponentScore = PlayerPrefsX.GetIntArray("PremeirKnockout_oppscore")[3];
                        FlurryHelper.LogEvent("PK - Match 4 Start");
                        break;
                    case 4:
                        score = PlayerPrefsX.GetIntArray("PremeirKnockout_score")[4];
                        over = PlayerPrefsX.GetIntArray("PremeirKnockout_over")[4];
                        wickets = PlayerPrefsX.GetIntArray("PremeirKnockout_wicket")[4];
                        opponentScore = PlayerPrefsX.GetIntArray("PremeirKnockout_oppscore")[4];
                        FlurryHelper.LogEvent("PK - Match 5 Start");
                        break;
                    case 5:
                        score = PlayerPrefsX.GetIntArray("PremeirKnockout_score")[5];
                        over = PlayerPrefsX.GetIntArray("PremeirKnockout_over")[5];
                        wickets = PlayerPrefsX.GetIntArray("PremeirKnockout_wicket")[5];
                        opponentScore = PlayerPrefsX.GetIntArray("PremeirKnockout_oppscore")[5];
                        FlurryHelper.LogEvent("PK - Match 6 Start");
                        break;
                    case 6:
                        score = PlayerPrefsX.GetIntArray("PremeirKnockout_score")[6];
                        over = PlayerPrefsX.GetIntArray("PremeirKnockout_over")[6];
                        wickets = PlayerPrefsX.GetIntArray("PremeirKnockout_wicket")[6];
                        opponentScore = PlayerPrefsX.GetIntArray("PremeirKnockout_oppscore")[6];
                        FlurryHelper.LogEvent("PK - Match 7 Start");
                        break;
                }


                // BowlerScript keeps its own over count, so it is moved to the loaded over before
                // the first delivery.
                BowlerScript.currentOver = over;
                currentOver.text = over.ToString();
                opponentScoreText.text = opponentScore.ToString();
                // Seeds the wicket count used for the pause text and for picking the next batsman.
                // It matches the loaded wickets value.
                totalWickets = wickets;
            }
            if (GameConstants.isChallengeMode)
            {
                int level;
                int challengeNumber;

                // After a lost challenge, the retry values stored by DelayLose choose the same
                // challenge again. Otherwise the level and challenge come from TransitionEffect.
                // Both result flags are cleared on either path.
                if (New_Challenge_manager.Challenge_lost == true)
                {
                    level = Retry_lvl_numb;
                    challengeNumber = Retry_chlng_numb;
                    New_Challenge_manager.Challenge_lost = false;
                    New_Challenge_manager.Challenge_won = false;
                }
                else
                {
                    level = TransitionEffect.current_level_numb;
                    challengeNumber = TransitionEffect.current_challenge_numb;
                   New_Challenge_manager.Challenge_won = false;
                    New_Challenge_manager.Challenge_lost = false;
                }
            
                FlurryHelper.LogEvent("Start Screen - Chal");
                // Levels 1 to 5 each hold ten challenges. Challenge n reads element n - 1 of the
                // level's four stored arrays, sets the two team labels and country IDs, and stores
                // the player's team name. A level or number outside these ranges leaves the
                // defaults and the previous PlayerTeam in place.
                switch (level)
                {
                    case 1:
                        switch (challengeNumber)
                        {
                            case 1:
                                // Level 1, challenge 1: element 0 of the level 1 arrays. The
                                // PlayerTeam string set at the end of each case chooses which
                                // squad keys SaveProfile, setPlayers and setLeftRight read below.
                                score = PlayerPrefsX.GetIntArray("challenge_level_1_score")[0];
                                over = PlayerPrefsX.GetIntArray("challenge_level_1_over")[0];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[0];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[0];
                                playerTeamText.text = "IND";
                                opponentTeamText.text = "PAK";
                                GameConstants.MyCountryID = 0;
                                GameConstants.OppCountryID = 4;
                                PlayerPrefs.SetString("PlayerTeam", "India");
                                break;
                            case 2:
                                score = PlayerPrefsX.GetIntArray("challenge_level_1_score")[1];
                                over = PlayerPrefsX.GetIntArray("challenge_level_1_over")[1];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[1];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[1];
                                playerTeamText.text = "IND";
                                opponentTeamText.text = "SL";
                                GameConstants.MyCountryID = 0;
                                GameConstants.OppCountryID = 5;
                                PlayerPrefs.SetString("PlayerTeam", "India");
                                break;
                            case 3:
                                score = PlayerPrefsX.GetIntArray("challenge_level_1_score")[2];
                                over = PlayerPrefsX.GetIntArray("challenge_level_1_over")[2];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[2];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[2];
                                playerTeamText.text = "IND";
                                opponentTeamText.text = "SL";
                                GameConstants.MyCountryID = 0;
                                GameConstants.OppCountryID = 5;
                                PlayerPrefs.SetString("PlayerTeam", "India");
                                break;
                            case 4:
                                score = PlayerPrefsX.GetIntArray("challenge_level_1_score")[3];
                                over = PlayerPrefsX.GetIntArray("challenge_level_1_over")[3];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[3];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[3];
                                playerTeamText.text = "IND";
                                opponentTeamText.text = "AUS";
                                GameConstants.MyCountryID = 0;
                                GameConstants.OppCountryID = 1;
                                PlayerPrefs.SetString("PlayerTeam", "India");
                                break;
                            case 5:
                                score = PlayerPrefsX.GetIntArray("challenge_level_1_score")[4];
                                over = PlayerPrefsX.GetIntArray("challenge_level_1_over")[4];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[4];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[4];
                                playerTeamText.text = "AUS";
                                opponentTeamText.text = "SA";
                                GameConstants.MyCountryID = 1;
                                GameConstants.OppCountryID = 3;
                                PlayerPrefs.SetString("PlayerTeam", "Australia");
                                break;
                            case 6:
                                score = PlayerPrefsX.GetIntArray("challenge_level_1_score")[5];
                                over = PlayerPrefsX.GetIntArray("challenge_level_1_over")[5];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[5];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[5];
                                playerTeamText.text = "IND";
                                opponentTeamText.text = "PAK";
                                GameConstants.MyCountryID = 0;
                                GameConstants.OppCountryID = 4;
                                PlayerPrefs.SetString("PlayerTeam", "India");
                                break;
                            case 7:
                                score = PlayerPrefsX.GetIntArray("challenge_level_1_score")[6];
                                over = PlayerPrefsX.GetIntArray("challenge_level_1_over")[6];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[6];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[6];
                                playerTeamText.text = "AUS";
                                opponentTeamText.text = "ENG";
                                GameConstants.MyCountryID = 1;
                                GameConstants.OppCountryID = 6;
                                PlayerPrefs.SetString("PlayerTeam", "Australia");
                                break;
                            case 8:
                                score = PlayerPrefsX.GetIntArray("challenge_level_1_score")[7];
                                over = PlayerPrefsX.GetIntArray("challenge_level_1_over")[7];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[7];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[7];
                                playerTeamText.text = "ENG";
                                opponentTeamText.text = "ZIM";
                                GameConstants.MyCountryID = 6;
                                GameConstants.OppCountryID = 9;
                                PlayerPrefs.SetString("PlayerTeam", "England");
                                break;
                            case 9:
                                score = PlayerPrefsX.GetIntArray("challenge_level_1_score")[8];
                                over = PlayerPrefsX.GetIntArray("challenge_level_1_over")[8];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[8];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[8];
                                playerTeamText.text = "IND";
                                opponentTeamText.text = "SA";
                                GameConstants.MyCountryID = 0;
                                GameConstants.OppCountryID = 3;
                                PlayerPrefs.SetString("PlayerTeam", "India");
                                break;
                            case 10:
                                score = PlayerPrefsX.GetIntArray("challenge_level_1_score")[9];
                                over = PlayerPrefsX.GetIntArray("challenge_level_1_over")[9];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[9];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[9];
                                playerTeamText.text = "IND";
                                opponentTeamText.text = "PAK";
                                GameConstants.MyCountryID = 0;
                                GameConstants.OppCountryID = 4;
                                PlayerPrefs.SetString("PlayerTeam", "India");
                                break;
                        }
                        break;
                    case 2:
                        switch (challengeNumber)
                        {
                            case 1:
                                score = PlayerPrefsX.GetIntArray("challenge_level_2_score")[0];
                                over = PlayerPrefsX.GetIntArray("challenge_level_2_over")[0];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[0];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[0];
                                playerTeamText.text = "ENG";
                                opponentTeamText.text = "AUS";
                                GameConstants.MyCountryID = 6;
                                GameConstants.OppCountryID = 1;
                                PlayerPrefs.SetString("PlayerTeam", "England");
                                break;
                            case 2:
                                score = PlayerPrefsX.GetIntArray("challenge_level_2_score")[1];
                                over = PlayerPrefsX.GetIntArray("challenge_level_2_over")[1];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[1];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[1];
                                playerTeamText.text = "AUS";
                                opponentTeamText.text = "SL";
                                GameConstants.MyCountryID = 1;
                                GameConstants.OppCountryID = 5;
                                PlayerPrefs.SetString("PlayerTeam", "Australia");
                                break;
                            case 3:
                                score = PlayerPrefsX.GetIntArray("challenge_level_2_score")[2];
                                over = PlayerPrefsX.GetIntArray("challenge_level_2_over")[2];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[2];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[2];
                                playerTeamText.text = "ENG";
                                opponentTeamText.text = "NZ";
                                GameConstants.MyCountryID = 6;
                                GameConstants.OppCountryID = 2;
                                PlayerPrefs.SetString("PlayerTeam", "England");
                                break;
                            case 4:
                                score = PlayerPrefsX.GetIntArray("challenge_level_2_score")[3];
                                over = PlayerPrefsX.GetIntArray("challenge_level_2_over")[3];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[3];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[3];
                                playerTeamText.text = "IND";
                                opponentTeamText.text = "SA";
                                GameConstants.MyCountryID = 0;
                                GameConstants.OppCountryID = 3;
                                PlayerPrefs.SetString("PlayerTeam", "India");
                                break;
                            case 5:
                                score = PlayerPrefsX.GetIntArray("challenge_level_2_score")[4];
                                over = PlayerPrefsX.GetIntArray("challenge_level_2_over")[4];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[4];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[4];
                                playerTeamText.text = "AUS";
                                opponentTeamText.text = "BAN";
                                GameConstants.MyCountryID = 1;
                                GameConstants.OppCountryID = 8;
                                PlayerPrefs.SetString("PlayerTeam", "Australia");
                                break;
                            case 6:
                                score = PlayerPrefsX.GetIntArray("challenge_level_2_score")[5];
                                over = PlayerPrefsX.GetIntArray("challenge_level_2_over")[5];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[5];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[5];
                                playerTeamText.text = "IND";
                                opponentTeamText.text = "PAK";
                                GameConstants.MyCountryID = 0;
                                GameConstants.OppCountryID = 4;
                                PlayerPrefs.SetString("PlayerTeam", "India");
                                break;
                            case 7:
                                score = PlayerPrefsX.GetIntArray("challenge_level_2_score")[6];
                                over = PlayerPrefsX.GetIntArray("challenge_level_2_over")[6];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[6];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[6];
                                playerTeamText.text = "IND";
                                opponentTeamText.text = "WI";
                                GameConstants.MyCountryID = 0;
                                GameConstants.OppCountryID = 7;
                                PlayerPrefs.SetString("PlayerTeam", "India");
                                break;
                            case 8:
                                score = PlayerPrefsX.GetIntArray("challenge_level_2_score")[7];
                                over = PlayerPrefsX.GetIntArray("challenge_level_2_over")[7];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[7];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[7];
                                playerTeamText.text = "IND";
                                opponentTeamText.text = "ENG";
                                GameConstants.MyCountryID = 0;
                                GameConstants.OppCountryID = 6;
                                PlayerPrefs.SetString("PlayerTeam", "India");
                                break;
                            case 9:
                                score = PlayerPrefsX.GetIntArray("challenge_level_2_score")[8];
                                over = PlayerPrefsX.GetIntArray("challenge_level_2_over")[8];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[8];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[8];
                                playerTeamText.text = "AUS";
                                opponentTeamText.text = "PAK";
                                GameConstants.MyCountryID = 1;
                                GameConstants.OppCountryID = 4;
                                PlayerPrefs.SetString("PlayerTeam", "Australia");
                                break;
                            case 10:
                                score = PlayerPrefsX.GetIntArray("challenge_level_2_score")[9];
                                over = PlayerPrefsX.GetIntArray("challenge_level_2_over")[9];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[9];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[9];
                                playerTeamText.text = "SA";
                                opponentTeamText.text = "AUS";
                                GameConstants.MyCountryID = 3;
                                GameConstants.OppCountryID = 1;
                                PlayerPrefs.SetString("PlayerTeam", "South Africa");
                                break;
                        }
                        break;
                    case 3:
                        switch (challengeNumber)
                        {
                            case 1:
                                score = PlayerPrefsX.GetIntArray("challenge_level_3_score")[0];
                                over = PlayerPrefsX.GetIntArray("challenge_level_3_over")[0];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[0];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[0];
                                playerTeamText.text = "ENG";
                                opponentTeamText.text = "PAK";
                                GameConstants.MyCountryID = 6;
                                GameConstants.OppCountryID = 4;
                                PlayerPrefs.SetString("PlayerTeam", "England");
                                break;
                            case 2:
                                score = PlayerPrefsX.GetIntArray("challenge_level_3_score")[1];
                                over = PlayerPrefsX.GetIntArray("challenge_level_3_over")[1];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[1];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[1];
                                playerTeamText.text = "IND";
                                opponentTeamText.text = "SL";
                                GameConstants.MyCountryID = 0;
                                GameConstants.OppCountryID = 5;
                                PlayerPrefs.SetString("PlayerTeam", "India");
                                break;
                            case 3:
                                score = PlayerPrefsX.GetIntArray("challenge_level_3_score")[2];
                                over = PlayerPrefsX.GetIntArray("challenge_level_3_over")[2];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[2];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[2];
                                playerTeamText.text = "IND";
                                opponentTeamText.text = "ZIM";
                                GameConstants.MyCountryID = 0;
                                GameConstants.OppCountryID = 9;
                                PlayerPrefs.SetString("PlayerTeam", "India");
                                break;
                            case 4:
                                score = PlayerPrefsX.GetIntArray("challenge_level_3_score")[3];
                                over = PlayerPrefsX.GetIntArray("challenge_level_3_over")[3];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[3];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[3];
                                playerTeamText.text = "AUS";
                                opponentTeamText.text = "PAK";
                                GameConstants.MyCountryID = 1;
                                GameConstants.OppCountryID = 4;
                                PlayerPrefs.SetString("PlayerTeam", "Australia");
                                break;
                            case 5:
                                score = PlayerPrefsX.GetIntArray("challenge_level_3_score")[4];
                                over = PlayerPrefsX.GetIntArray("challenge_level_3_over")[4];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[4];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[4];
                                playerTeamText.text = "PAK";
                                opponentTeamText.text = "IND";
                                GameConstants.MyCountryID = 4;
                                GameConstants.OppCountryID = 0;
                                PlayerPrefs.SetString("PlayerTeam", "Pakistan");
                                break;
                            case 6:
                                score = PlayerPrefsX.GetIntArray("challenge_level_3_score")[5];
                                over = PlayerPrefsX.GetIntArray("challenge_level_3_over")[5];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[5];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[5];
                                playerTeamText.text = "AUS";
                                opponentTeamText.text = "WI";
                                GameConstants.MyCountryID = 1;
                                GameConstants.OppCountryID = 7;
                                PlayerPrefs.SetString("PlayerTeam", "Australia");
                                break;
                            case 7:
                                score = PlayerPrefsX.GetIntArray("challenge_level_3_score")[6];
                                over = PlayerPrefsX.GetIntArray("challenge_level_3_over")[6];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[6];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[6];
                                playerTeamText.text = "ENG";
                                opponentTeamText.text = "BAN";
                                GameConstants.MyCountryID = 6;
                                GameConstants.OppCountryID = 8;
                                PlayerPrefs.SetString("PlayerTeam", "England");
                                break;
                            case 8:
                                score = PlayerPrefsX.GetIntArray("challenge_level_3_score")[7];
                                over = PlayerPrefsX.GetIntArray("challenge_level_3_over")[7];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[7];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[7];
                                playerTeamText.text = "ENG";
                                opponentTeamText.text = "WI";
                                GameConstants.MyCountryID = 6;
                                GameConstants.OppCountryID = 7;
                                PlayerPrefs.SetString("PlayerTeam", "England");
                                break;
                            case 9:
                                score = PlayerPrefsX.GetIntArray("challenge_level_3_score")[8];
                                over = PlayerPrefsX.GetIntArray("challenge_level_3_over")[8];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[8];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[8];
                                playerTeamText.text = "IND";
                                opponentTeamText.text = "PAK";
                                GameConstants.MyCountryID = 0;
                                GameConstants.OppCountryID = 4;
                                PlayerPrefs.SetString("PlayerTeam", "India");
                                break;
                            case 10:
                                score = PlayerPrefsX.GetIntArray("challenge_level_3_score")[9];
                                over = PlayerPrefsX.GetIntArray("challenge_level_3_over")[9];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[9];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[9];
                                playerTeamText.text = "IND";
                                opponentTeamText.text = "NZ";
                                GameConstants.MyCountryID = 0;
                                GameConstants.OppCountryID = 2;
                                PlayerPrefs.SetString("PlayerTeam", "India");
                                break;
                        }
                        break;
                    case 4:
                        switch (challengeNumber)
                        {
                            case 1:
                                score = PlayerPrefsX.GetIntArray("challenge_level_4_score")[0];
                                over = PlayerPrefsX.GetIntArray("challenge_level_4_over")[0];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[0];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[0];
                                playerTeamText.text = "PAK";
                                opponentTeamText.text = "ENG";
                                GameConstants.MyCountryID = 4;
                                GameConstants.OppCountryID = 6;
                                PlayerPrefs.SetString("PlayerTeam", "Pakistan");
                                break;
                            case 2:
                                score = PlayerPrefsX.GetIntArray("challenge_level_4_score")[1];
                                over = PlayerPrefsX.GetIntArray("challenge_level_4_over")[1];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[1];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[1];
                                playerTeamText.text = "IND";
                                opponentTeamText.text = "ZIM";
                                GameConstants.MyCountryID = 0;
                                GameConstants.OppCountryID = 9;
                                PlayerPrefs.SetString("PlayerTeam", "India");
                                break;
                            case 3:
                                score = PlayerPrefsX.GetIntArray("challenge_level_4_score")[2];
                                over = PlayerPrefsX.GetIntArray("challenge_level_4_over")[2];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[2];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[2];
                                playerTeamText.text = "AUS";
                                opponentTeamText.text = "PAK";
                                GameConstants.MyCountryID = 1;
                                GameConstants.OppCountryID = 4;
                                PlayerPrefs.SetString("PlayerTeam", "Australia");
                                break;
                            case 4:
                                score = PlayerPrefsX.GetIntArray("challenge_level_4_score")[3];
                                over = PlayerPrefsX.GetIntArray("challenge_level_4_over")[3];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[3];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[3];
                                playerTeamText.text = "IND";
                                opponentTeamText.text = "PAK";
                                GameConstants.MyCountryID = 0;
                                GameConstants.OppCountryID = 4;
                                PlayerPrefs.SetString("PlayerTeam", "India");
                                break;
                            case 5:
                                score = PlayerPrefsX.GetIntArray("challenge_level_4_score")[4];
                                over = PlayerPrefsX.GetIntArray("challenge_level_4_over")[4];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[4];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[4];
                                playerTeamText.text = "PAK";
                                opponentTeamText.text = "ENG";
                                GameConstants.MyCountryID = 4;
                                GameConstants.OppCountryID = 6;
                                PlayerPrefs.SetString("PlayerTeam", "Pakistan");
                                break;
                            case 6:
                                score = PlayerPrefsX.GetIntArray("challenge_level_4_score")[5];
                                over = PlayerPrefsX.GetIntArray("challenge_level_4_over")[5];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[5];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[5];
                                playerTeamText.text = "AUS";
                                opponentTeamText.text = "BAN";
                                GameConstants.MyCountryID = 1;
                                GameConstants.OppCountryID = 8;
                                PlayerPrefs.SetString("PlayerTeam", "Australia");
                                break;
                            case 7:
                                score = PlayerPrefsX.GetIntArray("challenge_level_4_score")[6];
                                over = PlayerPrefsX.GetIntArray("challenge_level_4_over")[6];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[6];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[6];
                                playerTeamText.text = "ENG";
                                opponentTeamText.text = "IND";
                                GameConstants.MyCountryID = 6;
                                GameConstants.OppCountryID = 0;
                                PlayerPrefs.SetString("PlayerTeam", "England");
                                break;
                            case 8:
                                score = PlayerPrefsX.GetIntArray("challenge_level_4_score")[7];
                                over = PlayerPrefsX.GetIntArray("challenge_level_4_over")[7];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[7];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[7];
                                playerTeamText.text = "ENG";
                                opponentTeamText.text = "AUS";
                                GameConstants.MyCountryID = 6;
                                GameConstants.OppCountryID = 1;
                                PlayerPrefs.SetString("PlayerTeam", "England");
                                break;
                            case 9:
                                score = PlayerPrefsX.GetIntArray("challenge_level_4_score")[8];
                                over = PlayerPrefsX.GetIntArray("challenge_level_4_over")[8];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[8];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[8];
                                playerTeamText.text = "IND";
                                opponentTeamText.text = "AUS";
                                GameConstants.MyCountryID = 0;
                                GameConstants.OppCountryID = 1;
                                PlayerPrefs.SetString("PlayerTeam", "India");
                                break;
                            case 10:
                                score = PlayerPrefsX.GetIntArray("challenge_level_4_score")[9];
                                over = PlayerPrefsX.GetIntArray("challenge_level_4_over")[9];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[9];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[9];
                                playerTeamText.text = "NZ";
                                opponentTeamText.text = "WI";
                                GameConstants.MyCountryID = 2;
                                GameConstants.OppCountryID = 7;
                                PlayerPrefs.SetString("PlayerTeam", "New Zealand");
                                break;
                        }
                        break;
                    case 5:
                        switch (challengeNumber)
                        {
                            case 1:
                                score = PlayerPrefsX.GetIntArray("challenge_level_5_score")[0];
                                over = PlayerPrefsX.GetIntArray("challenge_level_5_over")[0];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[0];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[0];
                                playerTeamText.text = "IND";
                                opponentTeamText.text = "AUS";
                                GameConstants.MyCountryID = 0;
                                GameConstants.OppCountryID = 1;
                                PlayerPrefs.SetString("PlayerTeam", "India");
                                break;
                            case 2:
                                score = PlayerPrefsX.GetIntArray("challenge_level_5_score")[1];
                                over = PlayerPrefsX.GetIntArray("challenge_level_5_over")[1];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[1];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[1];
                                playerTeamText.text = "PAK";
                                opponentTeamText.text = "SL";
                                GameConstants.MyCountryID = 4;
                                GameConstants.OppCountryID = 5;
                                PlayerPrefs.SetString("PlayerTeam", "Pakistan");
                                break;
                            case 3:
                                score = PlayerPrefsX.GetIntArray("challenge_level_5_score")[2];
                                over = PlayerPrefsX.GetIntArray("challenge_level_5_over")[2];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[2];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[2];
                                playerTeamText.text = "AUS";
                                opponentTeamText.text = "SA";
                                GameConstants.MyCountryID = 1;
                                GameConstants.OppCountryID = 3;
                                PlayerPrefs.SetString("PlayerTeam", "Australia");
                                break;
                            case 4:
                                score = PlayerPrefsX.GetIntArray("challenge_level_5_score")[3];
                                over = PlayerPrefsX.GetIntArray("challenge_level_5_over")[3];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[3];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[3];
                                playerTeamText.text = "PAK";
                                opponentTeamText.text = "BAN";
                                GameConstants.MyCountryID = 4;
                                GameConstants.OppCountryID = 8;
                                PlayerPrefs.SetString("PlayerTeam", "Pakistan");
                                break;
                            case 5:
                                score = PlayerPrefsX.GetIntArray("challenge_level_5_score")[4];
                                over = PlayerPrefsX.GetIntArray("challenge_level_5_over")[4];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[4];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[4];
                                playerTeamText.text = "ENG";
                                opponentTeamText.text = "AUS";
                                GameConstants.MyCountryID = 6;
                                GameConstants.OppCountryID = 1;
                                PlayerPrefs.SetString("PlayerTeam", "England");
                                break;
                            case 6:
                                score = PlayerPrefsX.GetIntArray("challenge_level_5_score")[5];
                                over = PlayerPrefsX.GetIntArray("challenge_level_5_over")[5];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[5];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[5];
                                playerTeamText.text = "PAK";
                                opponentTeamText.text = "IND";
                                GameConstants.MyCountryID = 4;
                                GameConstants.OppCountryID = 0;
                                PlayerPrefs.SetString("PlayerTeam", "Pakistan");
                                break;
                            case 7:
                                score = PlayerPrefsX.GetIntArray("challenge_level_5_score")[6];
                                over = PlayerPrefsX.GetIntArray("challenge_level_5_over")[6];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[6];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[6];
                                playerTeamText.text = "AUS";
                                opponentTeamText.text = "SA";
                                GameConstants.MyCountryID = 1;
                                GameConstants.OppCountryID = 3;
                                PlayerPrefs.SetString("PlayerTeam", "Australia");
                                break;
                            case 8:
                                score = PlayerPrefsX.GetIntArray("challenge_level_5_score")[7];
                                over = PlayerPrefsX.GetIntArray("challenge_level_5_over")[7];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[7];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[7];
                                playerTeamText.text = "IND";
                                opponentTeamText.text = "ENG";
                                GameConstants.MyCountryID = 0;
                                GameConstants.OppCountryID = 6;
                                PlayerPrefs.SetString("PlayerTeam", "India");
                                break;
                            case 9:
                                score = PlayerPrefsX.GetIntArray("challenge_level_5_score")[8];
                                over = PlayerPrefsX.GetIntArray("challenge_level_5_over")[8];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[8];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[8];
                                playerTeamText.text = "IND";
                                opponentTeamText.text = "AUS";
                                GameConstants.MyCountryID = 0;
                                GameConstants.OppCountryID = 1;
                                PlayerPrefs.SetString("PlayerTeam", "India");
                                break;
                            case 10:
                                score = PlayerPrefsX.GetIntArray("challenge_level_5_score")[9];
                                over = PlayerPrefsX.GetIntArray("challenge_level_5_over")[9];
                                wickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[9];
                                opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[9];
                                playerTeamText.text = "IND";
                                opponentTeamText.text = "PAK";
                                GameConstants.MyCountryID = 0;
                                GameConstants.OppCountryID = 4;
                                PlayerPrefs.SetString("PlayerTeam", "India");
                                break;
                        }
                        break;
                }
                // Must follow the switch, because SaveProfile copies the squad of the PlayerTeam
                // that was just stored into that team's working keys.
                SaveProfile();
                // Same sync as in the premier branch: BowlerScript's over count and the labels
                // follow the loaded challenge state.
                BowlerScript.currentOver = over;
                currentOver.text = over.ToString();
                opponentScoreText.text = opponentScore.ToString();
                totalWickets = wickets;

            }
            // Snapshot for Winning's coinsEarned. The six bonuses and wicket penalties during play
            // change the balance after this point.
            previousCoins = StoreHelper.totalUserCoins;

            netPracticeUI.SetActive(false);
            netpractice_UI_Panel.SetActive(false);
            matchUI.SetActive(true);

            // Outside challenge mode the team labels come from GameConstants. Challenge mode keeps
            // the labels its switch set.
            if(!GameConstants.isChallengeMode)
            {
                playerTeamText.text = GameConstants.getAbbrevaitedTeams();
                opponentTeamText.text = GameConstants.getAbbrevaitedOppTeams();
            }
            
            // Applies the first opener's handedness and skill and selects the bowler and batsman
            // side. It reads the PlayerTeam's batting style and skill arrays, so PlayerTeam must
            // already be set.
            setLeftRight(0);

            GameConstants.gameplaysBeforePrizeSignin++;

            // The two openers are table rows 0 and 1. They start with NOT OUT and zero runs and
            // balls, under the team's names.
            setPlayers();
            // Slots 1 and 2 start on squad positions 0 and 1, whatever wickets a premier or
            // challenge match loaded.
            scoreStatusText[currentBatsman1].text = "NOT OUT";
            scoreStatusText[currentBatsman2].text = "NOT OUT";
            scoreRunsText[currentBatsman1].text = "" + 0;
            scoreRunsText[currentBatsman2].text = "" + 0;
            scoreBallsText[currentBatsman1].text = "" + 0;
            scoreBallsText[currentBatsman2].text = "" + 0;

            scoreText.text = "" + score;
            wicketText.text = "" + wickets;

            playerTeamScoreboardText1.text = "" + PlayerPrefs.GetString("PlayerTeam");
            playerTeamScoreboardText2.text = "" + PlayerPrefs.GetString("PlayerTeam");
            playerScoreboardScoreText.text = "" + score;
            playerWicketsText.text = "" + wickets;

            // Required rate is the runs still needed over the balls left of the ten overs, scaled
            // to six balls: 120 needed from over 0 is 120 / 60 * 6 = 12.
            reqdRateFloat = (float)(opponentScore - score) / (60 - (over * 6 + BowlerScript.currentBall)) * 6;
            if (reqdRateFloat < 0)
            {
                reqdRateFloat = 0;
            }
            reqdRate.text = "" + reqdRateFloat;
            // Random.Range with int bounds excludes the upper bound, so the opponent's wicket
            // count shown is between 1 and 10.
            opponentWicketText.text = "" + UnityEngine.Random.Range(1, 11);
            updatePauseScreenScore();

            // Per-match helpers and the bookie counter are switched off at each full match start.
            GameConstants.isBookieOn = false;
            GameConstants.isBowlingCoachOn = false;
            GameConstants.isBattingCoachOn = false;
            GameConstants.BookieCount = 0;
        }
        else
        {
            // Net practice takes the batting side from the saved style. Any value other than
            // "Right", including a missing key, gives a left-hander.
            FlurryHelper.LogEvent("Start Screen - SS");
            if (PlayerPrefs.GetString("Player Batting Style") == "Right")
            {
                RightHanded = true;
            }
            else
            {
                RightHanded = false;
            }

            netPracticeUI.SetActive(true);
            netpractice_UI_Panel.SetActive(true);

            matchUI.SetActive(false);
            playerRunsNetPracticeText.text = "0";

            // The best points label is written only when a best has been saved. On a first session
            // it keeps whatever text the scene gives it.
            if (PlayerPrefs.HasKey("Highest_points"))
            {
                Best_Score.text = PlayerPrefs.GetInt("Highest_points").ToString();
            }

            playerBowlerTypeText.text = "" + GameConstants.bowlerType;
            netOverText.text = "0";

            // Country labels for selection indices 0 to 8. Any other index leaves the label
            // unchanged.
            switch(SuperScorer_team_selection._inst.country_number)
            {
                case 0:
                    SO_CountryName.text = "IND";
                break;
                case 1:
                    SO_CountryName.text = "SL";
                break;
                case 2:
                    SO_CountryName.text = "SA";
                break;
                case 3:
                    SO_CountryName.text = "PAK";
                break;
                case 4:
                    SO_CountryName.text = "WI";
                break;
                case 5:
                    SO_CountryName.text = "ENG";
                break;
                case 6:
                    SO_CountryName.text = "AUS";
                break;
                case 7:
                    SO_CountryName.text = "NZ";
                break;
                case 8:
                    SO_CountryName.text = "BAN";
                break;
            }
        }

    }

    /// <summary>
    /// Copies the PlayerTeam's four working squad arrays (names, player types, batting styles and
    /// skill indices) from their "Temp" keys into the keys that the rest of the match reads.
    /// Challenge mode calls it once the challenge's PlayerTeam has been stored.
    /// </summary>
    void SaveProfile()
    {
        PlayerPrefsX.SetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_Players", PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayersTemp"));
        PlayerPrefsX.SetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayerType", PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayerTypeTemp"));
        PlayerPrefsX.SetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_BattingStyle", PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_BattingStyleTemp"));
        PlayerPrefsX.SetIntArray(PlayerPrefs.GetString("PlayerTeam") + "_SkillIndex", PlayerPrefsX.GetIntArray(PlayerPrefs.GetString("PlayerTeam") + "_SkillIndexTemp"));
        string[] eachTeamPlayersList = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_Players");
        PlayerPrefsX.SetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_Players", eachTeamPlayersList);
        eachTeamPlayersList = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayerType");
        PlayerPrefsX.SetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayerType", eachTeamPlayersList);
        eachTeamPlayersList = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_BattingStyle");
        PlayerPrefsX.SetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_BattingStyle", eachTeamPlayersList);
        int[] eachTeamPlayersSkillIndex = PlayerPrefsX.GetIntArray(PlayerPrefs.GetString("PlayerTeam") + "_SkillIndex");
        PlayerPrefsX.SetIntArray(PlayerPrefs.GetString("PlayerTeam") + "_SkillIndex", eachTeamPlayersSkillIndex);
    }

    //Update the scoreBOARD WHEN Pause button is pressed
    void updatePauseScreenScore()
    {
        scorePauseLine1Text.text = "" + PlayerPrefs.GetString("PlayerTeam")
            + " - " + score + "/" + totalWickets + "  IN  " + over + "." + overBall + " OVERS ";
        scorePauseLine3Text.text = "" + PlayerPrefs.GetString("PlayerTeam")
            + " trail by " + (opponentScore - score) + " runs with " + (10 - totalWickets) + " wickets remaining";
    }

    //Update Batsman SCORE
    void updateBastmanScore()
    {
        // Both names come from the stored squad at the two batsmen's positions. Only the final
        // word of each is kept, so "A B C" becomes "C".
        player1NameText = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayersTemp")[currentBatsman1];
        player2NameText = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayersTemp")[currentBatsman2];
        player1NameText = player1NameText.Trim().Split(' ').LastOrDefault().Trim();
        player2NameText = player2NameText.Trim().Split(' ').LastOrDefault().Trim();

        // The striker gets an asterisk in the pause line. setLeftRight runs for the striker here,
        // so every score update also refreshes handedness, skill, bowler choice and batsman side.
        if (isPlayer1Batting)
        {
            setLeftRight(currentBatsman1);
            scorePauseLine2Text.text = "( " + player1NameText + " " + player1ScoreText + "*, " + player2NameText + " " + player2ScoreText + " )";
        }
        else
        {
            setLeftRight(currentBatsman2);
            scorePauseLine2Text.text = "( " + player1NameText + " " + player1ScoreText + ", " + player2NameText + " " + player2ScoreText + "* )";
        }

    }

    /// <summary>
    /// Sets handedness and skill for the batsman at batsmanIndex, then updates the bowler and the
    /// batsman side.
    /// </summary>
    void setLeftRight(int batsmanIndex)
    {
        // Reads the batsman's stored batting style and skill. The squad arrays must have an entry
        // at batsmanIndex.
        String battingStyle = "" + PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_BattingStyle")[batsmanIndex];

        // A handicap that depends on recent losses. After exactly one loss, squad positions 0 to 4
        // bat at skill 5 and the rest keep their stored skill. After two or more losses, everyone
        // bats at skill 5. Winning resets loseCount to 0, which restores the stored skills.
        if (GameConstants.loseCount == 1)
        {
            if (batsmanIndex <= 4)
                currentBatsmanSkill = 5;
            else
                currentBatsmanSkill = PlayerPrefsX.GetIntArray(PlayerPrefs.GetString("PlayerTeam") + "_SkillIndex")[batsmanIndex];
        }
        else if (GameConstants.loseCount >= 2)
        {
            currentBatsmanSkill = 5;
        }
        else
            currentBatsmanSkill = PlayerPrefsX.GetIntArray(PlayerPrefs.GetString("PlayerTeam") + "_SkillIndex")[batsmanIndex];

        // Only the exact string "Right" gives a right-hander. Any other stored value gives a
        // left-hander.
        if (battingStyle == "Right")
        {
            RightHanded = true;
        }
        else
        {
            RightHanded = false;
        }
        isFirstBall = false;

        if (isFirstBall == false)
        {
            // The bowler is selected and shown again for the new handedness before MatchScript
            // positions the batsman.
            matchScript.SelectCorrectBowler();
            bowlerScript.ShowCorrectBowler();
        }
        matchScript.SelectBatsmanSide();
    }


    /// <summary>
    /// Net practice's replacement for a dismissed batsman. After 1.3 seconds of scaled time it
    /// picks a random hand, reselects the bowler, shows the new batsman banner for 0.75 seconds and
    /// then sets the batsman side.
    /// </summary>
    IEnumerator New_setLeftRight_SuperOver()
    {
        yield return new WaitForSeconds(1.3f);
        // Random.Range(0, 2) returns 0 or 1, so each hand comes up half the time.
        int choose_batting_style = UnityEngine.Random.Range(0, 2);
        
        if (choose_batting_style == 0)
        {
            RightHanded = true;
        }
        else
        {
            RightHanded = false;
        }
        isFirstBall = false;

        if (isFirstBall == false)
        {
            matchScript.SelectCorrectBowler();
            bowlerScript.ShowCorrectBowler();
        }
        New_batsman_text.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.75f);
        New_batsman_text.gameObject.SetActive(false);
        matchScript.SelectBatsmanSide();
    }

    /// <summary>
    /// Records the runs from one shot. Boundaries are counted at once, the target checks that must
    /// happen now are run, and the visible scoring is left to updateScoreText, which starts at the
    /// end and waits 1.5 seconds.
    /// </summary>
    public void SetScore(int runs)
    {
        // A six raises the career six count and reports it through Social.ReportScore to the sixes
        // leaderboard, whose result is ignored. It also raises this match's six counter before the
        // knockout checks below read it.
        if (runs == 6)
        {
            CareerScript.profileSixesHit++;
            Social.ReportScore(CareerScript.profileSixesHit, "LEADERBOARD_ID_SIXES_HITTER", (bool success) =>
            {
            });
			total_sixes++;
        }
        if (runs == 4)
        {
			total_fours++;
		}

        // Challenge mode only records the shot here. The challenge outcome is checked in
        // updateScoreText, after score has caught up.
        if (GameConstants.isChallengeMode)
        {
            isShotHit = true;
            currentRun = runs;
        }
        if (!GameConstants.isNetPractice)
        {
            // tempscore includes this shot straight away. score does not include it until
            // updateScoreText's delay has passed.
            tempscore += runs;

            // Ordinary tournaments are won as soon as tempscore reaches the target with fewer than
            // ten wickets down. For example, on 118 chasing 120 with a four, tempscore becomes 122
            // and Win is called before the score label changes.
            if (PlayerPrefs.GetString("Tournament in Progress") != "Tournament4" && !GameConstants.isChallengeMode)
            {
                if ((wickets < oppWicketConst) && (tempscore >= opponentScore))
                {
                    if (isPlayer1Batting)
                    {
                        // Before winning, the runs are credited to the striker's tally only when
                        // the striker is the player's own profile name.
                        if (PlayerPrefs.GetString("Player Profile Name") == PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayersTemp")[currentBatsman1])
                        {
                            player1Runs = player1Runs + runs;
                        }
                        if (runs == 6 && PlayerPrefs.GetString("Player Profile Name") == PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayersTemp")[currentBatsman1])
                        {
                        }
                    }
                    else
                    {
                        if (PlayerPrefs.GetString("Player Profile Name") == PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayersTemp")[currentBatsman2])
                        {
                            player2Runs = player2Runs + runs;
                        }
                        if (runs == 6 && PlayerPrefs.GetString("Player Profile Name") == PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayersTemp")[currentBatsman2])
                        {
                        }
                    }
                    Win();
                }
            }
            else if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament4" && !GameConstants.isChallengeMode)
            {
                // Premier knockout matches use targets that differ from match to match, so they
                // are checked by the switch below on every shot.
                if (isPlayer1Batting)
                {
                    if (PlayerPrefs.GetString("Player Profile Name") == PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayersTemp")[currentBatsman1])
                    {
                        player1Runs = player1Runs + runs;
                    }
                    if (runs == 6 && PlayerPrefs.GetString("Player Profile Name") == PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayersTemp")[currentBatsman1])
                    {
                    }
                }
                else
                {
                    if (PlayerPrefs.GetString("Player Profile Name") == PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayersTemp")[currentBatsman2])
                    {
                        player2Runs = player2Runs + runs;
                    }
                    if (runs == 6 && PlayerPrefs.GetString("Player Profile Name") == PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayersTemp")[currentBatsman2])
                    {
                    }
                }

                print("our score : " + tempscore);
                print("Opponent score :" + opponentScore);

                print("our wickets : " + wickets);
                print("Opponent wickets : " + oppWicketConst);
                switch (Knockout_challenges._Current_PremierMatch)
                {
                    case 0:
                        // Match 0 is won by a third six within ten overs. total_sixes already
                        // counts this shot, and it is reset after the win.
                        if (total_sixes >= 3 &&over<=10)
                        {
                            Win();
                            PlayerPrefs.SetInt("knock_1", 1);
                            PlayerPrefs.Save();
                            total_sixes = 0;
                        }
                        // Every premier match except match 3 is lost when ten wickets are down or
                        // ten overs are complete. The loss runs through DelayLose after a
                        // one-second wait.
                        if (wickets == 10||over>=10)
                        {
                            StartCoroutine(DelayLose());
                        }
                        break;

                    case 1:
                        // Matches 1, 2, 4 and 5 are ordinary chases, but they compare score, which
                        // does not yet include this shot, so a winning shot is caught again in
                        // updateScoreText.
                        if ((wickets < oppWicketConst) && (score >= opponentScore) && over <= 10)
                        {
                            print("++++++++++++++");
                            Win();
                            PlayerPrefs.SetInt("knock_2", 1);
                            PlayerPrefs.Save();
                        }
                        if (wickets == 10 || over >= 10)
                        {
                            StartCoroutine(DelayLose());
                        }
                        break;

                    case 2:
                        if ((wickets < oppWicketConst) && (score >= opponentScore) && over <= 10)
                        {
                            Win();
                            PlayerPrefs.SetInt("knock_3", 1);
                            PlayerPrefs.Save();
                        }
                        if (wickets == 10 || over >= 10)
                        {
                            StartCoroutine(DelayLose());
                        }
                        break;

                    case 3:
                        // Match 3 sets a rate target of runs per completed over. Float division by
                        // zero does not throw, so this is safe in the first over, and the over > 4
                        // condition keeps a win from firing that early. For example, 50 runs after
                        // 5 overs gives 10 and wins.
                        float average_runs = (float)tempscore / over;

                        if (over > 4 && average_runs > 9)
                        {
                            Win();
                            PlayerPrefs.SetInt("knock_4", 1);
                            PlayerPrefs.Save();
                        }
                        // && binds tighter than ||, so this is a loss when the side is all out
                        // below 9 an over, or as soon as more than five overs are complete,
                        // whatever the rate.
                        if (average_runs < 9 && wickets == 10 || over > 5)
                        {
                            StartCoroutine(DelayLose());
                        }
                        break;

                    case 4:
                        if ((wickets < oppWicketConst) && (score >= opponentScore) && over <= 10)
                        {
                            Win();
                            PlayerPrefs.SetInt("knock_5", 1);
                            PlayerPrefs.Save();
                        }
                        if (wickets == 10 || over >= 10)
                        {
                            StartCoroutine(DelayLose());
                        }
                        break;

                    case 5:
                        if ((wickets < oppWicketConst) && (score >= opponentScore) && over <= 10)
                        {
                            Win();
                            PlayerPrefs.SetInt("knock_6", 1);
                            PlayerPrefs.Save();
                        }
                        if (wickets == 10 || over >= 10)
                        {
                            StartCoroutine(DelayLose());
                        }
                        break;

                    case 6:
                        // Match 6 needs at least eight boundaries in total (fours plus sixes
                        // greater than 7) with wickets in hand within ten overs. Both counters are
                        // reset after the win.
                        if (wickets < oppWicketConst && over <= 10 && total_sixes+total_fours>7)
                        {
                            Win();
                            PlayerPrefs.SetInt("knock_6", 1);
                            PlayerPrefs.Save();
                            total_sixes = 0;
                            total_fours = 0;
                        }
                        if (wickets == 10 || over >= 10)
                        {
                            StartCoroutine(DelayLose());
                        }
                        break;
                }
            }
        }
        // End of if loop
        StartCoroutine(updateScoreText(runs));
    }
    /// <summary>
    /// Shows a shot's runs after the ball has played out. It adds them to score, credits the
    /// striker, rotates the strike and refreshes every score label, then repeats the premier
    /// knockout checks with the updated score. Net practice instead adds points. Challenge mode
    /// runs its check at the end.
    /// </summary>
    private IEnumerator updateScoreText(int runs)
    {
        // This wait is in scaled time, so it does not finish while Time.timeScale is 0.
        yield return new WaitForSeconds(1.5f);

        //Power Shot Over
        if(MatchScript.isPowerShot)
        {
            // An active power shot is used up by the first shot that reaches this coroutine. The
            // stored count is refreshed and the matching active indicator is hidden.
            PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
            MatchScript.isPowerShot = false;


            if(!GameConstants.isNetPractice)
            {
                matchScript.sptPowerShotActive.gameObject.SetActive(false);
            }
            else
            {
                matchScript.sptPowerShotActive2.gameObject.SetActive(false);
            }

            Debug.Log("Power shot deactivated.");
        }

        if (!GameConstants.isNetPractice)
        {
            currentRunText.text = "" + runs;
            score += runs;

            // Each six earns 30 coins, the same amount that Out takes away for each dismissal.
            if (runs == 6)
                StoreHelper.totalUserCoins += 30;



            scoreText.text = "" + score;

            // A non-zero shot shows a popup ("Run" for a single, "Runs" otherwise) for 1.35
            // seconds. The rest of this coroutine waits for it, so the striker's tally and the
            // strike change arrive that much later than the total.
            if (runs != 0)
            {
                if (runs == 1)
                {
                    RunsPopup.text = runs + " Run";
                    RunsShadow.text = runs + " Run";
                    RunsPopup.gameObject.SetActive(true);
                    RunsPopup.animation.Play();
                    yield return new WaitForSeconds(1.35f);

                    RunsPopup.gameObject.SetActive(false);

                }
                else
                {
                    RunsPopup.text = runs + " Runs";
                    RunsShadow.text = runs + " Runs";
                    RunsPopup.gameObject.SetActive(true);
                    RunsPopup.animation.Play();
                    yield return new WaitForSeconds(1.35f);

                    RunsPopup.gameObject.SetActive(false);

                }
            }

            // Runs, fours and sixes go to whichever slot is on strike. The row is marked NOT OUT
            // again, and the profile's highest score rises if the striker is the profile player.
            if (isPlayer1Batting)
            {
                player1Runs = player1Runs + runs;
                player1ScoreText = player1Runs;
                scoreRunsText[currentBatsman1].text = "" + player1Runs;
                scoreStatusText[currentBatsman1].text = "NOT OUT";
                if(PlayerPrefs.GetString("Player Profile Name") == PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayersTemp")[currentBatsman1])
				{
					if(player1Runs > CareerScript.profileHighestScore)
						CareerScript.profileHighestScore = player1Runs;
				}

                if (runs == 4)
                {
                    player1Fours++;
                    scoreFoursText[currentBatsman1].text = "" + player1Fours;
                }
                if (runs == 6)
                {
                    if (PlayerPrefs.GetString("Player Profile Name") == PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayersTemp")[currentBatsman1])
                    {
                    }
                    player1Sixes++;
                    scoreSixesText[currentBatsman1].text = "" + player1Sixes;
                }
            }
            else
            {
                player2Runs = player2Runs + runs;
                player2ScoreText = player2Runs;
                scoreRunsText[currentBatsman2].text = "" + player2Runs;
                scoreStatusText[currentBatsman2].text = "NOT OUT";
                if (PlayerPrefs.GetString("Player Profile Name") == PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayersTemp")[currentBatsman2])
                {
                    if (player2Runs > CareerScript.profileHighestScore)
                        CareerScript.profileHighestScore = player2Runs;
                }

                if (runs == 4)
                {
                    player2Fours++;
                    scoreFoursText[currentBatsman2].text = "" + player2Fours;
                }
                if (runs == 6)
                {
                    if (PlayerPrefs.GetString("Player Profile Name") == PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayersTemp")[currentBatsman2])
                    {
                    }
                    player2Sixes++;
                    scoreSixesText[currentBatsman2].text = "" + player2Sixes;
                }
            }

            //when only a 1 or 3 are scored, SWITCH batsmen
            if (runs == 1 || runs == 3)
            {
                // Twos, fours and sixes leave the same slot on strike. The flip has to happen
                // before updateBastmanScore below, which reads the flag to mark the striker and
                // set the next ball's handedness.
                if (isPlayer1Batting)
                {
                    isPlayer1Batting = false;
                }
                else
                {
                    isPlayer1Batting = true;
                }
            }
            playerTeamScoreboardText1.text = "" + PlayerPrefs.GetString("PlayerTeam");
            playerTeamScoreboardText2.text = "" + PlayerPrefs.GetString("PlayerTeam");
            playerScoreboardScoreText.text = "" + score;
            playerOversScoreboardText.text = over.ToString();
            // Refreshes the pause lines and, through setLeftRight, the striker's handedness and
            // bowler after any change of strike.
            updateBastmanScore();
            updatePauseScreenScore();
            if (over < 0)
            {
                float tempInfi = (float)score / BowlerScript.currentBall;
                if (tempInfi == Mathf.Infinity)
                {
                    tempInfi = 0;
                }
                batsmanScoreText.text = "Current R.R : " + tempInfi.ToString("F2");
            }
            else
            {
                // Current run rate is runs per six balls. For example, 30 runs off over 2 with
                // BowlerScript.currentBall at 3 gives 30 / (12 + 3) * 6 = 12. A zero ball count
                // would give infinity, which is shown as 0.
                float tempInfi = score / ((over * 6f) + BowlerScript.currentBall) * 6f;
                if (tempInfi == Mathf.Infinity)
                {
                    tempInfi = 0;
                }
                batsmanScoreText.text = "Current R.R : " + tempInfi.ToString("F2");
            }

            // The same premier knockout rules as in SetScore, checked again now that score
            // includes the shot. This catches the chase wins of matches 1, 2, 4 and 5 that
            // SetScore could not see yet.
            if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament4" && !GameConstants.isChallengeMode)
            {
                switch (Knockout_challenges._Current_PremierMatch)
                {
                    case 0:
                        if (total_sixes >= 3 && over <= 10)
                        {
                            Win();
                            PlayerPrefs.SetInt("knock_1", 1);
                            PlayerPrefs.Save();
                            total_sixes = 0;
                        }
                        if (wickets == 10 || over >= 10)
                        {
                            StartCoroutine(DelayLose());
                        }
                        break;

                    case 1:
                        if ((wickets < oppWicketConst) && (score >= opponentScore) && over <= 10)
                        {
                            Win();
                            PlayerPrefs.SetInt("knock_2", 1);
                            PlayerPrefs.Save();
                        }
                        if (wickets == 10 || over >= 10)
                        {
                            StartCoroutine(DelayLose());
                        }
                        break;

                    case 2:
                        if ((wickets < oppWicketConst) && (score >= opponentScore) && over<=10)
                        {
                            Win();
                            PlayerPrefs.SetInt("knock_3", 1);
                            PlayerPrefs.Save();
                        }
                        if (wickets == 10 || over >= 10)
                        {
                            StartCoroutine(DelayLose());
                        }
                        break;

                    case 3:
                        // The rate target again, with tempscore, which already included this shot
                        // when SetScore ran.
                        float average_runs = (float)tempscore / over;

                        if (over > 4 && average_runs > 9)
                        {
                            Win();
                            PlayerPrefs.SetInt("knock_4", 1);
                            PlayerPrefs.Save();
                        }
                        if (average_runs < 9 && wickets == 10 || over > 5)
                        {
                            StartCoroutine(DelayLose());
                        }
                        break;

                    case 4:
                        if ((wickets < oppWicketConst) && (score >= opponentScore) && over<=10)
                        {
                            Win();
                            PlayerPrefs.SetInt("knock_5", 1);
                            PlayerPrefs.Save();
                        }
                        if (wickets == 10 || over >= 10)
                        {
                            StartCoroutine(DelayLose());
                        }
                        break;

                    case 5:
                        if ((wickets < oppWicketConst) && (score >= opponentScore) && over<=10)
                        {
                            Win();
                            PlayerPrefs.SetInt("knock_6", 1);
                            PlayerPrefs.Save();
                        }
                        if (wickets == 10 || over >= 10)
                        {
                            StartCoroutine(DelayLose());
                        }
                        break;

                    case 6:
                        if (wickets < oppWicketConst && over <= 10 && total_sixes + total_fours > 7)
                        {
                            Win();
                            PlayerPrefs.SetInt("knock_6", 1);
                            PlayerPrefs.Save();
                            total_sixes = 0;
                            total_fours = 0;
                        }
                        if (wickets == 10 || over >= 10)
                        {
                            StartCoroutine(DelayLose());
                        }
                        break;
                }
            }
        }
        else
        {
            // In net practice score is the session's run total and has no target. Passing 100 (101
            // or more) unlocks the super century achievement once, because the static flag is set
            // first.
            score += runs;
            if (score > 100 && !AchievementsScript.isSuperCentury)
            {
                AchievementsScript.isSuperCentury = true;
                EndScreenScript._inst.LogAchivements();
            }

            //Points 
            if (runs == 6)
            {
                // Only threes, fours and sixes earn points. For example, two sixes and a four give
                // 15 + 15 + 10 = 40. Singles, twos and dots add nothing.
                Points_in_game += 15;
                SO_Points.text = "" + Points_in_game;
            }
            else if (runs == 4)
            {
                Points_in_game += 10;
                SO_Points.text = "" + Points_in_game;
            }
            else if(runs == 3)
            {
                Points_in_game += 5;
                SO_Points.text = "" + Points_in_game;
            }

            playerRunsNetPracticeText.text = "" + score;
            // Net practice shows the same 1.35 second run popup as a full match.
            if (runs != 0)
            {
                if (runs == 1)
                {


                    RunsPopup.text = runs + " Run";
                    RunsShadow.text = runs + " Run";
                    
                    RunsPopup.gameObject.SetActive(true);
                    RunsPopup.animation.Play();

                    yield return new WaitForSeconds(1.35f);
                    RunsPopup.gameObject.SetActive(false);
                }
                else
                {


                    RunsPopup.text = runs + " Runs";
                    RunsShadow.text = runs + " Runs";
                    
                    RunsPopup.gameObject.SetActive(true);
                    RunsPopup.animation.Play();
                    yield return new WaitForSeconds(1.35f);
                    RunsPopup.gameObject.SetActive(false);
                }
            }
        }
        // Runs after both score branches, so checkChallenge receives the updated score, overs,
        // wickets and target once per shot that set isShotHit.
        if (GameConstants.isChallengeMode)
        {
            if (isShotHit == true)
            {
                challengemanagerscript.checkChallenge(score, over, wickets, opponentScore);
                isShotHit = false;
            }
        }
    }

    /// <summary>
    /// Shows "Out" for 1.25 seconds. After 0.25 seconds the umpire animator's UmpireAction value 6
    /// is set back to 0, so that state does not repeat.
    /// </summary>
    private IEnumerator PlayOutPopUp()
    {
        RunsPopup.text = "Out";
        RunsShadow.text = "Out";
        RunsPopup.gameObject.SetActive(true);
        RunsPopup.animation.Play();
        yield return new WaitForSeconds(0.25f);
        if (skills.Umpire.GetInteger("UmpireAction") == 6)
        {
            skills.Umpire.SetInteger("UmpireAction", 0);
        }
        yield return new WaitForSeconds(1);
        RunsPopup.gameObject.SetActive(false);
    }
    /// <summary>
    /// Same timing and umpire reset as the out popup, with "No Ball" text.
    /// </summary>
    private IEnumerator PlayNoPopup()
    {
        RunsPopup.text = "No Ball";
        RunsShadow.text = "No Ball";
        RunsPopup.gameObject.SetActive(true);
        RunsPopup.animation.Play();
        yield return new WaitForSeconds(0.25f);
        if (skills.Umpire.GetInteger("UmpireAction") == 6)
        {
            skills.Umpire.SetInteger("UmpireAction", 0);
        }
        yield return new WaitForSeconds(1);
        RunsPopup.gameObject.SetActive(false);
    }

    /// <summary>
    /// Unlike the other popups, this one does not hide itself. The popup stays until another popup
    /// coroutine turns it off.
    /// </summary>
    public void PlayFreeHitPopup()
    {
        RunsPopup.text = "Free Hit";
        RunsShadow.text = "Free Hit";
        RunsPopup.gameObject.SetActive(true);
        RunsPopup.animation.Play();
    }

    /// <summary>
    /// Shows "Not Out" for 1.25 seconds, without changing the umpire animator.
    /// </summary>
    public IEnumerator PlayNotOutPopup()
    {
        RunsPopup.text = "Not Out";
        RunsShadow.text = "Not Out";
        RunsPopup.gameObject.SetActive(true);
        RunsPopup.animation.Play();
        yield return new WaitForSeconds(1.25f);
        RunsPopup.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows "Wide" with the same timing and UmpireAction reset as the out popup.
    /// </summary>
    private IEnumerator PlayWidePopup()
    {
        RunsPopup.text = "Wide";
        RunsShadow.text = "Wide";
        RunsPopup.gameObject.SetActive(true);
        RunsPopup.animation.Play();
        yield return new WaitForSeconds(0.25f);
        if (skills.Umpire.GetInteger("UmpireAction") == 6)
        {
            skills.Umpire.SetInteger("UmpireAction", 0);
        }
        yield return new WaitForSeconds(1);
        RunsPopup.gameObject.SetActive(false);
    }

    /// <summary>
    /// Counts one delivery. A legal ball advances the ball and over counters, a no-ball adds a run
    /// and grants a free hit, and a wide clears its flags. In a full match the required rate and
    /// run rate are then refreshed, and running out of overs ends the innings. Net practice ends
    /// the session when its configured overs are complete.
    /// </summary>
    public void updateOvers()
    {
        if (!GameConstants.isNetPractice)
        {
            // A free hit lasts for one delivery, so it is cleared on every delivery and only the
            // no-ball branch sets it again.
            isFreeHit = false;
            // Only a ball that is neither wide nor no-ball counts toward the striker's balls faced
            // and the over. If both flags are set at once, none of the three branches runs and
            // neither flag is cleared.
            if (!isWideBall && !isNoBall)
            {
                if (isPlayer1Batting)
                {
                    player1Balls++;
                }
                else
                {
                    player2Balls++;
                }
                // Six legal balls make an over. For example, 2.5 plus one legal ball becomes 3.0.
                overBall++;
                if (overBall == 6)
                {
                    over++;
                    overBall = 0;
                }
                //Constraint Functions
                if (over >= 10)
                {
                    // Ten completed overs end a full match through DelayLose. In challenge mode
                    // the over limit is also recorded as the cause of the loss.
                    if (GameConstants.isChallengeMode)
                    {
                        CareerScript.LoseOverExhausted++;
                        lose_over_exhausted = true;
                        Lose_all_out =false;
                    }
                    StartCoroutine(DelayLose());
                }
                // The over label and the scoreboard both show completed overs and balls, for
                // example "3.2".
                currentOver.text = over.ToString() + "." + overBall;
                playerOversScoreboardText.text = currentOver.text;
                if (over < 0)
                {
                    float tempInfi = (float)score / BowlerScript.currentBall;
                    if (tempInfi == Mathf.Infinity)
                    {
                        tempInfi = 0;
                    }
                    batsmanScoreText.text = "Current R.R : " + tempInfi.ToString("F2");
                }
                else
                {
                    float tempInfi = score / ((over * 6f) + BowlerScript.currentBall) * 6f;
                    if (tempInfi == Mathf.Infinity)
                    {
                        tempInfi = 0;
                    }
                    batsmanScoreText.text = "Current R.R : " + tempInfi.ToString("F2");
                }
            }
            else if (isNoBall && !isWideBall)
            {
                // A no-ball adds one run to score straight away and copies it into tempscore, so
                // the next shot's chase check starts from the right total. It then runs the same
                // target checks as a scoring shot.
                currentRunText.text = "1";
                score += 1;
                tempscore = score;
                scoreText.text = "" + score;
                playerScoreboardScoreText.text = "" + score;
                // An ordinary tournament can be won by the no-ball run itself, for example 119
                // chasing 120.
                if (PlayerPrefs.GetString("Tournament in Progress") != "Tournament4" && !GameConstants.isChallengeMode)
                {
                    if ((wickets < oppWicketConst) && (score >= opponentScore))
                    {
                        Win();
                    }
                }
                else if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament4" && !GameConstants.isChallengeMode)
                {
                    // Premier knockout rules again, so a no-ball run that completes a chase, or an
                    // over or wicket limit, is caught on this delivery.
                    switch (Knockout_challenges._Current_PremierMatch)
                    {
                        case 0:
                            if (total_sixes >= 3 && over <= 10)
                            {
                                Win();
                                PlayerPrefs.SetInt("knock_1", 1);
                                PlayerPrefs.Save();
                                total_sixes = 0;
                            }
                            if (wickets == 10 || over >= 10)
                            {
                                StartCoroutine(DelayLose());
                            }
                            break;

                        case 1:
                            if ((wickets < oppWicketConst) && (score >= opponentScore) && over <= 10)
                            {
                                Win();
                                PlayerPrefs.SetInt("knock_2", 1);
                                PlayerPrefs.Save();
                            }
                            if (wickets == 10 || over >= 10)
                            {
                                StartCoroutine(DelayLose());
                            }
                            break;

                        case 2:
                            if ((wickets < oppWicketConst) && (score >= opponentScore) && over <= 10)
                            {
                                Win();
                                PlayerPrefs.SetInt("knock_3", 1);
                                PlayerPrefs.Save();
                            }
                            if (wickets == 10 || over >= 10)
                            {
                                StartCoroutine(DelayLose());
                            }
                            break;

                        case 3:
                            // The rate target. Because the no-ball does not add a ball, over is
                            // the same as on the previous delivery.
                            float average_runs = (float)tempscore / over;

                            if (over > 4 && average_runs > 9)
                            {
                                Win();
                                PlayerPrefs.SetInt("knock_4", 1);
                                PlayerPrefs.Save();
                            }
                            if (average_runs < 9 && wickets == 10 || over > 5)
                            {
                                StartCoroutine(DelayLose());
                            }
                            break;

                        case 4:
                            if ((wickets < oppWicketConst) && (score >= opponentScore) && over<=10)
                            {
                                Win();
                                PlayerPrefs.SetInt("knock_5", 1);
                                PlayerPrefs.Save();
                            }
                            if (wickets == 10 || over >= 10)
                            {
                                StartCoroutine(DelayLose());
                            }
                            break;

                        case 5:
                            if ((wickets < oppWicketConst) && (score >= opponentScore) && over<=10)
                            {
                                Win();
                                PlayerPrefs.SetInt("knock_6", 1);
                                PlayerPrefs.Save();
                            }
                            if (wickets == 10 || over >= 10)
                            {
                                StartCoroutine(DelayLose());
                            }
                            break;

                        case 6:
                            if (wickets < oppWicketConst && over <= 10 && total_sixes + total_fours > 7)
                            {
                                Win();
                                PlayerPrefs.SetInt("knock_6", 1);
                                PlayerPrefs.Save();
                                total_sixes = 0;
                                total_fours = 0;
                            }
                            if (wickets == 10 || over >= 10)
                            {
                                StartCoroutine(DelayLose());
                            }
                            break;
                    }
                }
                // The no-ball is consumed and the next delivery becomes a free hit. The first
                // branch of updateOvers clears the free hit on the delivery after that.
                isNoBall = false;
                isFreeHit = true;
                if (over < 0)
                {
                    float tempInfi = (float)score / BowlerScript.currentBall;
                    if (tempInfi == Mathf.Infinity)
                    {
                        tempInfi = 0;
                    }
                    batsmanScoreText.text = "Current R.R : " + tempInfi.ToString("F2");
                }
                else
                {
                    float tempInfi = score / ((over * 6f) + BowlerScript.currentBall) * 6f;
                    if (tempInfi == Mathf.Infinity)
                    {
                        tempInfi = 0;
                    }
                    batsmanScoreText.text = "Current R.R : " + tempInfi.ToString("F2");
                }
            }
            else if (isWideBall && !isNoBall)
            {
                // The wide's run is added by wideRunUpdate. This branch only clears the wide flags
                // here and in BallStumpCollision, so the next delivery is not seen as another
                // wide.
                BallStumpCollision.isWideGiven = false;
                isWideBall = false;
                if (over < 0)
                {
                    float tempInfi = (float)score / BowlerScript.currentBall;
                    if (tempInfi == Mathf.Infinity)
                    {
                        tempInfi = 0;
                    }
                    batsmanScoreText.text = "Current R.R : " + tempInfi.ToString("F2");
                }
                else
                {
                    float tempInfi = score / ((over * 6f) + BowlerScript.currentBall) * 6f;
                    if (tempInfi == Mathf.Infinity)
                    {
                        tempInfi = 0;
                    }
                    batsmanScoreText.text = "Current R.R : " + tempInfi.ToString("F2");
                }
            }
            // The required rate is the runs still needed over the balls left of the ten overs.
            reqScore = opponentScore - score;

            // Uses the reqScore just computed, over the balls left of 60. It shows 0 once the
            // target is passed.
            reqdRateFloat = (float)reqScore / (60 - (over * 6 + BowlerScript.currentBall)) * 6;
            if (reqdRateFloat < 0)
            {
                reqdRateFloat = 0;
            }
            reqdRate.text = "" + reqdRateFloat;
        }
        else
        {
            // Net practice counts balls the same way, but has no batsman tallies and no target
            // checks.
            isFreeHit = false;
            if (!isWideBall && !isNoBall)
            {
                overBall++;
                if (overBall == 6)
                {
                    over++;
                    overBall = 0;

                    // At the end of each net practice over the boards change.
                    SpriteAnimation._inst.Change_the_boards();
                }

                // The session ends once over reaches the stored over count. PlayerPrefs.GetInt
                // gives 0 for a missing key, and over stays 0 until the first over completes, so
                // this key must be set before a session starts.
                if (PlayerPrefs.GetInt("Overs_of_super_overs").Equals(over))
                {
                    // Points become power shots in bands: under 25 gives 0, 25 to 49 gives 1, 50
                    // to 99 gives 2, 100 to 199 gives 4, 200 to 299 gives 8, and 300 or more gives
                    // 12. For example, 120 points earns 4. Negative points earn 0.
                    if (Points_in_game < 25)
                        calculated_powerShots = 0;
                    else if (Points_in_game >= 25 && Points_in_game < 50)
                        calculated_powerShots = 1;
                    else if (Points_in_game >= 50 && Points_in_game < 100)
                        calculated_powerShots = 2;
                    else if (Points_in_game >= 100 && Points_in_game < 200)
                        calculated_powerShots = 4;
                    else if (Points_in_game >= 200 && Points_in_game < 300)
                        calculated_powerShots = 8;
                    else if (Points_in_game >= 300)
                        calculated_powerShots = 12;

                    // Only the 8 and 12 bands are above 5, so the achievement needs at least 200
                    // points.
                    if (calculated_powerShots > 5 && !AchievementsScript.isPowerShotMan)
                    {
                        
                        AchievementsScript.isPowerShotMan = true;
                        EndScreenScript._inst.LogAchivements();
                    }

                    
                    // Stock before the reward. The analytics below use it to report shots earned
                    // (new stock minus this) and shots used (starting stock minus this).
                    int beginningPointPowerShots = StoreHelper.totalPowerShots;

                    // Each band adds its own count to the stored stock and refreshes the power
                    // shot display.
                    switch (calculated_powerShots)
                    {
                        case 0:
                            StoreHelper.totalPowerShots += 0;
                            PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
                            break;
                        case 1:
                            StoreHelper.totalPowerShots += 1;
                            PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
                            break;
                        case 2:
                            StoreHelper.totalPowerShots += 2;
                            PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
                            break;
                        case 4:
                            StoreHelper.totalPowerShots += 4;
                            PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
                            break;
                        case 8:
                            StoreHelper.totalPowerShots += 8;
                            PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
                            break;
                        case 12:
                            StoreHelper.totalPowerShots += 12;
                            PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
                            break;
                    }

                    // One end-of-session event for each supported length: 3, 5 or 10 overs. Other
                    // lengths log nothing.
                    if (PlayerPrefs.GetInt("Overs_of_super_overs") == 3)
                    {
                        FlurryHelper.LogEvent("SS - 3 Overs - Match End", new string[]{"PowerShots Used",(powerShotwhenGameStarts-beginningPointPowerShots).ToString(),
                                                                                       "Power Shots earned", (StoreHelper.totalPowerShots-beginningPointPowerShots).ToString()});
                    }
                    else if (PlayerPrefs.GetInt("Overs_of_super_overs") == 5)
                    {
                        FlurryHelper.LogEvent("SS - 5 Overs - Match End", new string[]{"PowerShots Used",(powerShotwhenGameStarts-beginningPointPowerShots).ToString(),
                                                                                       "Power Shots earned", (StoreHelper.totalPowerShots-beginningPointPowerShots).ToString()});
                    }
                    else if (PlayerPrefs.GetInt("Overs_of_super_overs") == 10)
                    {
                        FlurryHelper.LogEvent("SS - 10 Overs - Match End", new string[]{"PowerShots Used",(powerShotwhenGameStarts-beginningPointPowerShots).ToString(),
                                                                                        "Power Shots earned", (StoreHelper.totalPowerShots-beginningPointPowerShots).ToString()});
                    }

                    // A new best replaces Highest_points and flags the improvement. It is also
                    // stored under the key for this session length and reported to that length's
                    // leaderboard. A score that does not beat the best changes nothing here.
                    if (PlayerPrefs.HasKey("Highest_points"))
                    {
                        int placeholder = PlayerPrefs.GetInt("Highest_points");
                        if (Points_in_game > placeholder)
                        {
                            points_pos_neg = true;
                            PlayerPrefs.SetInt("Highest_points", Points_in_game);
                            PlayerPrefs.Save();
                            if (PlayerPrefs.GetInt("Overs_of_super_overs") == 3)
                            {
                                PlayerPrefs.SetInt("SuperOver3", Points_in_game);
                                PlayerPrefs.Save();
                                Social.ReportScore(Points_in_game, "LEADERBOARD_ID_SUPEROVER_3_OVERS", (bool success) =>{
                                    // handle success or failure
                                });
                            }
                            if (PlayerPrefs.GetInt("Overs_of_super_overs") == 5)
                            {
                                PlayerPrefs.SetInt("SuperOver5", Points_in_game);
                                PlayerPrefs.Save();
                                Social.ReportScore(Points_in_game, "LEADERBOARD_ID_SUPEROVER_5_OVERS", (bool success) => 
                                {
                                    // handle success or failure
                                });
                            }
                            if (PlayerPrefs.GetInt("Overs_of_super_overs") == 10)
                            {
                                PlayerPrefs.SetInt("SuperOver10", Points_in_game);
                                PlayerPrefs.Save();
                                Social.ReportScore(Points_in_game, "LEADERBOARD_ID_SUPEROVER_10_OVERS", (bool success) =>
                                {
                                    // handle success or failure
                                });
                            }
                        } 
                    }
                    else
                    {
                        // With no saved best yet, this session's points become the best
                        // unconditionally, even when they are negative, and are reported the same
                        // way.
                        PlayerPrefs.SetInt("Highest_points", Points_in_game);
                        PlayerPrefs.Save();
                        if (PlayerPrefs.GetInt("Overs_of_super_overs") == 3)
                        {
                            PlayerPrefs.SetInt("SuperOver3", Points_in_game);
                            PlayerPrefs.Save();
                            Social.ReportScore(Points_in_game, "LEADERBOARD_ID_SUPEROVER_3_OVERS", (bool success) =>
                            {
                                // handle success or failure
                            });
                        }
                        if (PlayerPrefs.GetInt("Overs_of_super_overs") == 5)
                        {
                            PlayerPrefs.SetInt("SuperOver5", Points_in_game);
                            PlayerPrefs.Save();
                            Social.ReportScore(Points_in_game, "LEADERBOARD_ID_SUPEROVER_5_OVERS", (bool success) =>
                            {
                                // handle success or failure
                            });
                        }
                        if (PlayerPrefs.GetInt("Overs_of_super_overs") == 10)
                        {
                            PlayerPrefs.SetInt("SuperOver10", Points_in_game);
                            PlayerPrefs.Save();
                            Social.ReportScore(Points_in_game, "LEADERBOARD_ID_SUPEROVER_10_OVERS", (bool success) =>
                            {
                                // handle success or failure
                            });
                        }
                    }

                    // The session ends through DelayLose, which stops time after one second and
                    // reaches Lose unless challenge mode is set.
                    StartCoroutine(DelayLose());
                }
            }
            else if (isNoBall && !isWideBall)
            {
                // A net practice no-ball adds a run to the session total and grants a free hit,
                // but earns no points.
                currentRunText.text = "1";
                score += 1;
                playerRunsNetPracticeText.text = "" + score;
                isNoBall = false;
                isFreeHit = true;
            }
            else if (isWideBall && !isNoBall)
            {
                BallStumpCollision.isWideGiven = false;
                isWideBall = false;
            }
            // Net practice shows overs and balls in one label, for example "2.4".
            netOverText.text = "" + over + "." + overBall;
        }
        // Runs on every delivery in both modes, so the pause screen always matches the latest
        // ball.
        updatePauseScreenScore();
    }

    /// <summary>
    /// Adds the one-run penalty for a wide, both to score and tempscore. It updates the labels for
    /// both modes, since only one set is visible, runs the same target checks as a no-ball in a
    /// full match, and then plays the umpire's wide signal and popup.
    /// </summary>
    public IEnumerator wideRunUpdate()
    {
        // The zero wait only makes the body run in a coroutine. The run is added immediately.
        yield return new WaitForSeconds(0f);
        currentRunText.text = "1";
        score += 1;
        tempscore = score;
        scoreText.text = "" + score;
        playerRunsNetPracticeText.text = "" + score;
        playerScoreboardScoreText.text = "" + score;
        if (!GameConstants.isNetPractice)
        {
            // A wide can complete an ordinary chase, for example 119 chasing 120, and the innings
            // is then won.
            if (PlayerPrefs.GetString("Tournament in Progress") != "Tournament4" && !GameConstants.isChallengeMode)
            {
                if ((wickets < oppWicketConst) && (score >= opponentScore))
                {
                    Win();
                }
            }
            else if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament4" && !GameConstants.isChallengeMode && !GameConstants.isNetPractice)
            {
                // Premier knockout checks for the wide run, with the same rules as after a shot or
                // a no-ball.
                switch (Knockout_challenges._Current_PremierMatch)
                {
                    case 0:
                        if (total_sixes >= 3 && over <= 10)
                        {
                            Win();
                            PlayerPrefs.SetInt("knock_1", 1);
                            PlayerPrefs.Save();
                            total_sixes = 0;
                        }
                        if (wickets == 10 || over >= 10)
                        {
                            StartCoroutine(DelayLose());
                        }
                        break;

                    case 1:
                        if ((wickets < oppWicketConst) && (score >= opponentScore) && over <= 10)
                        {
                            Win();
                            PlayerPrefs.SetInt("knock_2", 1);
                            PlayerPrefs.Save();
                        }
                        if (wickets == 10 || over >= 10)
                        {
                            StartCoroutine(DelayLose());
                        }
                        break;

                    case 2:
                        if ((wickets < oppWicketConst) && (score >= opponentScore) && over <= 10)
                        {
                            Win();
                            PlayerPrefs.SetInt("knock_3", 1);
                            PlayerPrefs.Save();
                        }
                        if (wickets == 10 || over >= 10)
                        {
                            StartCoroutine(DelayLose());
                        }
                        break;

                    case 3:
                        float average_runs = (float)tempscore / over;

                        if (over > 4 && average_runs > 9)
                        {
                            Win();
                            PlayerPrefs.SetInt("knock_4", 1);
                            PlayerPrefs.Save();
                        }
                        if (average_runs < 9 && wickets == 10 || over > 5)
                        {
                            StartCoroutine(DelayLose());
                        }
                        break;

                    case 4:
                        if ((wickets < oppWicketConst) && (score >= opponentScore) && over<=10)
                        {
                            Win();
                            PlayerPrefs.SetInt("knock_5", 1);
                            PlayerPrefs.Save();
                        }
                        if (wickets == 10 || over >= 10)
                        {
                            StartCoroutine(DelayLose());
                        }
                        break;

                    case 5:
                        if ((wickets < oppWicketConst) && (score >= opponentScore) && over<=10)
                        {
                            Win();
                            PlayerPrefs.SetInt("knock_6", 1);
                            PlayerPrefs.Save();
                        }
                        if (wickets == 10 || over >= 10)
                        {
                            StartCoroutine(DelayLose());
                        }
                        break;

                    case 6:
                        if (wickets < oppWicketConst && over <= 10 && total_sixes + total_fours > 7)
                        {
                            Win();
                            PlayerPrefs.SetInt("knock_6", 1);
                            PlayerPrefs.Save();
                            total_sixes = 0;
                            total_fours = 0;
                        }
                        if (wickets == 10 || over >= 10)
                        {
                            StartCoroutine(DelayLose());
                        }
                        break;
                }
            }
        }
        // Played even in net practice, where only the score labels above change.
        StartCoroutine(UmpireWide());
    }
    /// <summary>
    /// Records a dismissal. In a full match the striker's row is closed, the next squad member
    /// takes that slot, and the innings is lost on an all-out short of the target or at ten overs.
    /// In net practice points drop, a new random batsman comes in, and the tenth wicket ends the
    /// session with its power shot reward.
    /// </summary>
    public void Out()
    {
        StartCoroutine(PlayOutPopUp());
        print("our score : " + tempscore);
        print("Opponent score :" + opponentScore);

        print("our wickets : " + wickets);
        print("Opponent wickets : " + oppWicketConst);
        if (!GameConstants.isNetPractice)
        {
            // Each dismissal in a full match costs 30 coins, which balances the 30-coin bonus for
            // a six.
            StoreHelper.totalUserCoins -= 30;
            wickets = wickets + 1;
            wicketText.text = "" + wickets;
            // Both counters rise, and the label is written twice. The second write leaves it
            // showing totalWickets.
            totalWickets++;
            wicketText.text = "" + totalWickets;

            currentRunText.text = "OUT";
            // check scoreboard details            
            playerTeamScoreboardText1.text = "" + PlayerPrefs.GetString("PlayerTeam");
            playerTeamScoreboardText2.text = "" + PlayerPrefs.GetString("PlayerTeam");
            playerScoreboardScoreText.text = "" + score;
            playerOversScoreboardText.text = over.ToString();
            playerWicketsText.text = "" + wickets;
            if (isPlayer1Batting)
            {
                // The incoming batsman is squad position totalWickets + 1. For example, after the
                // third wicket position 4 comes in, and a tenth wicket reads position 11.
                player1NameText = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayersTemp")[totalWickets + 1];
                player1NameText = player1NameText.Trim().Split(' ').LastOrDefault().Trim();
                scoreRunsText[currentBatsman1].text = "" + player1Runs;
                scoreStatusText[currentBatsman1].text = "OUT";
                // The dismissal ball counts as a ball faced. updateOvers can count it again if it
                // runs for the same delivery.
                player1Balls++;
                scoreBallsText[currentBatsman1].text = "" + player1Balls;
                scoreFoursText[currentBatsman1].text = "" + player1Fours;
                scoreSixesText[currentBatsman1].text = "" + player1Sixes;
                // The dismissed batsman's figures are written to the row first and then zeroed for
                // the newcomer. That order matters, because the same counters serve whoever holds
                // the slot.
                player1Balls = 0;
                player1Runs = 0;
                player1Fours = 0;
                player1Sixes = 0;
                player1ScoreText = player1Runs;
                // Moving the slot before updateBastmanScore makes the pause line and the striker's
                // handedness use the new batsman.
                currentBatsman1 = totalWickets + 1;
                updateBastmanScore();
                updatePauseScreenScore();
                // Once ten wickets are down no new row is opened, so the final row keeps its OUT
                // status.
                if (totalWickets < oppWicketConst)
                {
                    scoreStatusText[currentBatsman1].text = "NOT OUT";
                    scoreRunsText[currentBatsman1].text = "" + 0;
                    scoreBallsText[currentBatsman1].text = "" + 0;

                }
            }
            else
            {
                player2NameText = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayersTemp")[totalWickets + 1];
                player2NameText = player2NameText.Trim().Split(' ').LastOrDefault().Trim();
                scoreRunsText[currentBatsman2].text = "" + player2Runs;
                scoreStatusText[currentBatsman2].text = "OUT";
                player2Balls++;
                scoreBallsText[currentBatsman2].text = "" + player2Balls;
                scoreFoursText[currentBatsman2].text = "" + player2Fours;
                scoreSixesText[currentBatsman2].text = "" + player2Sixes;
                player2Balls = 0;
                player2Runs = 0;
                player2Fours = 0;
                player2Sixes = 0;
                player2ScoreText = player2Runs;
                currentBatsman2 = totalWickets + 1;
                updateBastmanScore();
                updatePauseScreenScore();
                if (totalWickets < oppWicketConst)
                {
                    scoreStatusText[currentBatsman2].text = "NOT OUT";
                    scoreRunsText[currentBatsman2].text = "" + 0;
                    scoreBallsText[currentBatsman2].text = "" + 0;
                }
            }
            // The innings is lost when all ten wickets fall short of the target, or at ten overs.
            // A tenth wicket with the target already reached does not trigger this check.
            if ((wickets == 10 && score < opponentScore)||over >=10)
            {
                // In challenge mode the cause is recorded as all out, and the career all-out count
                // rises.
                if (GameConstants.isChallengeMode)
                {
                    CareerScript.LoseAllOut++;
                    lose_over_exhausted = false;
                    Lose_all_out = true;
                }
                print("it should very much lose");
                StartCoroutine(DelayLose());
            }
        }
        else if (GameConstants.isNetPractice)
        {
            // A net practice wicket costs 10 points, so the session total can fall below zero.
            wickets = wickets + 1;
            SO_Wickets.text = "" + wickets;

            // Points
            Points_in_game -= 10;
            SO_Points.text = "" + Points_in_game;

            // The tenth wicket ends net practice with the same reward flow as running out of
            // overs. For example, 75 points from five sixes minus 100 for ten wickets leaves -25,
            // which earns no power shots.
            if (wickets.Equals(10))
            {
                if (Points_in_game < 25)
                    calculated_powerShots = 0;
                else if (Points_in_game >= 25 && Points_in_game < 50)
                    calculated_powerShots = 1;
                else if (Points_in_game >= 50 && Points_in_game < 100)
                    calculated_powerShots = 2;
                else if (Points_in_game >= 100 && Points_in_game < 200)
                    calculated_powerShots = 4;
                else if (Points_in_game >= 200 && Points_in_game < 300)
                    calculated_powerShots = 8;
                else if (Points_in_game >= 300)
                    calculated_powerShots = 12;

                // The session length is read once here and used for the per-length best and
                // leaderboard.
                int placeholder_overs = PlayerPrefs.GetInt("Overs_of_super_overs");

                if (calculated_powerShots > 5 && !AchievementsScript.isPowerShotMan)
                {
                    AchievementsScript.isPowerShotMan = true;
                    EndScreenScript._inst.LogAchivements();
                }
                switch (calculated_powerShots)
                {
                    case 0:
                        StoreHelper.totalPowerShots += 0;
                        PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
                        break;
                    case 1:
                        StoreHelper.totalPowerShots += 1;
                        PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
                        break;
                    case 2:
                        StoreHelper.totalPowerShots += 2;
                        PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
                        break;
                    case 4:
                        StoreHelper.totalPowerShots += 4;
                        PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
                        break;
                    case 8:
                        StoreHelper.totalPowerShots += 8;
                        PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
                        break;
                    case 12:
                        StoreHelper.totalPowerShots += 12;
                        PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
                        break;
                }

                if (PlayerPrefs.HasKey("Highest_points"))
                {
                    int placeholder = PlayerPrefs.GetInt("Highest_points");
                    if (Points_in_game > placeholder)
                    {
                        points_pos_neg = true;
                        PlayerPrefs.SetInt("Highest_points", Points_in_game);
                        PlayerPrefs.Save();
                        if (placeholder_overs == 3)
                        {
                            PlayerPrefs.SetInt("SuperOver3", Points_in_game);
                            PlayerPrefs.Save();
                            Social.ReportScore(Points_in_game, "LEADERBOARD_ID_SUPEROVER_3_OVERS", (bool success) =>
                            {
                                // handle success or failure
                            });
                        }
                        if (placeholder_overs == 5)
                        {
                            PlayerPrefs.SetInt("SuperOver5", Points_in_game);
                            PlayerPrefs.Save();
                            Social.ReportScore(Points_in_game, "LEADERBOARD_ID_SUPEROVER_5_OVERS", (bool success) =>
                            {
                                // handle success or failure
                            });
                        }
                        if (placeholder_overs == 10)
                        {
                            PlayerPrefs.SetInt("SuperOver10", Points_in_game);
                            PlayerPrefs.Save();
                            Social.ReportScore(Points_in_game, "LEADERBOARD_ID_SUPEROVER_10_OVERS", (bool success) => 
                            {
                                // handle success or failure
                            });
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt("Highest_points", Points_in_game);
                    PlayerPrefs.Save();
                    if (placeholder_overs == 3)
                    {
                        PlayerPrefs.SetInt("SuperOver3", Points_in_game);
                        PlayerPrefs.Save();
                        Social.ReportScore(Points_in_game, "LEADERBOARD_ID_SUPEROVER_3_OVERS", (bool success) =>
                        {
                            // handle success or failure
                        });
                    }
                    if (placeholder_overs == 5)
                    {
                        PlayerPrefs.SetInt("SuperOver5", Points_in_game);
                        PlayerPrefs.Save();
                        Social.ReportScore(Points_in_game, "LEADERBOARD_ID_SUPEROVER_5_OVERS", (bool success) =>
                        {
                            // handle success or failure
                        });
                    }
                    if (placeholder_overs == 10)
                    {
                        PlayerPrefs.SetInt("SuperOver10", Points_in_game);
                        PlayerPrefs.Save();
                        Social.ReportScore(Points_in_game, "LEADERBOARD_ID_SUPEROVER_10_OVERS", (bool success) =>
                        {
                            // handle success or failure
                        });
                    }
                }
                StartCoroutine(DelayLose());
            }  
            else
            {
                // A dismissal short of ten wickets brings in a new random-handed batsman after a
                // short delay.
                StartCoroutine(New_setLeftRight_SuperOver());
            }
            
        }
    }
    /// <summary>
    /// Ends an innings one second (scaled time) after the decision, so the last popup can play,
    /// then stops time. Challenge mode hands over to the challenge manager and stores the retry
    /// level and challenge for the next Start. Every other mode goes to Lose.
    /// </summary>
    private IEnumerator DelayLose()
    {
        yield return new WaitForSeconds(1f);
        Time.timeScale = 0;

        if (GameConstants.isChallengeMode)
        {
            StartCoroutine(challengemanagerscript.Challenge_lose());
            // Read back by Start when Challenge_lost is set, so a retry replays this challenge.
            Retry_lvl_numb = TransitionEffect.current_level_numb;
            Retry_chlng_numb = TransitionEffect.current_challenge_numb;
        }
        else
        {
            Lose();
        }

    }
    /// <summary>
    /// Marks the coming delivery as a no-ball and shows its popup. The extra run and the free hit
    /// are applied when updateOvers counts the delivery.
    /// </summary>
    public void NoBall()
    {
        isNoBall = true;
        StartCoroutine(PlayNoPopup());
    }
    /// <summary>
    /// Called by every win check. In ordinary tournaments a score above the saved profile high
    /// becomes the new career high and is reported. Winning then settles the match.
    /// </summary>
    public void Win()
    {
        // The high-score check runs only when a saved value exists, so the first recorded high
        // score has to come from elsewhere.
        if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament1" || PlayerPrefs.GetString("Tournament in Progress") == "Tournament2" || PlayerPrefs.GetString("Tournament in Progress") == "Tournament3")
        {
            if (PlayerPrefs.HasKey("profileHighestScore"))
            {
                int placeholder = PlayerPrefs.GetInt("profileHighestScore");
                
                if (score > placeholder)
                {
                    CareerScript.profileHighestScore = score;
                    Social.ReportScore(CareerScript.profileHighestScore, "LEADERBOARD_ID_HIGHEST_SCORE", (bool success) =>
                    {
                        // handle success or failure
                    });
                }
            }
        }
        StartCoroutine(Winning());
    }
    /// <summary>
    /// Settles a lost match or a finished net practice session. It updates the career high and
    /// resets the streak in ordinary tournaments, logs a loss event for the tournament, round and
    /// match, adjusts coins and counters, resets premier knockout progress when needed, and loads
    /// the menu scene.
    /// </summary>
    public void Lose()
    {
        if (!GameConstants.isNetPractice && (PlayerPrefs.GetString("Tournament in Progress") == "Tournament1" || PlayerPrefs.GetString("Tournament in Progress") == "Tournament2" || PlayerPrefs.GetString("Tournament in Progress") == "Tournament3"))
        {
            // HighestScore
            if (PlayerPrefs.HasKey("profileHighestScore"))
            {
                int placeholder = PlayerPrefs.GetInt("profileHighestScore");
                
                if (score > placeholder)
                {
                    CareerScript.profileHighestScore = score;
                    Social.ReportScore(CareerScript.profileHighestScore, "LEADERBOARD_ID_HIGHEST_SCORE", (bool success) =>
                    {
                        // handle success or failure
                    });
                }
            }
            // A loss in an ordinary tournament's match breaks the win streak.
            CareerScript.WinStreak = 0;
        }

        // An empty or unknown tournament key, as in challenge mode or net practice, takes the
        // default case and logs no loss event.
        switch (PlayerPrefs.GetString("Tournament in Progress"))
        {
            case "Tournament1":
                if (GameConstants.currentRound == 1)
				{
					if (GameConstants.matchesPlayed == 0)
					{
						// "PowerShots Used" is the stock at match start minus the stock now. It
						// can be negative if power shots were earned during the match.
						string[] eventParams = { "PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
						FlurryHelper.LogEvent("TS - Match 1 Lose", eventParams);
					}
					if (GameConstants.matchesPlayed == 1)
					{
						string[] eventParams = { "PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
						FlurryHelper.LogEvent("TS - Match 2 Lose", eventParams);
					}
					if (GameConstants.matchesPlayed == 2)
					{
						string[] eventParams = { "PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
						FlurryHelper.LogEvent("TS - Match 3 Lose", eventParams);
					}
					if (GameConstants.matchesPlayed == 3)
					{
						string[] eventParams = { "PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
						FlurryHelper.LogEvent("TS - Match 4 Lose", eventParams);
					}
                }
                else if (GameConstants.currentRound == 2)
				{
					string[] eventParams = { "PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
					FlurryHelper.LogEvent("TS - Final Lose", eventParams);
				}

                //End: Tournament1
                break;

            case "Tournament2":
                if (GameConstants.currentRound == 1)
                {
                    if (!Tournament2Script._Nextqualifier)
                    {
                        if (GameConstants.matchesPlayed == 0)
                        {
                            string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 1 - Match 1 Lose", eventParams);
                        }
                        if (GameConstants.matchesPlayed == 1)
                        {
                            string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 1 - Match 2 Lose", eventParams);
                        }
                        if (GameConstants.matchesPlayed == 2)
                        {
                            string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 1 - Match 3 Lose", eventParams);
                        }
                        if (GameConstants.matchesPlayed == 3)
                        {
                            string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 1 - Match 4 Lose", eventParams);
                        }
                        if (GameConstants.matchesPlayed == 4)
                        {
                            string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 1 - Match 5 Lose", eventParams);
                        }
                        if (GameConstants.matchesPlayed == 5)
                        {
                            string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 1 - Match 6 Lose", eventParams);
                        }
                        if (GameConstants.matchesPlayed == 6)
                        {
                            string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 1 - Match 7 Lose", eventParams);
                        }
                    }
                    else
                    {
                        if (GameConstants.matchesPlayed == 0)
                        {
                            string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 2 - Match 1 Lose", eventParams);
                        }
                        if (GameConstants.matchesPlayed == 1)
                        {
                            string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 2 - Match 2 Lose", eventParams);
                        }
                        if (GameConstants.matchesPlayed == 2)
                        {
                            string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 2 - Match 3 Lose", eventParams);
                        }
                        if (GameConstants.matchesPlayed == 3)
                        {
                            string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 2 - Match 4 Lose", eventParams);
                        }
                        if (GameConstants.matchesPlayed == 4)
                        {
                            string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 2 - Match 5 Lose", eventParams);
                        }
                        if (GameConstants.matchesPlayed == 5)
                        {
                            string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 2 - Match 6 Lose", eventParams);
                        }
                        if (GameConstants.matchesPlayed == 6)
                        {
                            string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 2 - Match 7 Lose", eventParams);
                        }
                    }
                }
                else if (GameConstants.currentRound == 2)
                {
                    string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                    FlurryHelper.LogEvent("PC - Semi Final Lose", eventParams);
					// Losing the round 2 match of the second tournament is flagged for later
					// screens.
					Power_cup_semi_lost = true;
                }
				else if (GameConstants.currentRound == 3)
				{
					string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
					FlurryHelper.LogEvent("PC - Final Lose", eventParams);
				}

                //End: Tournament2
                break;

            case "Tournament3":
                if (GameConstants.currentRound == 1)
                {
                    if (GameConstants.matchesPlayed == 0)
                    {
                        string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("CC - Round 1 - Match 1 Lose", eventParams);
                    }
                    if (GameConstants.matchesPlayed == 1)
                    {
                        string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("CC - Round 1 - Match 2 Lose", eventParams);
                    }
                    if (GameConstants.matchesPlayed == 2)
                    {
                        string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("CC - Round 1 - Match 3 Lose", eventParams);
                    }
                    if (GameConstants.matchesPlayed == 3)
                    {
                        string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("CC - Round 1 - Match 4 Lose", eventParams);
                    }
                    if (GameConstants.matchesPlayed == 4)
                    {
                        string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("CC - Round 1 - Match 5 Lose", eventParams);
                    }
                    if (GameConstants.matchesPlayed == 5)
                    {
                        string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("CC - Round 1 - Match 6 Lose", eventParams);
                    }
                    if (GameConstants.matchesPlayed == 6)
                    {
                        string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("CC - Round 1 - Match 7 Lose", eventParams);
                    }
                }
                else if (GameConstants.currentRound == 2)
                {
                    if (GameConstants.matchesPlayed == 0)
                    {
                        string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("CC - Round 2 - Match 1 Lose", eventParams);
                    }
                    if (GameConstants.matchesPlayed == 1)
                    {
                        string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("CC - Round 2 - Match 2 Lose", eventParams);
                    }
                    if (GameConstants.matchesPlayed == 2)
                    {
                        string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("CC - Round 2 - Match 3 Lose", eventParams);
                    }
                    if (GameConstants.matchesPlayed == 3)
                    {
                        string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("CC - Round 2 - Match 4 Lose", eventParams);
                    }
                    if (GameConstants.matchesPlayed == 4)
                    {
                        string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("CC - Round 2 - Match 5 Lose", eventParams);
                    }
                }
                else if (GameConstants.currentRound == 3)
                {
                    string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                    FlurryHelper.LogEvent("CC - Semi-Final Lose", eventParams);
                }
                else if (GameConstants.currentRound == 4)
                {
                    string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                    FlurryHelper.LogEvent("CC - Final Lose", eventParams);
                }

                //End: Tournament3
                break;

            case "Tournament4":
                if (GameConstants.currentRound == 1)
                {
                    if (GameConstants.matchesPlayed == 0)
                    {
                        string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("PK - Match 1 Lose", eventParams);
                    }
                    if (GameConstants.matchesPlayed == 1)
                    {
                        string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("PK - Match 2 Lose", eventParams);
                    }
                    if (GameConstants.matchesPlayed == 2)
                    {
                        string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("PK - Match 3 Lose", eventParams);
                    }
                }
                else if (GameConstants.currentRound == 2)
                {
                    if (GameConstants.matchesPlayed == 0)
                    {
                        string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("PK - Match 4 Lose", eventParams);
                    }
                    if (GameConstants.matchesPlayed == 1)
                    {
                        string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("PK - Match 5 Lose", eventParams);
                    }
                }
                else if (GameConstants.currentRound == 3)
                {
                    string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                    FlurryHelper.LogEvent("PK - Match 6 Lose", eventParams);
                }
                else if (GameConstants.currentRound == 4)
                {
                    string[] eventParams = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                    FlurryHelper.LogEvent("PK - Match 7 Lose", eventParams);
                }
                break;

            default:
                break;
        }

        // Sets the lose screen as the current screen and the match screen as the previous one
        // before the scene change below.
        GameConstants.currentAndPreviousScreen(ScreensEnum.LoseScreen, ScreensEnum.MatchScreen);
        FlurryHelper.LogEvent("End screen - Tournament Mode");
        FlurryHelper.LogEvent("End Screen");

        
        // Only full matches touch tournament state, career counters and coins.
        if (!GameConstants.isNetPractice)
        {
            if (GameConstants.isSemiQualified)
            {
                GameConstants.isKnockedFromSemis = true;
            }
            

            if (GameConstants.isFinal)
            {
                GameConstants.isTournamentOver = true;
                
            }
            CareerScript.profileMatchesPlayed++;
            GameConstants.storedOpponentScore = opponentScore;
            // A lost match still pays 250 coins, the same base payment that Winning adds.
            StoreHelper.totalUserCoins += 250;
            BowlerScript.currentBall = 0;
            BowlerScript.currentOver = 0;
            GameConstants.isWin = false;
            // A higher loseCount lowers the skill setLeftRight assigns, down to 5 from two losses
            // on. Winning resets it to 0.
            GameConstants.loseCount++;
            if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament1")
            {
                
            }
            else if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament2")
            {

            }
            else if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament3")
            {

            }
            else if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament4")
            {
                print("LOST");
                // A premier knockout loss clears all seven match completion keys and returns to
                // round 1, match 0, so the knockout restarts from the beginning.
                PlayerPrefs.SetInt("knock_0", 0);
                PlayerPrefs.SetInt("knock_1", 0);
                PlayerPrefs.SetInt("knock_2", 0);
                PlayerPrefs.SetInt("knock_3", 0);
                PlayerPrefs.SetInt("knock_4", 0);
                PlayerPrefs.SetInt("knock_5", 0);
                PlayerPrefs.SetInt("knock_6", 0);
                PlayerPrefs.Save();
                premier_knockedOUT = true;
                premier_lose_text_show = true;
                GameConstants.matchesPlayed = 0;
                GameConstants.currentRound = 1;
            }
        }
        else
        {
            // Net practice keeps its run total in a static field that outlives the scene load.
            FlurryHelper.LogEvent("End Screen - SS");
            netPracticeScore = score;
        }
        
        // The scene loads with whatever time scale is set. DelayLose has stopped time before this
        // point.
        Application.LoadLevel("MenuScene");
    }
    //For Tournament mode
    private void setPlayers()
    {

        // Fills the eleven scoreboard name rows from the PlayerTeam's stored squad, so that array
        // needs at least eleven names.
        squadNames = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayersTemp");

        for (int i = 0; i < 11; i++)
        {
            scorePlayerNameText[i].text = squadNames[i];
        }
    }

    /// <summary>
    /// Stops time and shows the pause screen for the mode. Challenge mode shows the net practice
    /// pause root with its challenge panel, and net practice shows its own panel. Full matches use
    /// matchPauseScreen.
    /// </summary>
    public void PauseGame()
    {
        FlurryHelper.LogEvent("Pause");
        Time.timeScale = 0f;
        GameConstants.isGamePaused = true;

        if(GameConstants.isNetPractice || GameConstants.isChallengeMode)
        {
            if (GameConstants.isChallengeMode == true)
            {
                netPracticeUI.SetActive(true);
                pauseScreenCHUI.SetActive(true);
                pauseScreenNPUI.SetActive(false);
            }
            else
            {
                pauseScreenCHUI.SetActive(false);
                pauseScreenNPUI.SetActive(true);
            }
            pauseScreenNetPractice.SetActive(true);

        }
        else
        {
            matchPauseScreen.SetActive(true);
        }
    }

    /// <summary>
    /// Hides the pause screen and refreshes the power shot count. Time resumes only when the points
    /// screen is not shown at full size; while it is active and scaled above 8 on x, time stays
    /// stopped.
    /// </summary>
    public void ResumeGame()
    {
        if (pointsScreen.transform.localScale.x > 8 && pointsScreen.activeInHierarchy)
        {
            print("not active");
            GameConstants.isGamePaused = false;
            PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
            if (GameConstants.isNetPractice || GameConstants.isChallengeMode)
            {
                pauseScreenNetPractice.SetActive(false);
            }
            else
            {
                matchPauseScreen.SetActive(false);
            }
            _isflurrytriggered = true;
            
        }
        else
        {
            print("its active");
            Time.timeScale = 1f;
            GameConstants.isGamePaused = false;
            PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
            if (GameConstants.isNetPractice || GameConstants.isChallengeMode)
            {
                pauseScreenNetPractice.SetActive(false);
            }
            else
            {
                matchPauseScreen.SetActive(false);
            }
            _isflurrytriggered = true;
        }
    }

    /// <summary>
    /// Leaves a match for the menu without settling a result, except in finals, which refuse with a
    /// toast message. The interstitial trigger runs whether or not the forfeit goes through.
    /// </summary>
    public void ForfeitMatch()
    {
        FlurryHelper.LogEvent("PS - Chapter Selection");
        AdMaker.InterstitialEventOccured_tournament();
        if (!GameConstants.isFinal)
        {
            GameConstants.isMatchForfeited = true;
            // Net practice is cleared and the pause flag reset before the menu scene loads, so the
            // menu starts in match mode, unpaused.
            GameConstants.isNetPractice = false;
            GameConstants.isGamePaused = false;

            if (!GameConstants.isNetPractice && !GameConstants.isChallengeMode)
            {
            }

            Application.LoadLevel("MenuScene");
        }
        else
        {
            Prime31.EtceteraAndroid.showToast("Finals cannot be forfeited", false);
        }
    }

    public void scoreBoard()
    {
        if (!GameConstants.isNetPractice && !GameConstants.isChallengeMode)
        {
        }
    }

    /// <summary>
    /// Settles a won match. It logs a win event for the tournament, round and match, advances the
    /// win streak, then after 1.5 seconds updates career counters, pays 250 coins, computes
    /// coinsEarned and loads the menu scene on the win screen.
    /// </summary>
    private IEnumerator Winning()
    {
        FlurryHelper.LogEvent("End screen - Tournament Mode");
        FlurryHelper.LogEvent("End Screen");
        // Challenge mode and net practice have no tournament key, so they take the default case
        // and log no win event.
        switch (PlayerPrefs.GetString("Tournament in Progress"))
        {
            case "Tournament1":
                if (GameConstants.currentRound == 1)
                {
                    if (GameConstants.matchesPlayed == 0)
                    {
                        string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("TS - Match 1 Win", powerShotUsed);
                    }
                    if (GameConstants.matchesPlayed == 1)
                    {
                        string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("TS - Match 2 Win", powerShotUsed);
                    }
                    if (GameConstants.matchesPlayed == 2)
                    {
                        string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("TS - Match 3 Win", powerShotUsed);
                    }
                    if (GameConstants.matchesPlayed == 3)
                    {
                        string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("TS - Match 4 Win", powerShotUsed);
                    }
                }
                else if (GameConstants.currentRound == 2)
                {
                    string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                    FlurryHelper.LogEvent("TS - Final Win", powerShotUsed);
                }

                //End: Tournament1
                break;

            case "Tournament2":
                if (GameConstants.currentRound == 1)
                {
                    if (!Tournament2Script._Nextqualifier)
                    {
                        if (GameConstants.matchesPlayed == 0)
                        {
                            string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 1 - Match 1 Win", powerShotUsed);
                        }
                        if (GameConstants.matchesPlayed == 1)
                        {
                            string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 1 - Match 2 Win", powerShotUsed);
                        }
                        if (GameConstants.matchesPlayed == 2)
                        {
                            string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 1 - Match 3 Win", powerShotUsed);
                        }
                        if (GameConstants.matchesPlayed == 3)
                        {
                            string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 1 - Match 4 Win", powerShotUsed);
                        }
                        if (GameConstants.matchesPlayed == 4)
                        {
                            string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 1 - Match 5 Win", powerShotUsed);
                        }
                        if (GameConstants.matchesPlayed == 5)
                        {
                            string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 1 - Match 6 Win", powerShotUsed);
                        }
                        if (GameConstants.matchesPlayed == 6)
                        {
                            string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 1 - Match 7 Win", powerShotUsed);
                        }
                    }
                    else
                    {
                        if (GameConstants.matchesPlayed == 0)
                        {
                            string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 2 - Match 1 Win", powerShotUsed);
                        }
                        if (GameConstants.matchesPlayed == 1)
                        {
                            string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 2 - Match 2 Win", powerShotUsed);
                        }
                        if (GameConstants.matchesPlayed == 2)
                        {
                            string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 2 - Match 3 Win", powerShotUsed);
                        }
                        if (GameConstants.matchesPlayed == 3)
                        {
                            string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 2 - Match 4 Win", powerShotUsed);
                        }
                        if (GameConstants.matchesPlayed == 4)
                        {
                            string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 2 - Match 5 Win", powerShotUsed);
                        }
                        if (GameConstants.matchesPlayed == 5)
                        {
                            string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 2 - Match 6 Win", powerShotUsed);
                        }
                        if (GameConstants.matchesPlayed == 6)
                        {
                            string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                            FlurryHelper.LogEvent("PC - Qualifier 2 - Match 7 Win", powerShotUsed);
                        }
                    }
                }
                else if (GameConstants.currentRound == 2)
                {
                    string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                    FlurryHelper.LogEvent("PC - Semi Final Win", powerShotUsed);
                }
                else if (GameConstants.currentRound == 3)
                {
                    string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                    FlurryHelper.LogEvent("PC - Final Win", powerShotUsed);
                }

                //End: Tournament2
                break;

            case "Tournament3":
                if (GameConstants.currentRound == 1)
                {
                    if (GameConstants.matchesPlayed == 0)
                    {
                        string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("CC - Round 1 - Match 1 Win", powerShotUsed);
                    }
                    if (GameConstants.matchesPlayed == 1)
                    {
                        string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("CC - Round 1 - Match 2 Win", powerShotUsed);
                    }
                    if (GameConstants.matchesPlayed == 2)
                    {
                        string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("CC - Round 1 - Match 3 Win", powerShotUsed);
                    }
                    if (GameConstants.matchesPlayed == 3)
                    {
                        string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("CC - Round 1 - Match 4 Win", powerShotUsed);
                    }
                    if (GameConstants.matchesPlayed == 4)
                    {
                        string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("CC - Round 1 - Match 5 Win", powerShotUsed);
                    }
                    if (GameConstants.matchesPlayed == 5)
                    {
                        string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("CC - Round 1 - Match 6 Win", powerShotUsed);
                    }
                    if (GameConstants.matchesPlayed == 6)
                    {
                        string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("CC - Round 1 - Match 7 Win", powerShotUsed);
                    }
                }
                else if (GameConstants.currentRound == 2)
                {
                    if (GameConstants.matchesPlayed == 0)
                    {
                        string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("CC - Round 2 - Match 1 Win", powerShotUsed);
                    }
                    if (GameConstants.matchesPlayed == 1)
                    {
                        string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("CC - Round 2 - Match 2 Win", powerShotUsed);
                    }
                    if (GameConstants.matchesPlayed == 2)
                    {
                        string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("CC - Round 2 - Match 3 Win", powerShotUsed);
                    }
                    if (GameConstants.matchesPlayed == 3)
                    {
                        string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("CC - Round 2 - Match 4 Win", powerShotUsed);
                    }
                    if (GameConstants.matchesPlayed == 4)
                    {
                        string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("CC - Round 2 - Match 5 Win", powerShotUsed);
                    }
                }
                else if (GameConstants.currentRound == 3)
                {
                    string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                    FlurryHelper.LogEvent("CC - Semi-Final Win", powerShotUsed);
                }
                else if (GameConstants.currentRound == 4)
                {
                    string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                    FlurryHelper.LogEvent("CC - Final Win", powerShotUsed);
                }

                //End: Tournament3
                break;

            case "Tournament4":
                if (GameConstants.currentRound == 1)
                {
                    if (GameConstants.matchesPlayed == 0)
                    {
                        string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("PK - Match 1 Win", powerShotUsed);
                    }
                    if (GameConstants.matchesPlayed == 1)
                    {
                        string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("PK - Match 2 Win", powerShotUsed);
                    }
                    if (GameConstants.matchesPlayed == 2)
                    {
                        string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("PK - Match 3 Win", powerShotUsed);
                    }
                }
                else if (GameConstants.currentRound == 2)
                {
                    if (GameConstants.matchesPlayed == 0)
                    {
                        string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("PK - Match 4 Win", powerShotUsed);
                    }
                    if (GameConstants.matchesPlayed == 1)
                    {
                        string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                        FlurryHelper.LogEvent("PK - Match 5 Win", powerShotUsed);
                    }
                }
                else if (GameConstants.currentRound == 3)
                {
                    string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                    FlurryHelper.LogEvent("PK - Match 6 Win", powerShotUsed);
                }
                else if (GameConstants.currentRound == 4)
                {
                    string[] powerShotUsed = { "PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };
                    FlurryHelper.LogEvent("PK - Match 7 Win", powerShotUsed);
                }
                break;

            default:
                break;
        }

        // Once a streak record exists, the leaderboard best rises only when the current streak has
        // caught up with it. For example, with WinStreak 4 and a best of 4, both become 5 and 5 is
        // reported. With WinStreak 2 only WinStreak rises. With no record key, both rise.
        if (PlayerPrefs.HasKey("WinStreak"))
        {
            if (CareerScript.WinStreak >= CareerScript.WinStreakForLeaderBoard)
            {
                CareerScript.WinStreak++;
                CareerScript.WinStreakForLeaderBoard++;
                Social.ReportScore(CareerScript.WinStreakForLeaderBoard, "LEADERBOARD_ID_WIN_STREAKS", (bool success) =>
                {
                    // handle success or failure
                });
            }
            else
            {
                CareerScript.WinStreak++;
            }
        }
        else
        {
            CareerScript.WinStreak++;
            CareerScript.WinStreakForLeaderBoard++;
        }

        // The wait is in scaled time, so it only completes while time is running.
        yield return new WaitForSeconds(1.5f);
        CareerScript.profileMatchesPlayed++;
        CareerScript.profileMatchesWon++;
        // A win clears the losing-streak handicap that setLeftRight applies.
        GameConstants.loseCount = 0;

        StoreHelper.totalUserCoins += 250;
        // Coins from this match: six bonuses, wicket penalties and the 250 win payment. For
        // example, a start of 1000 with two sixes (+60), one wicket (-30) and the win (+250) ends
        // at 1280, so coinsEarned is 280.
        coinsEarned = StoreHelper.totalUserCoins - previousCoins;
        if (!GameConstants.isNetPractice)
        {

            // Winning a final ends the tournament, and a win while semi-qualified clears the
            // knocked-out-from-semis flag.
            if (GameConstants.isFinal)
            {
                GameConstants.isTournamentOver = true;
            }
            if (GameConstants.isSemiQualified)
            {
                GameConstants.isKnockedFromSemis = false;
            }
        }

        GameConstants.currentAndPreviousScreen(ScreensEnum.WinScreen, ScreensEnum.MatchScreen);
        GameConstants.isWin = true;
        // BowlerScript's counters are static, so they are reset here for the next match as well as
        // in Start.
        BowlerScript.currentBall = 0;
        BowlerScript.currentOver = 0;
        Application.LoadLevel("MenuScene");
    }

    /// <summary>
    /// Round prize table for each tournament. The first round pays 750, and later rounds pay 1250,
    /// 1750 and, for the longer tournaments, 2750. The first tournament's round 2 pays 1750.
    /// </summary>
    private void awardCoins()
    {
        if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament1")
        {
            if (GameConstants.currentRound == 1)
            {
                StoreHelper.totalUserCoins += 750;
            }

            if (GameConstants.currentRound == 2)
            {
                StoreHelper.totalUserCoins += 1750;
            }
        }

        if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament2")
        {
            if (GameConstants.currentRound == 1)
            {
                StoreHelper.totalUserCoins += 750;
            }

            if (GameConstants.currentRound == 2)
            {
                StoreHelper.totalUserCoins += 1250;
            }

            if (GameConstants.currentRound == 3)
            {
                StoreHelper.totalUserCoins += 1750;
            }
        }

        if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament3")
        {
            if (GameConstants.currentRound == 1)
            {
                StoreHelper.totalUserCoins += 750;
            }

            if (GameConstants.currentRound == 2)
            {
                StoreHelper.totalUserCoins += 1250;
            }

            if (GameConstants.currentRound == 3)
            {
                StoreHelper.totalUserCoins += 1750;
            }

            if (GameConstants.currentRound == 4)
            {
                StoreHelper.totalUserCoins += 2750;
            }
        }

        if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament4")
        {
            if (GameConstants.currentRound == 1)
            {
                StoreHelper.totalUserCoins += 750;
            }

            if (GameConstants.currentRound == 2)
            {
                StoreHelper.totalUserCoins += 1250;
            }

            if (GameConstants.currentRound == 3)
            {
                StoreHelper.totalUserCoins += 1750;
            }

            if (GameConstants.currentRound == 4)
            {
                StoreHelper.totalUserCoins += 2750;
            }

        }
    }

    /// <summary>
    /// Plays the umpire's wide signal by setting UmpireAction to 5 and then back to 0 after a
    /// zero-second wait. It then shows the "Wide" popup with the same timing as the other popups.
    /// </summary>
    private IEnumerator UmpireWide()
    {
        yield return new WaitForSeconds(0f);
        skills.Umpire.SetInteger("UmpireAction", 5);
        yield return new WaitForSeconds(0f);
        skills.Umpire.SetInteger("UmpireAction", 0);
        RunsPopup.text = "Wide";
        RunsShadow.text = "Wide";
        RunsPopup.gameObject.SetActive(true);
        RunsPopup.animation.Play();
        yield return new WaitForSeconds(0.25f);
        if (skills.Umpire.GetInteger("UmpireAction") == 6)
        {
            skills.Umpire.SetInteger("UmpireAction", 0);
        }
        yield return new WaitForSeconds(1);
        RunsPopup.gameObject.SetActive(false);
    }

    /// <summary>
    /// The Escape key works as a back button. It closes the store if the store is open, otherwise
    /// it pauses a running game or resumes a paused one.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (StoreScript._inst.ShopScreen.gameObject.activeInHierarchy)
            {
                StoreScript._inst.CloseStore();
            }
            else if (!GameConstants.isGamePaused)
            {
                PauseGame();
            }
            else
            {
                ResumeGame();
            }
        }
    }

    /// <summary>
    /// Restarts the match scene from the pause screen. It clears the pause flag and runs the
    /// interstitial trigger before the reload.
    /// </summary>
    public void Replay()
    {
        FlurryHelper.LogEvent("PS - Replay");
        GameConstants.isGamePaused = false;
        AdMaker.InterstitialEventOccured_tournament();
        StartCoroutine(Replay_routine());
    }

    /// <summary>
    /// Loads the match scene asynchronously. isBackLeft is false while the load is in progress and
    /// is set back to true only if this coroutine is still running when the load finishes.
    /// </summary>
    IEnumerator Replay_routine()
    {
        if (!GameConstants.isNetPractice)
        {
        }

        AsyncOperation async = Application.LoadLevelAsync("InGameScene");
        GameConstants.isBackLeft = false;
        yield return async;
        GameConstants.isBackLeft = true;
    }

    /// <summary>
    /// Counts the visit and opens the more-games page in a browser only when a network is
    /// reachable. Otherwise the no-network notice is shown.
    /// </summary>
    public void More()
    {
        FlurryHelper.LogEvent("PS - More Games");
        CareerScript.MoreFromPauseScreen++;
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            Application.OpenURL("http://www.studiogames.example/?utm_source=game&utm_medium=Power_Cricket_T20_android_tab&utm_campaign=android_more_games");
        }
        else
        {
            GameConstants.NoNetworkAvailable();
        }
    }

    /// <summary>
    /// Time.timeScale is global and survives scene loads, so it is set back to 1 before opening the
    /// shop from a paused match.
    /// </summary>
    public void ShopScreen()
    {
        Time.timeScale = 1;
        Application.LoadLevel("ShopScene");
    }
}
