/*
 * Keeps each achievement as a static bool property stored under a key identical to the property's
 * name, read and written through PlayerPrefsX, so values persist across sessions and need no
 * instance of the component. Every setter calls PlayerPrefs.Save right after writing, so the
 * change is flushed at once instead of waiting for Unity's save on exit. The five rank properties,
 * isAmateur through isLegendary, also set one slot of New_Challenge_manager.AchievedAchievements,
 * indexes 0 to 4 in that order, so that array needs at least five slots. The other properties
 * touch only stored preferences.
 */
using UnityEngine;

public class AchievementsScript : MonoBehaviour {

	public static bool isTriSeriesWinner 
	{
		// The key string doubles as the saved name, so changing it would leave values stored under
		// the old key unread.
		get { return PlayerPrefsX.GetBool("isTriSeriesWinner");}
		set 
		{ 
			PlayerPrefsX.SetBool("isTriSeriesWinner", value);
			PlayerPrefs.Save();
		}
	}

	public static bool isPremierKnockoutWinner
	{
		get { return PlayerPrefsX.GetBool("isPremierKnockoutWinner");}
		set 
		{ 
			PlayerPrefsX.SetBool("isPremierKnockoutWinner", value);
			PlayerPrefs.Save();
		}
	}

	public static bool isChampionofChampions
	{
		get { return PlayerPrefsX.GetBool("isChampionofChampions");}
		set 
		{ 
			PlayerPrefsX.SetBool("isChampionofChampions", value);
			PlayerPrefs.Save();
		}
	}

	public static bool isPowerCupChampion
	{
		get { return PlayerPrefsX.GetBool("isPowerCupChampion");}
		set 
		{ 
			PlayerPrefsX.SetBool("isPowerCupChampion", value);
			PlayerPrefs.Save();
		}
	}

	public static bool isTournamentChampion
	{
		get { return PlayerPrefsX.GetBool("isTournamentChampion");}
		set 
		{ 
			PlayerPrefsX.SetBool("isTournamentChampion", value);
			PlayerPrefs.Save();
		}
	}

	public static bool isPowerShotMan
	{
		get {return PlayerPrefsX.GetBool("isPowerShotMan");}
		set 
		{
			PlayerPrefsX.SetBool("isPowerShotMan", value);
			PlayerPrefs.Save();
		}
	}

	public static bool isSuperCentury
	{
		get { return PlayerPrefsX.GetBool("isSuperCentury");}
		set 
		{ 
			PlayerPrefsX.SetBool("isSuperCentury", value);
			PlayerPrefs.Save();
		}
	}

	public static bool isAmateur
	{
		get { return PlayerPrefsX.GetBool("isAmateur"); }
		set
		{
			PlayerPrefsX.SetBool("isAmateur",value);
			// Marks slot 0 after saving; the four properties that follow use slots 1 to 4 in
			// declaration order.
			PlayerPrefs.Save();         New_Challenge_manager.AchievedAchievements[0] = true;
		}
	}

	public static bool isSemiProfessional
	{
		get { return PlayerPrefsX.GetBool("isSemiProfessional"); }
		set
		{
			PlayerPrefsX.SetBool("isSemiProfessional", value);
			PlayerPrefs.Save();
            New_Challenge_manager.AchievedAchievements[1] = true;
        }
	}

	public static bool isProfessional
	{
		get { return PlayerPrefsX.GetBool("isProfessional"); }
		set
		{
			PlayerPrefsX.SetBool("isProfessional", value);
			PlayerPrefs.Save();
            New_Challenge_manager.AchievedAchievements[2] = true;
        }
	}


	public static bool isWorldClass
	{
		get { return PlayerPrefsX.GetBool("isWorldClass"); }
		set
		{
			PlayerPrefsX.SetBool("isWorldClass", value);
			PlayerPrefs.Save();
            New_Challenge_manager.AchievedAchievements[3] = true;
        }
	}

	public static bool isLegendary
	{
		get { return PlayerPrefsX.GetBool("isLegendary"); }
		set
		{
			PlayerPrefsX.SetBool("isLegendary", value);
			PlayerPrefs.Save();
            New_Challenge_manager.AchievedAchievements[4] = true;
        }
	}
	/// <summary>
	/// Unlike the five rank properties above it, this setter writes no AchievedAchievements slot.
	/// </summary>
	public static bool isChampionOfChallenges
	{
		get { return PlayerPrefsX.GetBool("isChampionOfChallenges"); }
		set
		{
			PlayerPrefsX.SetBool("isChampionOfChallenges", value);
			PlayerPrefs.Save();
		}
	}



}
