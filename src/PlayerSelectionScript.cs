/*
 * Lets the player reorder their squad with two taps on name buttons. The first tap highlights a
 * slot. The second swaps both slots across four parallel arrays and saves them to PlayerPrefsX
 * under the team named in PlayerTeam. SetPlayers must run before any swap to load the arrays and
 * fill the 14 labels. Start finds the tournament, menu and image scripts by object name.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerSelectionScript : MonoBehaviour {
	string currentTournament;
	public GameObject playerTeamSelectBtn;
	
	public UnityEngine.UI.Text[] playerNames;
	private int selectedPlayer1;
	private int selectedPlayer2;
	public bool isPlayerSelected;
	bool isPlayerTeamSelected;
	TournamentScript tournamentscript;
	MenuVisibilityScript menuvisibilityscript;
	SetImageScript setimageScript;
	private bool isteam1Selected;
	private bool isteam2Selected;
	/// <summary>
	/// Parallel arrays indexed by squad slot. A swap has to touch all four, or a name would end up
	/// paired with another player's data.
	/// </summary>
	string[] squadNames = new string[14];
	string[] playerStyles =  new string[14];
	string[] battingStyles =  new string[14];
	int[] skillIndex = new int[14];
	
	void  Start () 
	{
		tournamentscript	=	GameObject.Find("TournamentScript").GetComponent<TournamentScript>();
		menuvisibilityscript=	GameObject.Find("MenuScreenScript").GetComponent<MenuVisibilityScript>();
		setimageScript=GameObject.Find("SetImageScript").GetComponent<SetImageScript>();
	}
	/// <summary>
	/// buttonNumber is 1-based: button 3 maps to slot 2. Tapping the same button twice swaps a slot
	/// with itself, so the order stays the same, but the arrays are still resaved and the colours
	/// reset.
	/// </summary>
	public void  currentPlayerSelectedFunction(int buttonNumber) 
	{
		if (isPlayerSelected == false) 
		{
					playerNames[buttonNumber - 1].color = Color.yellow;
					selectedPlayer1 = buttonNumber - 1;
					isPlayerSelected = true;
		} 
		else
		{
			selectedPlayer2 = buttonNumber - 1;
			isPlayerSelected = false;

			SwapArrayElements(squadNames , selectedPlayer1 , selectedPlayer2);
			SwapArrayElements(playerStyles , selectedPlayer1 , selectedPlayer2);
			SwapArrayElements(battingStyles , selectedPlayer1 , selectedPlayer2);
			SwapArrayElements(skillIndex,selectedPlayer1,selectedPlayer2);
			
		
			// Redraws all 14 labels in upper case and clears the yellow highlight.
			for( int k = 0; k<14; k++)
			{
				playerNames[k].text = squadNames [k].ToUpper();
				playerNames[k].color = Color.white;
			}
			// Each array is written back to the same key SetPlayers read it from, and also to the
			// matching Temp key.
			PlayerPrefsX.SetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_PlayersTemp", squadNames);
			PlayerPrefsX.SetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_BattingStyle", playerStyles);
			PlayerPrefsX.SetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_PlayerType",battingStyles);
			PlayerPrefsX.SetIntArray(PlayerPrefs.GetString ("PlayerTeam")+"_SkillIndex",skillIndex);
			PlayerPrefsX.SetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_BattingStyleTemp", playerStyles);
			PlayerPrefsX.SetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_PlayerTypeTemp",battingStyles);
			PlayerPrefsX.SetIntArray(PlayerPrefs.GetString ("PlayerTeam")+"_SkillIndexTemp",skillIndex);

			setimageScript.getImages();
			// isPlayerSelected being false is what makes the next tap a first pick again.
			selectedPlayer1 = 0;
			selectedPlayer2 = 0;
		}
	}
	
	/// <summary>
	/// Swaps in place; both indexes must lie within the array.
	/// </summary>
	public void SwapArrayElements(string[] inputArray, int index1, int index2)
	{
						string indexString;
						indexString = inputArray[index1];
						inputArray[index1] = inputArray[index2];
						inputArray [index2] = indexString;
						
	}
	
	public void SwapArrayElements(int[] inputArray, int index1, int index2)
	{
						int indexInt;
						indexInt = inputArray[index1];
						inputArray[index1] = inputArray[index2];
						inputArray [index2] = indexInt;
						
	}
	
	/// <summary>
	/// Saves a copy of array without the first occurrence of entry under "Tournament1 Teams". If
	/// entry is absent, the copy is saved unchanged.
	/// </summary>
	public void removeEntry(string[] array, string entry)
	{
		List<string> arrayList = new List<string>(array);
		arrayList.Remove(entry);
		array = arrayList.ToArray() ;
		PlayerPrefsX.SetStringArray("Tournament1 Teams", array);
	}
	
	/// <summary>
	/// Each stored array needs at least 14 entries, and playerNames needs 14 labels.
	/// </summary>
	public void SetPlayers()
	{
		squadNames = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam")+"_PlayersTemp");
		playerStyles = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam")+"_BattingStyle");
		battingStyles = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam")+"_PlayerType");
		skillIndex = PlayerPrefsX.GetIntArray(PlayerPrefs.GetString("PlayerTeam")+"_SkillIndex");
			for( int k = 0; k < 14; k++)
			{
				playerNames[k].text = squadNames[k].ToUpper();
			}
	} 
	
}
