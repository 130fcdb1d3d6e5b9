/*
 * Simulates the player's batting innings one tap at a time and keeps the on-field labels and the
 * full scorecard in step. Start reads the team and squad from PlayerPrefs, sets up scorecard rows
 * for the two opening batsmen, and fills in the opponent's total with a generated score and a
 * random wicket count. Each hitShot call draws an outcome from the runs table and credits it to
 * whichever crease slot is on strike. Odd runs swap the strike, and a wicket closes that batsman's
 * row and brings in the next squad member. Win and Lose record the result and return to the menu
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;     

public class MatchManagerScript : MonoBehaviour {
	public Text scoreText, wicketText, playerTeamText, opponentTeamText;     
	public Text opponentScoreText, opponentWicketText, currentRunText, player1NameText;
	public Text player2NameText, player1ScoreText, player2ScoreText;          
	public GameObject player1StarObject, player2StarObject;

	/// <summary>
	/// True while the slot shown as player 1 is on strike. The player1/player2 counters belong to
	/// the two crease slots, not to fixed squad members, and are zeroed when a slot's batsman is
	/// out.
	/// </summary>
	private bool isPlayer1Batting = true;
	private int player1Runs;
	private int player2Runs;
	private int player1Balls;
	private int player2Balls;
	private int player1Fours;
	private int player2Fours;
	private int player1Sixes;
	private int player2Sixes;
	private int totalRuns;
	private int totalWickets;
	/// <summary>
	/// Squad indexes of the batsmen in the two crease slots, used to pick their scorecard rows. The
	/// openers are squad entries 0 and 1.
	/// </summary>
	private int currentBatsman1 = 0;
	private int currentBatsman2 = 1;
	private Random random;
	/// <summary>
	/// Outcome table that hitShot draws from uniformly, where 5 means a wicket. Two of the 19
	/// entries are 5, so a wicket comes about 2 times in 19 and a six 1 time in 19.
	/// </summary>
	private int[] runs = { 0,0,0,0,1,1,1,1,2,2,2,3,3,4,4,4,5,5,6 };
	public Text scorePlayer1TeamText;
	public Text[] scorePlayerNameText;
	public Text [] scoreRunsText;
	public Text [] scoreStatusText;
	public Text [] scoreBallsText;
	public Text [] scoreFoursText;
	public Text [] scoreSixesText;

	string[] squadNames = new string[14];

	ScoreGeneratorScript scoreGenerate = new ScoreGeneratorScript();

	void Start() {
		playerTeamText.text = GameConstants.getAbbrevaitedTeams();
		player1NameText.text = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam")+"_Players")[0];
		player2NameText.text = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam")+"_Players")[1];

		scorePlayer1TeamText.text = PlayerPrefs.GetString("PlayerTeam").ToUpper();
		scoreStatusText[currentBatsman1].text = "NOT OUT";
		scoreStatusText[currentBatsman2].text = "NOT OUT";

		scoreRunsText[currentBatsman1].text = "0";
		scoreRunsText[currentBatsman2].text = "0";
		scoreBallsText [currentBatsman1].text = "0";
		scoreBallsText [currentBatsman2].text = "0";

		player2StarObject.SetActive(false);
		// TournamentScript.currentTeam indexes the stored tournament team list to name the
		// opponent.
		opponentTeamText.text = PlayerPrefsX.GetStringArray("Current Tournament Teams")[TournamentScript.currentTeam];

		opponentScoreText.text = scoreGenerate.GenerateScore().ToString();
		// Random.Range with ints excludes the upper bound, so the opponent's wickets fall between
		// 1 and 10.
		opponentWicketText.text = Random.Range(1, 11).ToString();

		setPlayers();
	}

	public void hitShot() {
		// Yields an index from 0 to 18, so every table entry is equally likely.
		int runIndex = Random.Range(0, runs.Length);
		if(runs[runIndex] != 5) {
			totalRuns = totalRuns + runs[runIndex];
			currentRunText.text = runs[runIndex].ToString();
			scoreText.text = totalRuns.ToString();
			if(isPlayer1Batting) {
				player1Runs = player1Runs + runs[runIndex];
				player1ScoreText.text = player1Runs.ToString();
				scoreRunsText[currentBatsman1].text = player1Runs.ToString();
				scoreStatusText[currentBatsman1].text = "NOT OUT";
				player1Balls++;
				scoreBallsText[currentBatsman1].text = player1Balls.ToString();
				if(runs[runIndex] == 4) {
					player1Fours++;
					scoreFoursText[currentBatsman1].text = player1Fours.ToString();
				}
				if(runs[runIndex] == 6) {
					player1Sixes++;
					scoreSixesText[currentBatsman1].text = player1Sixes.ToString();
				}
			}
			else {
				player2Runs = player2Runs + runs[runIndex];
				player2ScoreText.text = player2Runs.ToString();
				scoreRunsText[currentBatsman2].text = player2Runs.ToString();
				scoreStatusText[currentBatsman2].text = "NOT OUT";
				player2Balls++;
				scoreBallsText[currentBatsman2].text = player2Balls.ToString();
				if(runs[runIndex] == 4) {
					player2Fours++;
					scoreFoursText[currentBatsman2].text = player2Fours.ToString();
				}
				if(runs[runIndex] == 6) {
					player2Sixes++;
					scoreSixesText[currentBatsman2].text = player2Sixes.ToString();
				}
			}
			// One or three runs leave the batsmen at opposite ends, so strike and the star marker
			// move to the other slot. 0, 2, 4 and 6 keep strike.
			if(runs[runIndex] == 1 || runs[runIndex] == 3) {
				if(isPlayer1Batting) {
					player1StarObject.SetActive(false);
					player2StarObject.SetActive(true);
					isPlayer1Batting = false;
				}
				else {
					player1StarObject.SetActive(true);
					player2StarObject.SetActive(false);
					isPlayer1Batting = true;
				}
			}
		}
		else {
			// A wicket adds no runs. The dismissal ball is counted in the outgoing batsman's row
			// before the slot's counters are zeroed for the newcomer.
			totalWickets++;
			wicketText.text = totalWickets.ToString();
			currentRunText.text = "OUT";
			if(isPlayer1Batting) {
				// The incoming batsman is squad entry totalWickets+1. After the first wicket squad
				// index 2 (the third player) takes the slot, and after the second wicket index 3
				// does.
				player1NameText.text = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam")+"_Players")[totalWickets+1];

				scoreRunsText[currentBatsman1].text = player1Runs.ToString();
				scoreStatusText[currentBatsman1].text = "OUT";
				player1Balls++;
				scoreBallsText [currentBatsman1].text = player1Balls.ToString();
				scoreFoursText [currentBatsman1].text = player1Fours.ToString ();
				scoreSixesText [currentBatsman1].text = player1Sixes.ToString ();
				player1Balls = 0; player1Runs = 0;
				player1Fours = 0; player1Sixes = 0;

				player1ScoreText.text = player1Runs.ToString();
				// The slot now points at the newcomer's row, so later scoring writes there while
				// the dismissed row keeps its final figures.
				currentBatsman1 = totalWickets + 1;
				scoreStatusText[currentBatsman1].text = "NOT OUT";
				scoreRunsText[currentBatsman1].text = "0";
				scoreBallsText [currentBatsman1].text = "0";
			}
			else {

				player2NameText.text=PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam")+"_Players")[totalWickets+1];
				scoreRunsText[currentBatsman2].text = player2Runs.ToString();
				scoreStatusText[currentBatsman2].text = "OUT";
				player2Balls++;
				scoreBallsText [currentBatsman2].text = player2Balls.ToString();
				scoreFoursText [currentBatsman2].text = player2Fours.ToString ();
				scoreSixesText [currentBatsman2].text = player2Sixes.ToString ();
				player2Balls = 0; player2Runs = 0;
				player2Fours = 0; player2Sixes = 0;

				player2ScoreText.text = player2Runs.ToString();
				currentBatsman2 = totalWickets + 1;
				scoreStatusText[currentBatsman2].text = "NOT OUT";
				scoreRunsText[currentBatsman2].text = "0";
				scoreBallsText [currentBatsman2].text = "0";
			}
		}
	}

	void setPlayers() {
		// Squad names come from the PlayerPrefsX array keyed by team name plus "_Players", the
		// same list hitShot uses for incoming batsmen. The first 11 fill the scorecard rows.
		squadNames = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam")+"_Players");
		for(int i=0;i<11;i++) {
			scorePlayerNameText[i].text = squadNames[i];
		}
	}

	public void Win() {
		// Both methods set the screen pair and the win flag in GameConstants before loading
		// MenuScene, so the menu opens on the result screen.
		GameConstants.currentAndPreviousScreen(ScreensEnum.WinScreen, ScreensEnum.MatchScreen);
		GameConstants.isWin = true;
		Application.LoadLevel("MenuScene");
	}

	public void Lose() {
		GameConstants.currentAndPreviousScreen(ScreensEnum.LoseScreen, ScreensEnum.MatchScreen);
		GameConstants.isWin = false;
		Application.LoadLevel("MenuScene");
	}
}
