using UnityEngine;

/// <summary>
/// Holds the selected tournament index.
/// </summary>
public class CurrentTournamentSelected : MonoBehaviour {


	public int Current_tournamentSelectd = 0;

	public void Curret_TournamentSelectd(int Current){
		Current_tournamentSelectd = Current;
	} 

}
