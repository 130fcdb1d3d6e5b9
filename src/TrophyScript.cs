/*
 * Shows one of two trophy objects for each of the four tournaments, depending on whether its
 * "Unlocked" pref equals 2.
 */
using UnityEngine;

public class TrophyScript : MonoBehaviour {

	public GameObject[] trophies = new GameObject[8];

	public void lockUnlockTrophies(){

		// The pairs are (0,3), (1,4), (2,5) and (6,7), and the lower index shows unless the title
		// is held.
		for(int t=0;t<8;t++){
			trophies[t].SetActive(false);
		}

		if(PlayerPrefs.GetInt("Tournament1 Unlocked") == 2){
			trophies[3].SetActive(true);
			trophies[0].SetActive(false);
		} else {
			trophies[3].SetActive(false);
			trophies[0].SetActive(true);
		}

		if(PlayerPrefs.GetInt("Tournament2 Unlocked") == 2){
			trophies[4].SetActive(true);
			trophies[1].SetActive(false);
		} else {
			trophies[4].SetActive(false);
			trophies[1].SetActive(true);
		}

		if(PlayerPrefs.GetInt("Tournament3 Unlocked") == 2){
			trophies[5].SetActive(true);
			trophies[2].SetActive(false);
		} else {
			trophies[5].SetActive(false);
			trophies[2].SetActive(true);
		}

		if(PlayerPrefs.GetInt("Tournament4 Unlocked") == 2){
			trophies[7].SetActive(true);
			trophies[6].SetActive(false);
		} else {
			trophies[7].SetActive(false);
			trophies[6].SetActive(true);
		}
	}


}
