using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class MatchUpTextScript : MonoBehaviour {
	Text MatchText;
	public int matchNo;
	void Start () {
	}
	
	/// <summary>
	/// Runs on every enable, so labels pick up PlayerPrefs changes made while the object was
	/// hidden.
	/// </summary>
	void OnEnable () {
		MatchText=GetComponent<Text>();
		 // Only the Tri Series (Tournament1) sets a label; other tournaments leave the text unchanged.
		 if(GameConstants.currentTournament=="Tournament1"){
			//for Match1
			if(matchNo==1){
				MatchText.text=PlayerPrefs.GetString("PlayerTeam")+ " vs " + PlayerPrefs.GetString("TriNationsOpponent1");
			}
		
			//for Match2
			if(matchNo==2){
				MatchText.text=PlayerPrefs.GetString("PlayerTeam")+ " vs " + PlayerPrefs.GetString("TriNationsOpponent2");
			}
		
			//for Match3
			if(matchNo==3){
				// Match 3 shows only the player's team, and match 4 shows only the stored next
				// opponent.
				MatchText.text=PlayerPrefs.GetString("PlayerTeam");
			}	
			//for Match4
			if(matchNo==4){
				MatchText.text=PlayerPrefs.GetString("NextOpponent");
			}	
	}
		
		if(GameConstants.currentTournament=="Tournament2"){
		}
	}
}
