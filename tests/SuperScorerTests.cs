/*
 * Plays Super Scorer innings by forcing perfect deliveries and straight shots, then touching the
 * ball to score a six, a four, a board hit or a wicket. StartInnings goes from the menu through
 * country, overs, batting style and bowler to the points screen, and Ball waits for the batsman
 * before each delivery. The tests check scoring, the end-of-innings reward and that career figures
 * stay unchanged.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SuperScorerTests : GameTest
{
	static string Label(string name) => Get<UnityEngine.UI.Text>(name).text;
	MatchManager Manager => Get<MatchManager>("MatchScript");

	/// <summary>From the menu: India, the overs, right-handed, a fast bowler; the points screen closed.</summary>
	void StartInnings(int overs)
	{
		ToMenu();
		// TutorialSeen is set so the match loads InGameScene rather than TutorialScene.
		GameConstants.TutorialSeen = 1;
		Run("tap MenuScreenScript modeSelectionVisibility SuperScorer", "tap SuperScorer_team_selection Select_country 0",
			"tap SuperScorer_team_selection Select_overs " + overs, "tap SuperScorer_team_selection Select_batting_style true");
		Assert.Equal(overs, PlayerPrefs.GetInt("Overs_of_super_overs"));
		Assert.True(Active("bowlerSelectionScreen"));
		Run("tap NetPracticeBowlerSelection FastPaced", "wait 1");
		Assert.Equal("InGameScene", Engine.CurrentScene);
		// The enlarged points screen holds the game at time scale 0 until it is closed.
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Manager.pointsScreen.activeSelf && Manager.pointsScreen.transform.localScale.x > 8);
		Assert.Equal("IND", Label("SO_CountryName"));
		Assert.Equal("Fast Bowler", Label("playerBowlerTypeText"));
		Assert.Equal("3", Label("Timer"));
		Run("tap MatchScript Close_points_screen");
		Assert.Equal(1f, Time.timeScale);
	}

	void Ball(params string[] touches)
	{
		// The flag is cleared first so the loop waits for a fresh ready signal; it steps up to 900
		// frames and returns once the innings has left InGameScene.
		MatchScript.isBatsmanReady = false;
		for (int i = 0; i < 900 && !MatchScript.isBatsmanReady && Engine.CurrentScene == "InGameScene"; i++) Engine.Frame();
		if (Engine.CurrentScene != "InGameScene") return;
		Run("tap Bowler BowlerTimingEvent perfect", "tap MatchScript HitStraightShot");
		foreach (var t in touches) Run("touch " + t);
		Run("wait 2");
	}

	[Fact]
	public void AnInningsEndsAtItsOversWithTheRewardAndTheBestScore()
	{
		PlayerPrefs.SetString("Tournament in Progress", "Tournament1");
		// These career values are set so the end of the test can show that the innings changed
		// neither.
		CareerScript.WinStreak = 3;
		CareerScript.profileHighestScore = 40;
		StartInnings(3);
		StoreHelper.totalPowerShots = 10;
		for (int i = 0; i < 30 && Engine.CurrentScene == "InGameScene"; i++) Ball("Ball Six");
		Run("wait 1");
		Assert.Equal("MenuScene", Engine.CurrentScene);
		int points = PlayerPrefs.GetInt("Highest_points");
		Assert.True(points >= 200, points.ToString());
		Assert.Equal(points, PlayerPrefs.GetInt("SuperOver3"));
		// The reward is 12 power shots at 300 points or more and 8 below that, so 250 points would
		// leave 18.
		Assert.Equal(10 + (points >= 300 ? 12 : 8), StoreHelper.totalPowerShots);
		Assert.True(AchievementsScript.isPowerShotMan);
		Assert.True(AchievementsScript.isSuperCentury);
		Assert.Contains("score LEADERBOARD_ID_SUPEROVER_3_OVERS " + points, Social.reports);
		Assert.True(Active("superScorerEndScreen"));
		Assert.Equal(1, AdMaker.interstitialCounter_superover);
		Assert.Equal(3, CareerScript.WinStreak);
		Assert.Equal(40, CareerScript.profileHighestScore);

		// Escape from the end screen starts net practice with the same bowler type.
		Run("key Escape", "wait 1");
		Assert.Equal("InGameScene", Engine.CurrentScene);
		Assert.True(GameConstants.isNetPractice);
		Assert.Equal("Fast Bowler", Label("playerBowlerTypeText"));
	}

	[Fact]
	public void TheSetupOpensAtTheCountryEachTime()
	{
		ToMenu();
		for (int open = 0; open < 2; open++)
		{
			Run("tap MenuScreenScript modeSelectionVisibility SuperScorer");
			// The setup reopens at the country panel even after all three steps were completed the
			// first time.
			Assert.True(Active("country_panel") && !Active("overs_panel") && !Active("batting_panel"));
			Run("tap SuperScorer_team_selection Select_country 0", "tap SuperScorer_team_selection Select_overs 3",
				"tap SuperScorer_team_selection Select_batting_style true", "tap MenuScreenScript loadMenuScreen");
		}
	}

	[Fact]
	public void TheBoardsGivePointsAndAreDealtAgainEachOver()
	{
		StartInnings(5);
		var boards = SpriteAnimation._inst;
		Assert.Equal(new[] { 5, 10, 15 }, new[] { boards.points_on_left, boards.points_on_right, boards.points_on_center }.OrderBy(p => p));
		int left = boards.points_on_left;
		Ball("Ball Screen_Left");
		Assert.Equal(left, Manager.Points_in_game);
		Assert.Equal("+" + left + " PTS", Label("On_screen_board_points"));
		Ball("Ball Four");
		Assert.Equal(left + 10, Manager.Points_in_game);
		// Empty deliveries finish the over, after which the left board shows its newly dealt
		// value.
		for (int i = 0; i < 20 && Manager.over < 1; i++) Ball();
		Assert.Equal(1, Manager.over);
		Assert.Equal(boards.points_on_left + " PTS", Label("left_board_text"));
	}

	[Fact]
	public void AWicketCostsTenPointsAndTheNextBatsmansHandIsDrawn()
	{
		StartInnings(3);
		Ball("Ball Six");
		Assert.Equal(15, Manager.Points_in_game);
		// Wides are bowled again until a legal ball hits the stumps; the wicket takes 15 points
		// down to 5.
		do Ball("Stumps Ball"); while (MatchManager.isWideBall);
		Assert.Equal(5, Manager.Points_in_game);
		Assert.Equal("1", Label("SO_Wickets"));
		Run("wait 1");
		Assert.False(Active("New_batsman_text"));
		Assert.True(Logged("MATCHMANAGER SHOW CORRECT"));
	}

	[Fact]
	public void ThePauseButtonsReturnToTheScreenEachNames()
	{
		foreach (var (button, screen) in new[] { ("Home", "modeSelectionScreen"), ("Change", "bowlerSelectionScreen"), ("Tournament", "tournamentSelectionScreen"), ("Challenge", "challengeScreen") })
		{
			StartInnings(3);
			// Each button leaves the match for the menu, so every pass starts a new innings.
			Run("tap MatchScript PauseGame", "tap MatchScript PauseScreenBtns " + button, "wait 0.5");
			Assert.Equal("MenuScene", Engine.CurrentScene);
			Assert.True(Active(screen), button);
		}
		StartInnings(3);
		// Restart works without opening the pause screen first and stays in the match.
		Run("tap MatchScript PauseScreenBtns Restart", "wait 0.5");
		Assert.Equal("InGameScene", Engine.CurrentScene);
	}
}
