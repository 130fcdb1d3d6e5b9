using UnityEngine;

/// <summary>
/// The menu's screen switcher: one panel a screen, one shown at a time. Start opens the screen
/// that the game state asks for, after the intro, a match, a challenge or a Super Scorer innings.
/// </summary>
public class MenuVisibilityScript : MonoBehaviour {

	public static MenuVisibilityScript _inst;

	public GameObject modeSelectionScreen;
	public GameObject tournamentSelectionScreen;
	public GameObject teamSelectionScreen;
	public GameObject leagueTeamSelectionScreen;
	public GameObject playerSelectionScreen;
	public GameObject preMatchScreen;
	public GameObject knockoutScreen;
	public GameObject winScreen;
	public GameObject loseScreen;
	public GameObject challengeScreen;
	public GameObject superScorerScreen;
	public GameObject bowlerSelectionScreen;
	public GameObject superScorerEndScreen;
	public GameObject profileScreen;
	public GameObject careerScreen;
	public GameObject trophiesScreen;
	public GameObject loadingScreen;
	public GameObject premierLoseText;
	public GameObject feedbackBtn;
	public UnityEngine.UI.Text superScorerScoreText;

	public CareerScript careerscript;
	public TrophyScript trophyscript;

	void Awake () {
		if (_inst == null) {
			_inst = this;
		}
	}

	void Start () {
		// A lost match leaves time frozen.
		Time.timeScale = 1;

		if (New_Challenge_manager.Challenge_won || New_Challenge_manager.Challenge_lost) {
			modeSelectionVisibility("ImpresSelector");
			Challenge_win_lose_screen._inst._StartUP();
			// A result is shown once, on the return from its challenge.
			New_Challenge_manager.Challenge_won = New_Challenge_manager.Challenge_lost = false;
		} else if (!string.IsNullOrEmpty(NetPracticeBowlerSelection.NetPauseBtnPressed)) {
			string pressed = NetPracticeBowlerSelection.NetPauseBtnPressed;
			NetPracticeBowlerSelection.NetPauseBtnPressed = null;
			switch (pressed) {
			case "Change":		modeSelectionVisibility("BowlerSelection"); break;
			case "Tournament":	modeSelectionVisibility("Tournament"); break;
			case "Challenge":	modeSelectionVisibility("ImpresSelector"); break;
			case "Restart":		LoadMatchScreen(); break;
			default:			loadMenuScreen(); break;
			}
		} else if (Challenge_pausescreen.back_from_challenge) {
			Challenge_pausescreen.back_from_challenge = false;
			modeSelectionVisibility("ImpresSelector");
		} else if (GameConstants.isNetPractice && GameConstants.currentScreen == ScreensEnum.LoseScreen) {
			hideAllScreens();
			superScorerScoreText.text = MatchManager.netPracticeScore.ToString();
			superScorerEndScreen.SetActive(true);
			AdMaker.InterstitialEventOccured_superover();
		} else if (GameConstants.currentScreen == ScreensEnum.WinScreen) {
			hideAllScreens();
			winScreen.SetActive(true);
		} else if (GameConstants.currentScreen == ScreensEnum.LoseScreen) {
			hideAllScreens();
			loseScreen.SetActive(true);
			// A lost knockout match sends the Premier Knockout back to its first match; that is said once.
			premierLoseText.SetActive(MatchManager.premier_lose_text_show);
			MatchManager.premier_lose_text_show = false;
		} else if (GameConstants.currentScreen == ScreensEnum.PlayerSelectionScreen) {
			TournamentScript._inst.newGame();
			modeSelectionVisibility("TeamSelection");
		} else if (GameConstants.isProfileScreenOn) {
			modeSelectionVisibility("Profile");
		} else {
			loadMenuScreen();
		}
	}

