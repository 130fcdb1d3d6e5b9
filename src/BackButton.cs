/*
 * Maps the Escape key to the back action of whichever end screen is showing. Tournament win or
 * lose returns to the menu and moves on to the next opponent, and the super over screen replays.
 * The challenge screen hides its win/lose panel and shows its buttons before the mode selector
 * opens.
 */
using UnityEngine;

public class BackButton : MonoBehaviour {

	public GameObject WinScreen_tournament;
	public GameObject LoseScreen_tournament;
	public GameObject SuperOverScreen;
	public GameObject ChallengeOverScreen;
	public TournamentScript _tour;

	/// <summary>
	/// The screens are checked in this order, and each press handles only the first active one.
	/// </summary>
	void Update(){
		if (Input.GetKeyUp(KeyCode.Escape)) {
			
			if(WinScreen_tournament.activeInHierarchy){
				MenuVisibilityScript._inst.loadMenuScreen();
				_tour.nextOpponent();
			}else if(LoseScreen_tournament.activeInHierarchy){
				MenuVisibilityScript._inst.loadMenuScreen();
				_tour.nextOpponent();
			}else if(SuperOverScreen.activeInHierarchy){
				SuperScorer_team_selection._inst.SuperOver_finalScreen_Replay();
			}else if(ChallengeOverScreen.activeInHierarchy){
				Challenge_win_lose_screen._inst.Back_button.SetActive(true);
				Challenge_win_lose_screen._inst.new_challenge_win_lose_screen.SetActive(false);
				Challenge_win_lose_screen._inst._lower_panel_button.SetActive(true);
				MenuVisibilityScript._inst.modeSelectionVisibility("ImpresSelector");
			}
		}
	}
}
