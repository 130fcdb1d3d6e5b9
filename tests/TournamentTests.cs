/*
 * Plays whole tournaments through the menu and result screens, forcing each match to a win or a
 * loss. NewTournament chooses the tournament and team and passes the team screens, and Match plays
 * from the pre-match screen through the result screen. The Relaunch tests check that progress is
 * still there after a restart. The checks cover opponent order, targets, rounds, replays after a
 * loss, squad swaps, unlocks and achievements.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TournamentTests : GameTest
{
	void NewTournament(string tournament, int team)
	{
		ToMenu();
		GameConstants.TutorialSeen = 1;
		// newGame starts the tournament afresh, and continueClicked is tapped twice to pass the
		// team screen and then the player screen.
		Run("tap MenuScreenScript modeSelectionVisibility Tournament", "tap MenuScreenScript tournamentSelected " + tournament,
			"tap MenuScreenScript checkIfNewOrContinueGame", "tap TournamentScript newGame",
			"tap MenuScreenScript modeSelectionVisibility TeamSelection", "tap TournamentScript playerTeam " + team,
			"tap TournamentScript continueClicked", "tap TournamentScript continueClicked");
	}

	/// <summary>Plays the match on the pre-match screen to a win or a loss, then continues from the result screen.</summary>
	void Match(bool win, bool escape = false)
	{
		Assert.True(Active("preMatchScreen"));
		Run("tap MenuScreenScript LoadMatchScreen", "wait 0.5", win ? "tap MatchScript Win" : "tap MatchScript Lose", "wait 2");
		Assert.True(Active(win ? "winScreen" : "loseScreen"));
		// Escape leaves the result screen without calling nextOpponent; the loss test uses this to
		// reach the replay.
		Run(escape ? "key Escape" : "tap TournamentScript nextOpponent");
	}

	string Opponent => Get<UnityEngine.UI.Text>("OpponentName").text;

	[Fact]
	public void TheTriSeriesFromANewGameToTheTitle()
	{
		NewTournament("Tournament1", 0);
		Assert.Equal("Tournament1", PlayerPrefs.GetString("Tournament in Progress"));
		Assert.Equal("India", PlayerPrefs.GetString("PlayerTeam"));
		Assert.Equal(0, GameConstants.MyCountryID);
		var teams = PlayerPrefsX.GetStringArray("Current Tournament Teams");
		// The list holds the other 13 nations and never the player's own.
		Assert.Equal(13, teams.Length);
		Assert.DoesNotContain("India", teams);
		string o1 = PlayerPrefs.GetString("TriNationsOpponent1"), o2 = PlayerPrefs.GetString("TriNationsOpponent2");
		Assert.Equal(o1, Opponent);
		Assert.Equal("India vs " + o2, Get<UnityEngine.UI.Text>("MatchUp2").text);
		int target = int.Parse(Get<UnityEngine.UI.Text>("OpponentScore").text);
		// In round 1, before any match is played, the target is 50–59.
		Assert.InRange(target, 50, 59);
		Assert.Equal("Target Score : " + target + " runs in 10 overs", Get<UnityEngine.UI.Text>("OpponentText").text);

		// After the first match against o1, the league continues o2, o1, o2; the fourth win makes
		// the next match the final against o1, with a target of 80–89.
		foreach (var next in new[] { o2, o1, o2 })
		{
			Match(true);
			Assert.Equal(next, Opponent);
		}
		Match(true);
		Assert.True(GameConstants.isFinal);
		Assert.Equal(2, GameConstants.currentRound);
		Assert.Equal(o1, Opponent);
		Assert.InRange(int.Parse(Get<UnityEngine.UI.Text>("OpponentScore").text), 80, 89);
		Match(true);

		Assert.True(AchievementsScript.isTriSeriesWinner);
		Assert.Contains("progress ACHIEVEMENT_ID_TRI_SERIES_WINNER 100", Social.reports);
		// The title raises Tournament1 to 2 and unlocks Tournament4 at 1; the champion achievement
		// stays off here, unlike the Power Cup test, where the other tournaments are already won.
		Assert.Equal(2, PlayerPrefs.GetInt("Tournament1 Unlocked"));
		Assert.Equal(1, PlayerPrefs.GetInt("Tournament4 Unlocked"));
		Assert.False(AchievementsScript.isTournamentChampion);
		Assert.Equal("None", PlayerPrefs.GetString("Tournament in Progress"));
		Assert.True(Active("trophiesScreen"));
		Assert.True(Get<TrophyScript>("TrophyScript").trophies[3].activeSelf);
		Assert.False(Get<TrophyScript>("TrophyScript").trophies[0].activeSelf);
	}

	[Fact]
	public void TheSquadIsShownAndTwoTapsSwapTwoPlayers()
	{
		ToMenu();
		Run("tap MenuScreenScript modeSelectionVisibility Tournament", "tap MenuScreenScript tournamentSelected Tournament2",
			"tap TournamentScript newGame", "tap MenuScreenScript modeSelectionVisibility TeamSelection",
			"tap TeamSelection AustraliaSelected", "tap TournamentScript playerTeam 1", "tap TournamentScript continueClicked", "wait 0.1");
		Assert.True(Active("playerSelectionScreen"));
		Assert.Equal("Australia", Get<UnityEngine.UI.Text>("PlayerTeamLabel").text);
		var names = PlayerPrefsX.GetStringArray("Australia_PlayersTemp");
		var types = PlayerPrefsX.GetStringArray("Australia_PlayerTypeTemp");
		var skills = PlayerPrefsX.GetIntArray("Australia_SkillIndexTemp");
		var labels = Get<PlayerSelectionScript>("PlayerSelectionScript").playerNames;
		Assert.Equal(names[0].ToUpper(), labels[0].text);
		// Slots are numbered from 1: tapping 1 highlights slot 0 in yellow, and tapping 14 swaps
		// it with slot 13 and clears the highlight.
		Run("tap PlayerSelectionScript currentPlayerSelectedFunction 1");
		Assert.Equal(Color.yellow, labels[0].color);
		Run("tap PlayerSelectionScript currentPlayerSelectedFunction 14");
		var swapped = PlayerPrefsX.GetStringArray("Australia_PlayersTemp");
		Assert.Equal(names[13], swapped[0]);
		Assert.Equal(names[0], swapped[13]);
		Assert.Equal(names[13].ToUpper(), labels[0].text);
		Assert.Equal(Color.white, labels[0].color);

		// Continuing copies the swapped squad into the saved arrays, so types and skills move with
		// the names.
		Run("tap MenuScreenScript modeSelectionVisibility TeamSelection", "tap TournamentScript continueClicked");
		Assert.Equal(names[13].ToUpper(), labels[0].text);
		Assert.Equal(types[13], PlayerPrefsX.GetStringArray("Australia_PlayerType")[0]);
		Assert.Equal(skills[13], PlayerPrefsX.GetIntArray("Australia_SkillIndex")[0]);
	}

	[Fact]
	public void ALostMatchIsReplayedAgainstTheSameOpponentAtALowerTarget()
	{
		NewTournament("Tournament1", 5);
		string opponent = Opponent;
		int target = int.Parse(Get<UnityEngine.UI.Text>("OpponentScore").text);
		// The loss keeps the same opponent and lowers the target by 7, with a floor of 30, so 55
		// becomes 48; matchesPlayed stays 0.
		Match(false, escape: true);
		Assert.Equal(1, GameConstants.loseCount);
		Assert.Equal(opponent, Opponent);
		Assert.Equal(System.Math.Max(30, target - 7).ToString(), Get<UnityEngine.UI.Text>("OpponentScore").text);
		Assert.Equal(0, GameConstants.matchesPlayed);
		Match(true);
		Assert.Equal(0, GameConstants.loseCount);
		Assert.Equal(1, GameConstants.matchesPlayed);
	}

	[Fact]
	public void ThePowerCupFromANewGameToTheTitle()
	{
		// With Tournaments 1, 3 and 4 already at 2, this title also reports the champion
		// achievement, which the tri-series title alone does not.
		PlayerPrefs.SetInt("First Time Play", 1);
		foreach (int held in new[] { 1, 3, 4 }) PlayerPrefs.SetInt("Tournament" + held + " Unlocked", 2);
		NewTournament("Tournament2", 2);
		// _Nextqualifier turns true from the fifth of the seven league matches.
		for (int m = 0; m < 7; m++)
		{
			Assert.Equal(m >= 4, Tournament2Script._Nextqualifier);
			Match(true);
		}
		Assert.True(GameConstants.isSemiQualified);
		Assert.Equal(2, GameConstants.currentRound);
		Match(true);
		Assert.True(GameConstants.isFinal);
		Match(true);
		Assert.True(AchievementsScript.isPowerCupChampion);
		Assert.Equal(2, PlayerPrefs.GetInt("Tournament2 Unlocked"));
		Assert.Equal(2, PlayerPrefs.GetInt("Tournament1 Unlocked"));
		Assert.Contains("progress ACHIEVEMENT_ID_TOURNAMENT_CHAMPION 100", Social.reports);
		Assert.Equal("None", PlayerPrefs.GetString("Tournament in Progress"));
	}

	[Fact]
	public void LosingThePowerCupSemiFinalKnocksThePlayerOut()
	{
		NewTournament("Tournament2", 2);
		// Seven league wins reach the semi-final; losing it ends the tournament and sets the round
		// back to 1.
		for (int m = 0; m < 7; m++) Match(true);
		Match(false);
		Assert.True(GameConstants.isKnockedOut);
		Assert.Equal("None", PlayerPrefs.GetString("Tournament in Progress"));
		Assert.True(Active("modeSelectionScreen"));
		Assert.Equal(1, GameConstants.currentRound);
	}

	[Fact]
	public void TheChampionsCupFromANewGameToTheTitle()
	{
		// Tournament2 starts at −1 so the test can see the title raise it to 1.
		PlayerPrefs.SetInt("Tournament2 Unlocked", -1);
		NewTournament("Tournament3", 13);
		// Rounds 1 to 3 have 7, 5 and 1 matches, then round 4 is a single final: 14 matches in
		// all.
		foreach (var (round, matches) in new[] { (1, 7), (2, 5), (3, 1), (4, 1) })
			for (int m = 0; m < matches; m++)
			{
				Assert.Equal(round, GameConstants.currentRound);
				Assert.Equal(round == 4, GameConstants.isFinal);
				Match(true);
			}
		Assert.True(AchievementsScript.isChampionofChampions);
		Assert.Equal(2, PlayerPrefs.GetInt("Tournament3 Unlocked"));
		Assert.Equal(1, PlayerPrefs.GetInt("Tournament2 Unlocked"));
	}

	[Fact]
	public void ATournamentResumesAfterTheGameIsStartedAgain()
	{
		NewTournament("Tournament3", 4);
		Match(true);
		Match(true);
		string opponent = Opponent;
		// After Relaunch, the continue path must bring back the same opponent and a matchesPlayed
		// of 2.
		Relaunch();
		Run("wait 1", "tap IntroScript StartGame", "wait 1", "tap MenuScreenScript modeSelectionVisibility Tournament",
			"tap MenuScreenScript checkIfNewOrContinueGame", "tap MenuScreenScript continueClicked");
		Assert.Equal("Champions Cup Tournament in progress. \nWould you like to discard it?", Get<MenuScreenScript>("MenuScreenScript").progressText.text);
		Assert.Equal(opponent, Opponent);
		Assert.Equal(2, GameConstants.matchesPlayed);
		Match(true);
		Assert.Equal(3, GameConstants.matchesPlayed);
		Assert.Equal("Tournament3", PlayerPrefs.GetString("Tournament in Progress"));
	}

	[Fact]
	public void AFinalContinuedAfterTheGameIsStartedAgainIsWonForTheTitle()
	{
		NewTournament("Tournament1", 0);
		for (int m = 0; m < 4; m++) Match(true);
		// Four wins reach the final, and continuing after the restart restores isFinal.
		Relaunch();
		Run("wait 1", "tap IntroScript StartGame", "wait 1", "tap MenuScreenScript modeSelectionVisibility Tournament",
			"tap MenuScreenScript checkIfNewOrContinueGame", "tap MenuScreenScript continueClicked");
		Assert.True(GameConstants.isFinal);
		Match(true);
		Assert.True(AchievementsScript.isTriSeriesWinner);
		Assert.Equal("None", PlayerPrefs.GetString("Tournament in Progress"));
		Assert.True(Active("trophiesScreen"));
	}

	[Fact]
	public void TheTriSeriesResetStartsItAfresh()
	{
		NewTournament("Tournament1", 0);
		Match(true);
		// resetEverything sets matchesPlayed back to 0 and returns to team selection.
		Run("tap TournamentScript resetEverything");
		Assert.Equal(0, GameConstants.matchesPlayed);
		Assert.True(Active("teamSelectionScreen"));
	}
}
