using UnityEngine;

/// <summary>
/// On the ball: the first scoring region that the hit ball touches in a delivery gives its runs.
/// </summary>
public class CollisionScript : MonoBehaviour {

	public static bool isHit;

	void OnTriggerEnter (Collider col) {
		if (isHit)
			return;
		int runs;
		switch (col.name) {
		case "Zero":	runs = 0; break;
		case "One":		runs = 1; break;
		case "Two":		runs = 2; break;
		case "Three":	runs = 3; break;
		case "Four":	runs = 4; break;
		case "Six":		runs = 6; break;
		default:		return;
		}
		isHit = true;
		MatchManager._inst.SetScore(runs);
	}
}
