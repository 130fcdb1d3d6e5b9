using UnityEngine;

public class Tournament1Script : TournamentScript {

	public override void newGame () {
	}

	public override void continueClicked () {
	}

	public override void nextOpponent () {
	}

	public override void loadExistingGame () {
	}

	public override void resetEverything () {
	}
}
