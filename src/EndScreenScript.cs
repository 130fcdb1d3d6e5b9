/*
 * Reports each achievement flag of AchievementsScript that is true to Unity's Social API as fully
 * complete. The first instance to wake is kept as _inst. LogAchivements checks the thirteen flags
 * in turn and reports only those that are set.
 */
using UnityEngine;

/// <summary>
/// Reports every achievement that AchievementsScript has saved as earned to the platform's
/// achievements.
/// </summary>
public class EndScreenScript : MonoBehaviour {

	/// <summary>
	/// A later instance leaves _inst pointing at the first one.
	/// </summary>
	public static EndScreenScript _inst;

	void Awake () {
		if (_inst == null) {
			_inst = this;
		}
	}

	public void LogAchivements () {
		Report(AchievementsScript.isTriSeriesWinner, "ACHIEVEMENT_ID_TRI_SERIES_WINNER");
		Report(AchievementsScript.isPowerCupChampion, "ACHIEVEMENT_ID_POWER_CUP_CHAMPION");
		Report(AchievementsScript.isChampionofChampions, "ACHIEVEMENT_ID_CHAMPION_OF_CHAMPIONS");
		Report(AchievementsScript.isPremierKnockoutWinner, "ACHIEVEMENT_ID_PREMIER_KNOCKOUT_WINNER");
		Report(AchievementsScript.isTournamentChampion, "ACHIEVEMENT_ID_TOURNAMENT_CHAMPION");
		Report(AchievementsScript.isPowerShotMan, "ACHIEVEMENT_ID_POWER_SHOT_MAN");
		Report(AchievementsScript.isSuperCentury, "ACHIEVEMENT_ID_SUPER_CENTURY");
		Report(AchievementsScript.isAmateur, "ACHIEVEMENT_ID_AMATEUR");
		Report(AchievementsScript.isSemiProfessional, "ACHIEVEMENT_ID_SEMI_PROFESSIONAL");
		Report(AchievementsScript.isProfessional, "ACHIEVEMENT_ID_PROFESSIONAL");
		Report(AchievementsScript.isWorldClass, "ACHIEVEMENT_ID_WORLD_CLASS");
		Report(AchievementsScript.isLegendary, "ACHIEVEMENT_ID_LEGENDARY");
		Report(AchievementsScript.isChampionOfChallenges, "ACHIEVEMENT_ID_CHAMPION_OF_CHALLENGES");
	}

	/// <summary>
	/// A progress of 100.0 marks the achievement complete. A false flag sends nothing, and the
	/// callback only logs whether the report succeeded.
	/// </summary>
	void Report (bool earned, string achievementID) {
		if (earned) {
			Social.ReportProgress(achievementID, 100.0, (bool success) => {
				Debug.Log("Achievement " + achievementID + " reported: " + success);
			});
		}
	}
}
