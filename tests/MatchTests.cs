/*
 * Plays single Tri Series matches and checks scoring, wickets, extras, over changes, power shots,
 * pausing and forfeits. StartMatch goes through ToMenu and TournamentMatch to the in-game scene.
 * RunUntil steps the engine 60 frames per second of time. Ball waits for the next delivery, then
 * sends the timing tap, an optional shot and the listed touches. Assertions read MatchManager, the
 * labels and the statics the game updates.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MatchTests : GameTest
{
	MatchManager Manager => Get<MatchManager>("MatchScript");
	static string Label(string name) => Get<UnityEngine.UI.Text>(name).text;

	void StartMatch(bool final = false)
	{
		ToMenu();
		TournamentMatch(final);
		Assert.Equal("InGameScene", Engine.CurrentScene);
	}

	static void RunUntil(Func<bool> done, float seconds = 12)
	{
		// The default of 12 seconds allows 720 frames. The final assert fails the test if done
		// never became true.
		for (int i = 0; i < seconds * 60 && !done(); i++) Engine.Frame();
		Assert.True(done());
	}

	/// <summary>Waits for the next delivery, then the timing event, the shot and what the ball touches.</summary>
	void Ball(string shot = null, params string[] touches)
	{
		// Clearing the flag first makes the wait see the next delivery, not one that is already
		// ready.
		MatchScript.isBatsmanReady = false;
		RunUntil(() => MatchScript.isBatsmanReady || Engine.CurrentScene != "InGameScene");
		// A match that ended during the wait leaves no ball to play.
		if (Engine.CurrentScene != "InGameScene") return;
		Run("tap Bowler BowlerTimingEvent perfect");
		if (shot != null) Run("tap MatchScript " + shot);
		foreach (var t in touches) Run("touch " + t);
		Run("wait 0.1");
	}

	[Fact]
	public void AChaseIsWonWithBoundaries()
	{
		StartMatch();
		int target = Manager.opponentScore;
		int coins = StoreHelper.totalUserCoins;
		// A shot tapped before any delivery leaves the shot number at 0 and the timer at 3.
		Run("tap MatchScript HitStraightShot");
		Assert.Equal(0, GameConstants.shotNumber);
		Assert.Equal("3", Label("Timer"));
		Ball("HitStraightShot", "Ball Four");
		Assert.Equal(18, GameConstants.shotNumber);
		Run("wait 1.6");
		Assert.Equal("4", Label("scoreText"));
		Assert.Equal("4 Runs", Label("RunsPopup"));
		Ball("HitRightShot", "Ball One");
		Run("wait 1.6");
		Assert.False(Manager.matchScript.gameObject.GetComponent<MatchManager>() == null);
		int sixes = 0;
		// Plays at most 20 balls, each touching Six and then Four, and stops once the match ends.
		while (Engine.CurrentScene == "InGameScene" && sixes < 20)
		{
			Ball("HitLeftShot", "Ball Six", "Ball Four");
			sixes++;
			Run("wait 2");
		}
		Assert.Equal("MenuScene", Engine.CurrentScene);
		Assert.True(Active("winScreen"));
		Assert.True(GameConstants.isWin);
		// A win pays 250 coins plus 30 per six; for example, 5 sixes add 400.
		Assert.Equal(coins + 250 + 30 * sixes, StoreHelper.totalUserCoins);
		Assert.Equal(1, CareerScript.profileMatchesWon);
		Assert.Equal(sixes, CareerScript.profileSixesHit);
		Assert.True(CareerScript.profileHighestScore >= target - 6);
		// The four and the one make 5 runs, and each six adds 6, so the sixes must reach the
		// target.
		Assert.True(5 + 6 * sixes >= target);
	}

	[Fact]
	public void TenWicketsLoseTheMatch()
	{
		StartMatch();
		// Up to 40 deliveries allow for balls that do not take a wicket.
		for (int i = 0; i < 40 && Engine.CurrentScene == "InGameScene"; i++) Ball(null, "Stumps Ball");
		Run("wait 2");
		Assert.Equal("MenuScene", Engine.CurrentScene);
		Assert.True(Active("loseScreen"));
		Assert.Equal(1, GameConstants.loseCount);
		Assert.False(GameConstants.isWin);
	}

	[Fact]
	public void TenOversLoseTheMatch()
	{
		StartMatch();
		int coins = StoreHelper.totalUserCoins;
		// Up to 600 seconds with no batting lets the overs run out.
		for (int i = 0; i < 600 && Engine.CurrentScene == "InGameScene"; i++) Run("wait 1");
		Assert.Equal("MenuScene", Engine.CurrentScene);
		Assert.True(Active("loseScreen"));
		// A loss still pays the 250 match coins.
		Assert.Equal(coins + 250, StoreHelper.totalUserCoins);
		Assert.Equal(1, CareerScript.profileMatchesPlayed);
	}

	[Fact]
	public void AnUnhitBallOnTheStumpsIsOutAndTheNextBatsmanComesIn()
	{
		StartMatch();
		StoreHelper.totalUserCoins = 100;
		// Repeats while the delivery was a wide, because a wide on the stumps does not take the
		// wicket.
		do Ball(null, "Stumps Ball"); while (MatchManager.isWideBall);
		Assert.Equal(1, Manager.wickets);
		Assert.Equal("OUT", Label("currentRunText"));
		Assert.Equal("OUT", Label("scoreStatusText_0"));
		Assert.Equal("NOT OUT", Label("scoreStatusText_2"));
		// A wicket costs 30 coins: 100 becomes 70.
		Assert.Equal(70, StoreHelper.totalUserCoins);
		Assert.Equal(PlayerPrefsX.GetStringArray("India_PlayersTemp")[10], Label("scorePlayerNameText_10"));
	}

	[Fact]
	public void AWideGivesOneRunOnceAndANoBallOneRunAndAFreeHit()
	{
		StartMatch();
		for (int i = 0; i < 30 && !MatchManager.isWideBall; i++) Ball();
		Assert.True(MatchManager.isWideBall);
		int score = Manager.score;
		// Two stumps touches on one wide add only a single run.
		Run("touch Stumps Ball", "touch Stumps Ball", "wait 0.1");
		Assert.Equal(score + 1, Manager.score);

		RunUntil(() => !MatchManager.isWideBall);
		MatchScript.isBatsmanReady = false;
		RunUntil(() => MatchScript.isBatsmanReady);
		int balls = Manager.overBall;
		Run("tap MatchScript NoBall");
		RunUntil(() => MatchManager.isFreeHit, 7);
		Assert.Equal(score + 2, Manager.score);
		// A no-ball adds a run without counting as a legal ball, so overBall is unchanged.
		Assert.Equal(balls, Manager.overBall);
	}

	[Fact]
	public void AFreeHitOnTheStumpsIsNotOut()
	{
		StartMatch();
		MatchScript.isBatsmanReady = false;
		RunUntil(() => MatchScript.isBatsmanReady);
		Run("tap MatchScript NoBall");
		RunUntil(() => MatchManager.isFreeHit, 7);
		int coins = StoreHelper.totalUserCoins;
		Ball(null, "Stumps Ball");
		Assert.Equal(0, Manager.wickets);
		Assert.Equal("Not Out", Label("RunsPopup"));
		// Unlike a normal wicket, which costs 30 coins, a free hit on the stumps leaves the coins
		// unchanged.
		Assert.Equal(coins, StoreHelper.totalUserCoins);
	}

	[Fact]
	public void AfterSixLegalBallsTheOverRollsOverWithANewBowler()
	{
		StartMatch();
		int target = Manager.opponentScore;
		// The required rate is the target divided by the balls left, times 6, as a default float
		// string; 60 balls remain at the start, so a target of 120 shows 12.
		Assert.Equal("" + (float)target / 60 * 6, Label("reqdRate"));
		RunUntil(() => Manager.over == 1, 60);
		Assert.Equal("1.0", Label("currentOver"));
		// One over in, 54 balls remain; after a two off the next ball, 53 balls remain and target
		// - 2 runs.
		Assert.Equal("" + (float)target / 54 * 6, Label("reqdRate"));
		Assert.StartsWith("New Over : ", Label("BowlerName"));
		Assert.Equal(1, BowlerScript.currentOver);
		Assert.Equal(0, BowlerScript.currentBall);
		Ball("HitStraightShot", "Ball Two");
		RunUntil(() => Label("currentOver") == "1.1");
		Assert.Equal("" + (float)(target - 2) / 53 * 6, Label("reqdRate"));
		Assert.True(Logged("MATCHMANAGER SHOW CORRECT"));
	}

	[Fact]
	public void APowerShotIsArmedDisarmedSpentAndWhenNoneAreLeftTheStoreOpens()
	{
		StartMatch();
		Assert.Equal(25, StoreHelper.totalPowerShots);
		MatchScript.isBatsmanReady = false;
		RunUntil(() => MatchScript.isBatsmanReady);
		Run("tap MatchScript PowerShot");
		Assert.Equal(24, StoreHelper.totalPowerShots);
		Assert.True(MatchScript.isPowerShot);
		Run("tap MatchScript PowerShot");
		Assert.Equal(25, StoreHelper.totalPowerShots);
		// Arming takes a shot and disarming gives it back; playing an armed shot spends it and
		// clears the flag.
		Run("tap MatchScript PowerShot", "tap MatchScript HitStraightShot", "touch Ball Six", "wait 2");
		Assert.Equal(24, StoreHelper.totalPowerShots);
		Assert.False(MatchScript.isPowerShot);

		StoreHelper.totalPowerShots = 1;
		Get<MatchScript>("MatchScript").ispowerShotActive = true;
		// With one shot left and a power shot active, two taps leave the count at 1 and the shop
		// closed.
		Run("tap MatchScript PowerShot", "tap MatchScript PowerShot", "wait 0.1");
		Assert.Equal(1, StoreHelper.totalPowerShots);
		Assert.False(MatchScript.isPowerShot);
		Assert.False(Active("ShopScreen"));
		StoreHelper.totalPowerShots = 0;
		Run("tap MatchScript PowerShot", "wait 0.1");
		// With no shots left, the tap pauses the game at time scale 0 and opens the shop.
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Active("matchPauseScreen"));
		Assert.True(Active("ShopScreen"));
		Assert.Equal("20", Get<StoreScript>("InGameStore").power_shot__blue[0].text);
		Run("tap MatchScript ResumeGame");
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PauseResumeAndForfeitButNotInAFinal()
	{
		StartMatch(final: true);
		Run("tap MatchScript PauseGame");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Active("matchPauseScreen"));
		Run("tap MatchScript ResumeGame");
		Assert.Equal(1f, Time.timeScale);
		Run("tap MatchScript ForfeitMatch", "wait 0.1");
		Assert.True(Logged("Toast: Finals cannot be forfeited"));
		Assert.Equal("InGameScene", Engine.CurrentScene);
		// Clearing isFinal directly lets the same match be forfeited.
		GameConstants.isFinal = false;
		Run("tap MatchScript ForfeitMatch", "wait 0.1");
		Assert.True(GameConstants.isMatchForfeited);
		Assert.Equal("MenuScene", Engine.CurrentScene);
	}

	[Fact]
	public void TheQuickScoreboardDrawsShotsAndEndsInTheMenu()
	{
		ToMenu();
		PlayerPrefs.SetString("PlayerTeam", "India");
		PlayerPrefsX.SetStringArray("India_Players", PlayerPrefsX.GetStringArray("India_PlayersTemp"));
		PlayerPrefsX.SetStringArray("Current Tournament Teams", new[] { "Ireland" });
		Run("load MatchScene");
		var m = Get<MatchManagerScript>("MatchManagerScript");
		Assert.Equal("IND", m.playerTeamText.text);
		Assert.Equal(PlayerPrefsX.GetStringArray("India_Players")[10], m.scorePlayerNameText[10].text);
		// Thirty quick-scoreboard shots give at least one run and one wicket.
		for (int i = 0; i < 30; i++) Run("tap MatchManagerScript hitShot");
		Assert.True(int.Parse(m.scoreText.text) > 0);
		Assert.True(int.Parse(m.wicketText.text) > 0);
		Run("tap MatchManagerScript Win", "wait 0.1");
		Assert.Equal("MenuScene", Engine.CurrentScene);
		Assert.Equal(ScreensEnum.WinScreen, GameConstants.currentScreen);
	}

	[Fact]
	public void TheTestScriptsShotsSetTheShotNumber()
	{
		StartMatch();
		Run("tap TestScript hitShotLeft");
		// The range 9 to 15 is inclusive.
		Assert.InRange(GameConstants.shotNumber, 9, 15);
	}
}
