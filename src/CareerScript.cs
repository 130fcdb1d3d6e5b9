/*
 * Keeps the player's career counters and several event counters in PlayerPrefs; each static
 * property reads and writes the key that matches its own name. Every setter saves at once, so a
 * counter survives a quit without any later save. Awake makes sure the highest-score key exists.
 * init fills the career screen's labels from the saved profile strings and the counters before
 * showing it.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The career record: counters kept in PlayerPrefs under their own names, as GameConstants keeps
/// its values, and the career screen that shows them with the player's profile.
/// </summary>
public class CareerScript : MonoBehaviour {

	/// <summary>
	/// Turned on by init; in the menu scene it is the same object as
	/// MenuVisibilityScript.careerScreen.
	/// </summary>
	public GameObject careerScreen;
	public Text playerNameText;
	public Text battingStyleText;
	public Text teamText;
	public Text highestScoreText;
	public Text matchesPlayedText;
	public Text matchesWonText;
	public Text sixesHitText;
	public Text winStreakText;

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a key never saved, so a new player's counters all read 0.
	/// </summary>
	public static int profileHighestScore {
		set {
			// Every setter writes the prefs to disk, so a run of increments saves once per step.
			PlayerPrefs.SetInt ("profileHighestScore", value);
			PlayerPrefs.Save ();
		}

		get {
			return PlayerPrefs.GetInt ("profileHighestScore");
		}
	}

	public static int profileMatchesPlayed {
		set {
			PlayerPrefs.SetInt ("profileMatchesPlayed", value);
			PlayerPrefs.Save ();
		}

		get {
			return PlayerPrefs.GetInt ("profileMatchesPlayed");
		}
	}

	public static int profileMatchesWon {
		set {
			PlayerPrefs.SetInt ("profileMatchesWon", value);
			PlayerPrefs.Save ();
		}

		get {
			return PlayerPrefs.GetInt ("profileMatchesWon");
		}
	}

	public static int profileSixesHit {
		set {
			PlayerPrefs.SetInt ("profileSixesHit", value);
			PlayerPrefs.Save ();
		}

		get {
			return PlayerPrefs.GetInt ("profileSixesHit");
		}
	}

	/// <summary>
	/// WinStreak is the value the career screen shows. WinStreakForLeaderBoard below is a separate
	/// key, so setting one leaves the other unchanged.
	/// </summary>
	public static int WinStreak {
		set {
			PlayerPrefs.SetInt ("WinStreak", value);
			PlayerPrefs.Save ();
		}

		get {
			return PlayerPrefs.GetInt ("WinStreak");
		}
	}

	public static int WinStreakForLeaderBoard {
		set {
			PlayerPrefs.SetInt ("WinStreakForLeaderBoard", value);
			PlayerPrefs.Save ();
		}

		get {
			return PlayerPrefs.GetInt ("WinStreakForLeaderBoard");
		}
	}

	public static int LoseAllOut {
		set {
			PlayerPrefs.SetInt ("LoseAllOut", value);
			PlayerPrefs.Save ();
		}

		get {
			return PlayerPrefs.GetInt ("LoseAllOut");
		}
	}

	public static int LoseOverExhausted {
		set {
			PlayerPrefs.SetInt ("LoseOverExhausted", value);
			PlayerPrefs.Save ();
		}

		get {
			return PlayerPrefs.GetInt ("LoseOverExhausted");
		}
	}

	/// <summary>
	/// The saved value hangs on this exact key string, spelling included; a changed key would read
	/// 0 for every player who saved under the old one.
	/// </summary>
	public static int ShopFromEndSceen {
		set {
			PlayerPrefs.SetInt ("ShopFromEndSceen", value);
			PlayerPrefs.Save ();
		}

		get {
			return PlayerPrefs.GetInt ("ShopFromEndSceen");
		}
	}

	public static int ShopFromPauseScreen {
		set {
			PlayerPrefs.SetInt ("ShopFromPauseScreen", value);
			PlayerPrefs.Save ();
		}

		get {
			return PlayerPrefs.GetInt ("ShopFromPauseScreen");
		}
	}

	public static int ShopFromPowerShotExhaust {
		set {
			PlayerPrefs.SetInt ("ShopFromPowerShotExhaust", value);
			PlayerPrefs.Save ();
		}

		get {
			return PlayerPrefs.GetInt ("ShopFromPowerShotExhaust");
		}
	}

	public static int SoundOFFInEndScreen {
		set {
			PlayerPrefs.SetInt ("SoundOFFInEndScreen", value);
			PlayerPrefs.Save ();
		}

		get {
			return PlayerPrefs.GetInt ("SoundOFFInEndScreen");
		}
	}

	public static int SoundONInEndScreen {
		set {
			PlayerPrefs.SetInt ("SoundONInEndScreen", value);
			PlayerPrefs.Save ();
		}

		get {
			return PlayerPrefs.GetInt ("SoundONInEndScreen");
		}
	}

	public static int SoundOFFInIntroScreen {
		set {
			PlayerPrefs.SetInt ("SoundOFFInIntroScreen", value);
			PlayerPrefs.Save ();
		}

		get {
			return PlayerPrefs.GetInt ("SoundOFFInIntroScreen");
		}
	}

	public static int SoundONInIntroScreen {
		set {
			PlayerPrefs.SetInt ("SoundONInIntroScreen", value);
			PlayerPrefs.Save ();
		}

		get {
			return PlayerPrefs.GetInt ("SoundONInIntroScreen");
		}
	}

	public static int MoreFromPauseScreen {
		set {
			PlayerPrefs.SetInt ("MoreFromPauseScreen", value);
			PlayerPrefs.Save ();
		}

		get {
			return PlayerPrefs.GetInt ("MoreFromPauseScreen");
		}
	}

	void Awake () {
		// HasKey is false only before the first write, so this stores 0 once and never overwrites
		// a saved score.
		if (!PlayerPrefs.HasKey ("profileHighestScore"))
			profileHighestScore = 0;
	}

	/// <summary>
	/// Shows the career screen with the saved profile and the counters.
	/// </summary>
	public void init () {
		careerScreen.SetActive (true);
		// GetString gives an empty string for a profile never saved, so these labels then show
		// blank.
		playerNameText.text = PlayerPrefs.GetString ("Player Profile Name");
		battingStyleText.text = PlayerPrefs.GetString ("Player Batting Style");
		teamText.text = PlayerPrefs.GetString ("PlayerTeam");
		// Counters are shown as plain integers, e.g. a highest score of 57 shows "57".
		highestScoreText.text = profileHighestScore.ToString ();
		matchesPlayedText.text = profileMatchesPlayed.ToString ();
		matchesWonText.text = profileMatchesWon.ToString ();
		sixesHitText.text = profileSixesHit.ToString ();
		winStreakText.text = WinStreak.ToString ();
	}
}
