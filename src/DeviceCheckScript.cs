using UnityEngine;

/// <summary>
/// Tells a phone from a tablet by the screen's diagonal in inches.
/// </summary>
public class DeviceCheckScript : MonoBehaviour {

	public static bool isAndroidPhone() {
		float inches = Mathf.Sqrt(Screen.width * Screen.width + Screen.height * Screen.height) / Screen.dpi;
		return inches < 7f;
	}
}