	void hideAllScreens () {
		modeSelectionScreen.SetActive(false);
		tournamentSelectionScreen.SetActive(false);
		teamSelectionScreen.SetActive(false);
		leagueTeamSelectionScreen.SetActive(false);
		playerSelectionScreen.SetActive(false);
		preMatchScreen.SetActive(false);
		knockoutScreen.SetActive(false);
		winScreen.SetActive(false);
		loseScreen.SetActive(false);
		challengeScreen.SetActive(false);
		superScorerScreen.SetActive(false);
		bowlerSelectionScreen.SetActive(false);
		superScorerEndScreen.SetActive(false);
		profileScreen.SetActive(false);
		careerScreen.SetActive(false);
		trophiesScreen.SetActive(false);
		loadingScreen.SetActive(false);
	}

	/// <summary>
	/// The main menu.
	/// </summary>
	public void loadMenuScreen () {
		hideAllScreens();
		modeSelectionScreen.SetActive(true);
		GameConstants.currentAndPreviousScreen(ScreensEnum.ModeSelectionScreen, GameConstants.currentScreen);
	}

	/// <summary>
	/// Opens a mode's screen: "Tournament", "TeamSelection" (the league teams for the Premier
	/// Knockout), "PlayerSelection", "ImpresSelector" (the challenge levels), "SuperScorer", "BowlerSelection",
	/// "Profile", "Career" or "Trophies". A mode clears the flags of the other modes.
	/// </summary>
	public void modeSelectionVisibility (string mode) {
		hideAllScreens();
		ScreensEnum screen = GameConstants.currentScreen;
		switch (mode) {
		case "Tournament":
			GameConstants.isNetPractice = false;
			GameConstants.isChallengeMode = false;
			tournamentSelectionScreen.SetActive(true);
			screen = ScreensEnum.TournamentSelectionScreen;
			break;
		case "TeamSelection":
			GameConstants.isNetPractice = false;
			GameConstants.isChallengeMode = false;
			if (GameConstants.currentTournament == "Tournament4")
				leagueTeamSelectionScreen.SetActive(true);
			else
				teamSelectionScreen.SetActive(true);
			screen = ScreensEnum.OpponentSelectionScreen;
			break;
		case "PlayerSelection":
			playerSelectionScreen.SetActive(true);
			screen = ScreensEnum.PlayerSelectionScreen;
			break;
		case "ImpresSelector":
			GameConstants.isNetPractice = false;
			challengeScreen.SetActive(true);
			TransitionEffect._inst._Start();
			screen = ScreensEnum.ImpressSelectorsScreen;
			break;
		case "SuperScorer":
			GameConstants.isChallengeMode = false;
			superScorerScreen.SetActive(true);
			screen = ScreensEnum.NetPracticeScreen;
			break;
		case "BowlerSelection":
			GameConstants.isChallengeMode = false;
			bowlerSelectionScreen.SetActive(true);
			screen = ScreensEnum.NetPracticeScreen;
			break;
		case "Profile":
			profileScreen.SetActive(true);
			screen = ScreensEnum.ProfileScreen;
			break;
		case "Career":
			careerscript.init();
			screen = ScreensEnum.CareerScreen;
			break;
		case "Trophies":
			trophiesScreen.SetActive(true);
			trophyscript.lockUnlockTrophies();
			break;
		default:
			modeSelectionScreen.SetActive(true);
			screen = ScreensEnum.ModeSelectionScreen;
			break;
		}
		GameConstants.currentAndPreviousScreen(screen, GameConstants.currentScreen);
	}

	/// <summary>
	/// The screen before a tournament match; the Premier Knockout shows its seven slots.
	/// </summary>
	public void preMatchScreenVisiblity () {
		hideAllScreens();
		GameConstants.isNetPractice = false;
		GameConstants.isChallengeMode = false;
		if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament4")
			knockoutScreen.SetActive(true);
		else
			preMatchScreen.SetActive(true);
		GameConstants.currentAndPreviousScreen(ScreensEnum.PreMatchSelectionScreen, GameConstants.currentScreen);
	}

	/// <summary>
	/// Opens the match; the first one goes through the tutorial.
	/// </summary>
	public void LoadMatchScreen () {
		GameConstants.currentAndPreviousScreen(ScreensEnum.MatchScreen, GameConstants.currentScreen);
		hideAllScreens();
		loadingScreen.SetActive(true);
		if (GameConstants.TutorialSeen == 0)
			Application.LoadLevel("TutorialScene");
		else
			Application.LoadLevel("InGameScene");
	}
}
