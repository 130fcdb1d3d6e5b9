using UnityEngine;

/// <summary>
/// The intro's splash image; splashShown is static so the splash shows once a session.
/// </summary>
public class SplashScreen : MonoBehaviour {

	public static SplashScreen instance;
	public static bool splashShown;

	void Awake () {
		if (instance == null) {
			instance = this;
		}
	}
}
