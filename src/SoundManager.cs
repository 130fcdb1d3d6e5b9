using UnityEngine;

/// <summary>
/// Plays the main score in the menus and the crowd in a match, on one AudioSource, only while
/// sound is on; the setting saved in soundStatus is read back at the start.
/// </summary>
public class SoundManager : MonoBehaviour {

	public static SoundManager _inst;
	public AudioSource audioSource;
	public AudioClip mainScore;
	public AudioClip crowd;
	private static string currentClip = string.Empty;

	void Awake () {
		if (_inst == null) {
			_inst = this;
		}
		GameConstants.soundsEnabled = GameConstants.soundStatus == 1;
	}

	public static void PlayMainScore () {
		Play("mainScore");
	}

	public static void PlayCrowd () {
		Play("crowd");
	}

	/// <summary>
	/// The clip last asked for: "mainScore" or "crowd".
	/// </summary>
	public static string ClipName () {
		return currentClip;
	}

	/// <summary>
	/// Flips the sound, keeps the choice in soundStatus, and starts or stops the clip.
	/// </summary>
	public static void ToggleSound () {
		GameConstants.soundsEnabled = !GameConstants.soundsEnabled;
		GameConstants.soundStatus = GameConstants.soundsEnabled ? 1 : 0;
		if (GameConstants.soundsEnabled)
			Play(currentClip);
		else if (_inst != null)
			_inst.audioSource.Stop();
	}

	static void Play (string clip) {
		currentClip = clip;
		if (_inst == null || !GameConstants.soundsEnabled)
			return;
		_inst.audioSource.clip = clip == "crowd" ? _inst.crowd : _inst.mainScore;
		_inst.audioSource.loop = true;
		_inst.audioSource.Play();
	}
}
