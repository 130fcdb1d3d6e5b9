using UnityEngine;

/// <summary>
/// Holds the selected tournament index; the setter method has an empty body and changes nothing.
/// </summary>
public class CurrentTournamentSelected : MonoBehaviour {


	public int Current_tournamentSelectd = 0;

	public void Curret_TournamentSelectd(int Current){
	} 

}
