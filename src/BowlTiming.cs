using UnityEngine;

/// <summary>
/// Turns the timing that the bowler's animation event stored in GameConstants.shotTimings into a
/// number: 0 none or miss, 1 early, 2 perfect, 3 late.
/// </summary>
public class BowlTiming : MonoBehaviour {

	public static int GetBallTiming() {
		switch (GameConstants.shotTimings) {
		case "early":	return 1;
		case "perfect":	return 2;
		case "late":	return 3;
		default:		return 0;
		}
	}
}
