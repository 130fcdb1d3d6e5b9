using UnityEngine;

/// <summary>
/// The Super Scorer setup in the menu: the country, the overs and the batting style, then the
/// bowler choice of NetPracticeBowlerSelection.
/// </summary>
public class SuperScorer_team_selection : MonoBehaviour {

	public static SuperScorer_team_selection _inst;
	/// <summary>
	/// 0 to 8: IND, SL, SA, PAK, WI, ENG, AUS, NZ, BAN.
	/// </summary>
	public int country_number = 0;
	public GameObject country_panel, overs_panel, batting_panel;

	void Awake () {
		if (_inst == null) {
			_inst = this;
		}
	}

	/// <summary>
	/// Each time the setup opens it starts at the country.
	/// </summary>
	void OnEnable () {
		country_panel.SetActive(true);
		overs_panel.SetActive(false);
		batting_panel.SetActive(false);
	}

	public void Select_country (int number) {
		country_number = number;
		country_panel.SetActive(false);
		overs_panel.SetActive(true);
	}

	/// <summary>
	/// 3, 5 or 10 overs, read by MatchManager as Overs_of_super_overs.
	/// </summary>
	public void Select_overs (int overs) {
		PlayerPrefs.SetInt("Overs_of_super_overs", overs);
		PlayerPrefs.Save();
		overs_panel.SetActive(false);
		batting_panel.SetActive(true);
	}

	public void Select_batting_style (bool right) {
		PlayerPrefs.SetString("Player Batting Style", right ? "Right" : "Left");
		batting_panel.SetActive(false);
		MenuVisibilityScript._inst.modeSelectionVisibility("BowlerSelection");
	}

	/// <summary>
	/// Plays the innings again with the same country, overs, batting style and bowler.
	/// </summary>
	public void SuperOver_finalScreen_Replay () {
		GameConstants.isNetPractice = true;
		MenuVisibilityScript._inst.LoadMatchScreen();
	}
}
