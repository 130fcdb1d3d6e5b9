/*
 * Holds one reference to the New_Challenge_manager component, assigned in the Inspector.
 */
using UnityEngine;

public class ALL_SCRIPTS_REF : MonoBehaviour {
	public New_Challenge_manager _newchallenge_manager;

}
