using UnityEngine;

/// <summary>
/// On the stumps: a wide that reaches them gives its run once, a ball that was not hit is out,
/// but not on a no-ball or a free hit.
/// </summary>
public class BallStumpCollision : MonoBehaviour {

	public static bool isWideGiven;

	void OnTriggerEnter (Collider col) {
		if (col.name != "Ball")
			return;
		if (MatchManager.isWideBall) {
			if (!isWideGiven) {
				isWideGiven = true;
				StartCoroutine(MatchManager._inst.wideRunUpdate());
			}
		} else if (!CollisionScript.isHit) {
			CollisionScript.isHit = true;
			if (MatchManager.isFreeHit || MatchManager.isNoBall)
				StartCoroutine(MatchManager._inst.PlayNotOutPopup());
			else
				MatchManager._inst.Out();
		}
	}
}
