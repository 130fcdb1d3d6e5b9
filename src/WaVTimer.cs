using UnityEngine;
using System;
using UnityEngine.UI;


public class WaVTimer : MonoBehaviour {

	public Text hour;
	public Text minute;
	public Text sec;
	
	private int mins;
	private int secs;
	public static bool bTimer;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if (PlayerPrefsX.GetBool ("VideoTimer")) {

			// Counts down from the minute stored in CurrentMinute; the difference wraps at the hour,
			// so a stored 50 and a current 10 give 59-20=39.
			mins = 59 - ((DateTime.Now.Minute - PlayerPrefs.GetInt ("CurrentMinute")) % 60 + 60) % 60;
			if (mins == 60) {
				mins = 0;
			}
			secs = 60 - DateTime.Now.Second;
			if (secs == 60) {
				secs = 0;
			}
			
			// Hours are 3 minus the hours passed since CurrentHour, with no wrap at midnight; an hour
			// not yet full while the minute is below the claim's is given back.
			hour.text = string.Format ("{0:00}", 3 - (DateTime.Now.Hour - PlayerPrefs.GetInt ("CurrentHour")) + (DateTime.Now.Minute < PlayerPrefs.GetInt ("CurrentMinute") ? 1 : 0)) + " : ";
			minute.text = string.Format ("{0:00}", mins) + " : ";
			sec.text = string.Format ("{0:00}", secs);

		}
	}
}
