/*
 * Checks that tapping the ImpresSelector mode in the menu fills a fixed set of PlayerPrefs arrays
 * and level descriptions. The files can come from the server that ServerStandIn runs or, with no
 * server, from files bundled with the game. Both facts run the same two static assertions, so both
 * sources must give arrays of the same lengths and values. Only the log lines show which source
 * was used.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DataTests : GameTest
{
	static void AssertArraysSaved()
	{
		for (int n = 1; n <= 5; n++)
			foreach (var part in new[] { "score", "over", "wicket", "oppscore" })
				Assert.Equal(10, PlayerPrefsX.GetIntArray("challenge_level_" + n + "_" + part).Length);
		foreach (var part in new[] { "score", "over", "wicket", "oppscore" })
			Assert.Equal(7, PlayerPrefsX.GetIntArray("PremeirKnockout_" + part).Length);
		var upper = PlayerPrefsX.GetIntArray("Tournament_upperlimit");
		var lower = PlayerPrefsX.GetIntArray("Tournament_lowerlimit");
		Assert.Equal(9, upper.Length);
		// The lower limit must be strictly below the upper limit at the same index, for each of
		// the nine slots.
		Assert.All(Enumerable.Range(0, 9), i => Assert.True(lower[i] < upper[i]));
		Assert.Equal(new[] { 20, 50, 100, 250, 500 }, PlayerPrefsX.GetIntArray("Store_values"));
	}

	static void AssertDescriptionsSaved()
	{
		for (int n = 1; n <= 5; n++)
			Assert.Equal(10, PlayerPrefsX.GetStringArray("level_" + n + "_description").Length);
		Assert.Contains("10 fours", PlayerPrefsX.GetStringArray("level_1_description")[4]);
	}

	[Fact]
	public void TheIntroSavesEveryArrayFromTheServerAndTheBrowserItsDescriptions()
	{
		// The server stops when the using block ends, so the assertions below read what was saved
		// rather than a live response.
		using (new ServerStandIn())
		{
			ToMenu();
			Run("tap MenuScreenScript modeSelectionVisibility ImpresSelector", "wait 1");
		}
		Assert.True(Logged("dynamic_values/pct20/dynamic_values.json ok"));
		Assert.True(Logged("dynamic_values/pct20/challenges_description.json ok"));
		AssertArraysSaved();
		AssertDescriptionsSaved();
	}

	[Fact]
	public void WithNoServerTheBundledFilesFillTheSameArrays()
	{
		ToMenu();
		Run("tap MenuScreenScript modeSelectionVisibility ImpresSelector", "wait 1");
		Assert.True(Logged("dynamic_values.json error"));
		AssertArraysSaved();
		AssertDescriptionsSaved();
	}
}
