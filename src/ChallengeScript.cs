using UnityEngine;

/// <summary>
/// Holds the number of the challenge being played, which the analytics labels of GameConstants read.
/// </summary>
public class ChallengeScript : MonoBehaviour {

	public static int currentChallenge;
}
