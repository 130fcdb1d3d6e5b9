/*
 * Tests the target and label rules in ScoreGeneratorScript and GameConstants by setting static
 * fields and stored preferences directly, without driving any scene. Limits sets the tournament
 * key and both nine-entry limit arrays before any target is drawn. Later steps in a test rely on
 * static state left by earlier ones, such as isFinal or a cheat flag that is still on.
 */
using UnityEngine;
using Xunit;

public class RulesTests : GameTest
{
	static void Limits(string tournament)
	{
		PlayerPrefs.SetString("Tournament in Progress", tournament);
		PlayerPrefsX.SetIntArray("Tournament_upperlimit", new[] { 60, 90, 55, 75, 95, 60, 80, 100, 120 });
		PlayerPrefsX.SetIntArray("Tournament_lowerlimit", new[] { 50, 80, 45, 65, 85, 50, 70, 90, 110 });
	}

	[Fact]
	public void TargetStaysWithinTheRoundsLimitsAndRisesWithMatchesPlayed()
	{
		Limits("Tournament1");
		GameConstants.currentRound = 1;
		GameConstants.matchesPlayed = 2;
		// Fifty draws check the random part of the target: round 1 with two matches played must
		// give 60–69 on every draw, while the final gives 80–89 and round 3 of Tournament3 with
		// one match gives 100–109.
		for (int i = 0; i < 50; i++)
		{
			int t = new ScoreGeneratorScript().GenerateScore();
			Assert.InRange(t, 60, 69);
		}
		GameConstants.isFinal = true;
		Assert.InRange(new ScoreGeneratorScript().GenerateScore(), 80, 89);
		PlayerPrefs.SetString("Tournament in Progress", "Tournament3");
		GameConstants.isFinal = false;
		GameConstants.currentRound = 3;
		GameConstants.matchesPlayed = 1;
		Assert.InRange(new ScoreGeneratorScript().GenerateScore(), 100, 109);
	}

	[Fact]
	public void ALostMatchIsReplayedAtTheStoredTargetLessSevenALossWithAFloorOf30()
	{
		Limits("Tournament2");
		GameConstants.currentRound = 1;
		GameConstants.storedOpponentScore = 120;
		GameConstants.loseCount = 2;
		// The replay target is the stored score less seven per loss: 120 − 7 × 2 = 106.
		Assert.Equal(106, new ScoreGeneratorScript().GenerateScore());
		GameConstants.storedOpponentScore = 40;
		// 40 − 14 = 26 is below the floor, so 30 is returned and also left in the static
		// opponentScore.
		Assert.Equal(30, new ScoreGeneratorScript().GenerateScore());
		Assert.Equal(30, ScoreGeneratorScript.opponentScore);
	}

	[Fact]
	public void BookieCoachAndBothCutTheTargetOnce()
	{
		// The shop's coach takes no cut of its own; the bookie then cuts the generated target.
		Limits("Tournament1");
		GameConstants.currentRound = 2;
		int target = new ScoreGeneratorScript().GenerateScore();
		GameConstants.isBowlingCoachOn = true;
		GameConstants.isBookieOn = true;
		ScoreGeneratorScript.activeCheats();
		Assert.Equal(target - Mathf.CeilToInt(0.3f * target), ScoreGeneratorScript.opponentScore);
		GameConstants.isBowlingCoachOn = false;
		// BookieCount is cleared before each new bookie case; the repeated call at 101 shows that
		// a second bookie cut does not stack.
		GameConstants.BookieCount = 0;

		ScoreGeneratorScript.opponentScore = 101;
		GameConstants.isBookieOn = true;
		// 101 − ceil(30.3) = 101 − 31 = 70.
		ScoreGeneratorScript.activeCheats();
		Assert.Equal(70, ScoreGeneratorScript.opponentScore);
		ScoreGeneratorScript.activeCheats();
		Assert.Equal(70, ScoreGeneratorScript.opponentScore);

		GameConstants.isBookieOn = false;
		GameConstants.BookieCount = 0;
		GameConstants.isBowlingCoachOn = true;
		ScoreGeneratorScript.opponentScore = 101;
		// With the coach alone, 101 drops to 80, a cut of 21.
		ScoreGeneratorScript.activeCheats();
		Assert.Equal(80, ScoreGeneratorScript.opponentScore);

		// Bookie after coach: 30% off the score before the coach's cut replaces that cut.
		GameConstants.isBookieOn = true;
		ScoreGeneratorScript.activeCheats();
		Assert.Equal(70, ScoreGeneratorScript.opponentScore);

		ScoreGeneratorScript.opponentScore = 35;
		GameConstants.isBookieOn = false;
		// The coach is still on from before, and the result rests on the same floor of 30 that a
		// lost-match replay gets.
		ScoreGeneratorScript.activeCheats();
		Assert.Equal(30, ScoreGeneratorScript.opponentScore);
	}

	[Fact]
	public void TeamNamesColoursAndAnalyticsLabelsTheScreensUse()
	{
		PlayerPrefs.SetString("PlayerTeam", "Kolkata Wildcats");
		// A known team name maps to a three-letter code; an unknown name gives null, not a
		// default.
		Assert.Equal("KOL", GameConstants.getAbbrevaitedTeams());
		PlayerPrefs.SetString("PlayerTeam", "Atlantis");
		Assert.Null(GameConstants.getAbbrevaitedTeams());

		GameConstants.setOpponentColor("Afghanistan");
		Assert.Equal(13, GameConstants.OppCountryID);
		// An unknown opponent leaves OppCountryID at its previous 13 and gives no opponent code.
		GameConstants.setOpponentColor("Atlantis");
		Assert.Equal(13, GameConstants.OppCountryID);
		Assert.Null(GameConstants.getAbbrevaitedOppTeams());
		GameConstants.setOpponentColor2("Punjab Lions");
		Assert.Equal(6, GameConstants.OppTeamId);
		Assert.Equal("PUN", GameConstants.getAbbrevaitedOppTeams());

		// Each bucket includes its upper end (10 falls in 0-10), 501 falls in the open top bucket,
		// and a negative score has no bucket.
		Assert.Equal("0-10", GameConstants.scoreRange(10));
		Assert.Equal("51-100", GameConstants.scoreRange(75));
		Assert.Equal("500 and more", GameConstants.scoreRange(501));
		Assert.Null(GameConstants.scoreRange(-1));

		GameConstants.matchesPlayed = 2;
		GameConstants.currentRound = 1;
		PlayerPrefs.SetString("Tournament in Progress", "Tournament1");
		// The match number is one more than matchesPlayed (2 gives M 3), and each tournament has
		// its own short code and round names.
		Assert.Equal("TM - TNC - R 1 - M 3 - ", GameConstants.forFlurry());
		PlayerPrefs.SetString("Tournament in Progress", "Tournament2");
		GameConstants.currentRound = 2;
		Assert.Equal("TM - CS - Super 4 - Match 3 - ", GameConstants.forFlurry());
		PlayerPrefs.SetString("Tournament in Progress", "Tournament3");
		GameConstants.currentRound = 3;
		Assert.Equal("TM - WMC - Semi Final - ", GameConstants.forFlurry());
		PlayerPrefs.SetString("Tournament in Progress", "Tournament4");
		GameConstants.isFinal = true;
		Assert.Equal("TM - PL - Final - ", GameConstants.forFlurry());
		// An unrecognised tournament key gives Other, even though isFinal is still true.
		PlayerPrefs.SetString("Tournament in Progress", "None");
		Assert.Equal("Other", GameConstants.forFlurry());
	}
}
