using UnityEngine;

/// <summary>
/// The Tri Series: the player's country and two others; four league matches against them in
/// turn, then the final against the first.
/// </summary>
public class Tournament1Script : TournamentScript {

	public override void newGame () {
		startTournament();
	}

	public override void playerTeam (int teamNo) {
		chooseCountry(teamNo);
		string[] teams = PlayerPrefsX.GetStringArray("Current Tournament Teams");
		PlayerPrefs.SetString("TriNationsOpponent1", teams[0]);
		PlayerPrefs.SetString("TriNationsOpponent2", teams[1]);
		PlayerPrefs.SetString("NextOpponent", teams[0]);
	}

	public override void continueClicked () {
		continueToSquadOrOpponent();
	}

	/// <summary>
	/// A win moves on to the next match, the final or the title; a loss replays the same opponent.
	/// </summary>
	public override void nextOpponent () {
		if (GameConstants.isWin) {
			if (GameConstants.isFinal) {
				AchievementsScript.isTriSeriesWinner = true;
				winTournament(1, 4);
				return;
			}
			GameConstants.matchesPlayed++;
			if (GameConstants.matchesPlayed == 4) {
				GameConstants.matchesPlayed = 0;
				GameConstants.currentRound = 2;
				GameConstants.isFinal = true;
				PlayerPrefs.SetString("NextOpponent", PlayerPrefs.GetString("TriNationsOpponent1"));
			} else {
				PlayerPrefs.SetString("NextOpponent", PlayerPrefs.GetString(GameConstants.matchesPlayed % 2 == 0 ? "TriNationsOpponent1" : "TriNationsOpponent2"));
			}
		}
		GameConstants.isTournamentOver = false;
		showOpponent(PlayerPrefs.GetString("NextOpponent"));
	}

	public override void loadExistingGame () {
		GameConstants.currentTournament = "Tournament1";
		GameConstants.isFinal = GameConstants.currentRound == 2;
		showOpponent(PlayerPrefs.GetString("NextOpponent"));
	}

	public override void resetEverything () {
		newGame();
		PlayerPrefs.SetString("Tournament in Progress", "Tournament1");
		MenuVisibilityScript._inst.modeSelectionVisibility("TeamSelection");
	}
}
