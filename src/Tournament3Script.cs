using UnityEngine;

/// <summary>
/// The Champions Cup: seven matches in round 1, five in round 2, a semi-final and the final.
/// </summary>
public class Tournament3Script : TournamentScript {

	/// <summary>
	/// Matches in each round; the semi-final and the final are one each.
	/// </summary>
	int[] roundMatches = { 7, 5, 1, 1 };

	public override void newGame () {
		startTournament();
	}

	public override void playerTeam (int teamNo) {
		chooseCountry(teamNo);
		PlayerPrefs.SetString("NextOpponent", opponentAt(0));
	}

	public override void continueClicked () {
		continueToSquadOrOpponent();
	}

	public override void nextOpponent () {
		if (GameConstants.isWin) {
			if (GameConstants.isFinal) {
				AchievementsScript.isChampionofChampions = true;
				winTournament(3, 2);
				return;
			}
			GameConstants.matchesPlayed++;
			if (GameConstants.matchesPlayed == roundMatches[GameConstants.currentRound - 1]) {
				GameConstants.matchesPlayed = 0;
				GameConstants.currentRound++;
				GameConstants.isFinal = GameConstants.currentRound == 4;
			}
			int played = GameConstants.matchesPlayed;
			for (int r = 0; r < GameConstants.currentRound - 1; r++)
				played += roundMatches[r];
			PlayerPrefs.SetString("NextOpponent", opponentAt(played));
		}
		GameConstants.isTournamentOver = false;
		showOpponent(PlayerPrefs.GetString("NextOpponent"));
	}

	public override void loadExistingGame () {
		GameConstants.currentTournament = "Tournament3";
		GameConstants.isFinal = GameConstants.currentRound == 4;
		showOpponent(PlayerPrefs.GetString("NextOpponent"));
	}
}
