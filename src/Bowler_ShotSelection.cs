/*
 * Declares a component whose Start and Update methods have empty bodies.
 */
using UnityEngine;

public class Bowler_ShotSelection : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}
