/*
 * Advances the Power Cup by changing the shared GameConstants round, match count and flags, then
 * showing the opponent saved under NextOpponent. Opponents come from opponentAt by overall match
 * index: 0 to 6 in the league, 7 the semi-final, 8 the final. loadExistingGame rebuilds isFinal
 * and _Nextqualifier from the saved round and count.
 */
using UnityEngine;

/// <summary>
/// The Power Cup: a qualifier league of seven matches (the last three the second qualifier), a
/// semi-final that knocks out its loser, and the final.
/// </summary>
public class Tournament2Script : TournamentScript {

	public static bool _Nextqualifier;

	public override void newGame () {
		startTournament();
		_Nextqualifier = false;
	}

	public override void playerTeam (int teamNo) {
		chooseCountry(teamNo);
		PlayerPrefs.SetString("NextOpponent", opponentAt(0));
	}

	public override void continueClicked () {
		continueToSquadOrOpponent();
	}

	public override void nextOpponent () {
		// A semi-final loss ends the run; losses in other rounds fall through and show the same
		// opponent again.
		if (!GameConstants.isWin && GameConstants.currentRound == 2) {
			knockedOut();
			return;
		}
		if (GameConstants.isWin) {
			if (GameConstants.isFinal) {
				AchievementsScript.isPowerCupChampion = true;
				winTournament(2, 1);
				return;
			}
			GameConstants.matchesPlayed++;
			if (GameConstants.currentRound == 1 && GameConstants.matchesPlayed < 7) {
				// After four league wins, the next three matches (the fifth to the seventh) are
				// the second qualifier.
				_Nextqualifier = GameConstants.matchesPlayed >= 4;
				PlayerPrefs.SetString("NextOpponent", opponentAt(GameConstants.matchesPlayed));
			} else if (GameConstants.currentRound == 1) {
				GameConstants.matchesPlayed = 0;
				GameConstants.currentRound = 2;
				GameConstants.isSemiQualified = true;
				PlayerPrefs.SetString("NextOpponent", opponentAt(7));
			} else {
				GameConstants.matchesPlayed = 0;
				GameConstants.currentRound = 3;
				GameConstants.isSemiQualified = false;
				GameConstants.isFinal = true;
				PlayerPrefs.SetString("NextOpponent", opponentAt(8));
			}
		}
		GameConstants.isTournamentOver = false;
		showOpponent(PlayerPrefs.GetString("NextOpponent"));
	}

	public override void loadExistingGame () {
		GameConstants.currentTournament = "Tournament2";
		GameConstants.isFinal = GameConstants.currentRound == 3;
		// This is the same rule as in nextOpponent, so a resumed league keeps the qualifier flag.
		_Nextqualifier = GameConstants.currentRound == 1 && GameConstants.matchesPlayed >= 4;
		showOpponent(PlayerPrefs.GetString("NextOpponent"));
	}
}
