using UnityEngine;

public class Tournament4Script1 : TournamentScript {

	public override void newGame () {
	}

	public override void continueClicked () {
	}

	public override void nextOpponent () {
	}

	public override void loadExistingGame () {
	}
}
