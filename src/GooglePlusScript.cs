using UnityEngine;

/// <summary>
/// Signs the player in at the intro unless the player closed the sign-in, and keeps the id and
/// name of a signed-in player.
/// </summary>
public class GooglePlusScript : MonoBehaviour {

	public void AutoAuthenticate () {
		if (Social.localUser.authenticated) {
			KeepPlayer();
			return;
		}
		if (GameConstants.userClosed)
			return;
		Social.localUser.Authenticate((bool success) => {
			GameConstants.autoSignIn = success;
			if (success)
				KeepPlayer();
		});
	}

	void KeepPlayer () {
		GameConstants.MyPlayerID = Social.localUser.id;
		GameConstants.myName = Social.localUser.userName;
	}
}
