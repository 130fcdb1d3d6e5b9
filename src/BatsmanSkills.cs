using UnityEngine;

/// <summary>
/// Holds the umpire and the balls of the twenty bowlers, and picks the ball of the bowler in play.
/// </summary>
public class BatsmanSkills : MonoBehaviour {

	public Animator Umpire;
	public GameObject thrownBall;
	/// <summary>
	/// One ball a bowler, in the order of BowlerScript.bowlerTypes (0 to 19).
	/// </summary>
	public GameObject[] balls = new GameObject[20];

	public void SetThrownBall () {
		SetThrownBall(GameConstants.playBallNumber);
	}

	public void SetThrownBall (int bowlerIndex) {
		thrownBall = balls[bowlerIndex];
	}
}
