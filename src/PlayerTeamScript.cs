/*
 * Shows the stored PlayerTeam name in this object's Text each time the object is enabled.
 */
using UnityEngine;

public class PlayerTeamScript : MonoBehaviour {
	UnityEngine.UI.Text playerText;
	void  Start () 
	{
	playerText = GetComponent <UnityEngine.UI.Text> (); 
	}
	void OnEnable()
	{
	playerText = GetComponent<UnityEngine.UI.Text>();
	playerText.text = PlayerPrefs.GetString("PlayerTeam");
	}
}
