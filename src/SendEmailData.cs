using UnityEngine;
using System.Collections;

/// <summary>
/// Sends the signed-in player's id and name to the game's server, once.
/// </summary>
public class SendEmailData : MonoBehaviour {

	public static string SEND_DATA_LINK = "http://s01.example/games/player?game_id=YOUR_GAME_ID";

	public void SendMyData () {
		if (!GameConstants.EmailDataSent && GameConstants.MyPlayerID != string.Empty)
			StartCoroutine(Send());
	}

	IEnumerator Send () {
		WWW req = new WWW(SEND_DATA_LINK + "&player_id=" + System.Uri.EscapeDataString(GameConstants.MyPlayerID) + "&name=" + System.Uri.EscapeDataString(GameConstants.myName));
		yield return req;
		if (req.error == null) {
			GameConstants.EmailDataSent = true;
			PlayerPrefs.Save();
		}
	}
}
