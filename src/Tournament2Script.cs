using UnityEngine;

public class Tournament2Script : TournamentScript {

	public static bool _Nextqualifier;

	public override void newGame () {
	}

	public override void continueClicked () {
	}

	public override void nextOpponent () {
	}

	public override void loadExistingGame () {
	}
}
