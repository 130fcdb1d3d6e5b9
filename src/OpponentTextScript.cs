/*
 * Shows the opponent's target as "Target Score : N runs in 10 overs". The text refreshes on
 * enable, or on the next frame after static callEnable is set. In Tournament4 it is replaced at
 * the end of the first frame with the current match's condition text.
 */
using UnityEngine;
using System.Collections;

public class OpponentTextScript : MonoBehaviour {
	
	public static UnityEngine.UI.Text opponentText = null;
	public static bool callEnable;
	
	void OnEnable () 
	{ 
		opponentText = GetComponentInChildren<UnityEngine.UI.Text>();
		opponentText.text = "Target Score : " + ScoreGeneratorScript.opponentScore.ToString() + " runs in 10 overs";
	}
	
	IEnumerator Start()
	{
		yield return new WaitForEndOfFrame();
		if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament4") {
			opponentText.text = Knockout_challenges._inst.Match_conditions [Knockout_challenges._Current_PremierMatch];
		}
	}
	
	void Update () 
	{ 
		if (callEnable == true) 
		{
			OnEnable();
			callEnable = false;
		}
	}
 
}
