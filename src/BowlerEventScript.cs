/*
 * Copies the timing string passed by an animation event into GameConstants.shotTimings.
 */
using UnityEngine;

public class BowlerEventScript : MonoBehaviour {

	public void BowlerTimingEvent(string timing){
		GameConstants.shotTimings = timing;
	}
}
