using UnityEngine;

/// <summary>
/// The Premier Knockout: the player's league team against the seven others, one knockout match
/// each, laid out by Knockout_setup and judged by the rules of MatchManager and Knockout_challenges.
/// </summary>
public class Tournament4Script1 : TournamentScript {

	string[] leagueTeams = {"Bangalore Blasters","Delhi Fighters","Chennai Strikers","Kolkata Wildcats","Mumbai Champions","Rajasthan Warriors","Punjab Lions","Hyderabad Heroes"};

	public override void newGame () {
		startTournament();
		for (int i = 0; i < 7; i++) {
			PlayerPrefs.SetInt("knock_" + i, 0);
		}
		Knockout_challenges._Current_PremierMatch = 0;
	}

	public override void playerTeam (int teamNo) {
		PlayerPrefs.SetString("PlayerTeam", leagueTeams[teamNo]);
		PlayerPrefs.SetInt("ourteam", teamNo);
		GameConstants.MyTeamID = teamNo;
		_inst.playerNo = teamNo;
		removeEntry1(leagueTeams, leagueTeams[teamNo]);
		isPlayerTeamSelected = true;
	}

	/// <summary>
	/// From the team screen to the squad, from the squad to the knockout slots.
	/// </summary>
	public override void continueClicked () {
		if (GameConstants.currentScreen == ScreensEnum.OpponentSelectionScreen) {
			if (isPlayerTeamSelected)
				showSquad();
		} else {
			MenuVisibilityScript._inst.preMatchScreenVisiblity();
		}
	}

	/// <summary>
	/// A win opens the next slot (MatchManager saved it), the seventh wins the title; a loss has
	/// sent the knockout back to its first match.
	/// </summary>
	public override void nextOpponent () {
		if (GameConstants.isWin && Knockout_challenges._Current_PremierMatch == 6) {
			AchievementsScript.isPremierKnockoutWinner = true;
			newGame();
			winTournament(4, 3);
			return;
		}
		if (GameConstants.isWin) {
			int next = Knockout_challenges._Current_PremierMatch + 1;
			GameConstants.currentRound = next < 3 ? 1 : next < 5 ? 2 : next == 5 ? 3 : 4;
			GameConstants.matchesPlayed = next < 3 ? next : next < 5 ? next - 3 : 0;
			GameConstants.isFinal = next == 6;
		}
		GameConstants.isTournamentOver = false;
		MenuVisibilityScript._inst.preMatchScreenVisiblity();
	}

	public override void loadExistingGame () {
		GameConstants.currentTournament = "Tournament4";
		_inst.playerNo = PlayerPrefs.GetInt("ourteam");
		MenuVisibilityScript._inst.preMatchScreenVisiblity();
	}
}
