/*
 * Drives the intro scene through three paths. A first launch writes the default unlocks and power
 * shots, and a relaunch keeps what was saved, including the sound toggle. The ad frequencies come
 * from the server while ServerStandIn runs, and keep their defaults when nothing answers. Each
 * test starts from the cleared prefs and restored statics that GameTest sets up.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class IntroTests : GameTest
{
	[Fact]
	public void FirstLaunchWritesTheStartStateAndStartGameOpensTheMenu()
	{
		Launch();
		Run("wait 1");
		Assert.Equal(1, PlayerPrefs.GetInt("First Time Play"));
		// Only the first tournament starts unlocked (1); the other three read -1.
		Assert.Equal(new[] { 1, -1, -1, -1 }, new[] { 1, 2, 3, 4 }.Select(n => PlayerPrefs.GetInt("Tournament" + n + " Unlocked")));
		Assert.Equal(25, StoreHelper.totalPowerShots);

		Run("key Escape");
		Assert.True(Active("exitPopup"));
		// A second Escape closes the popup, so Escape toggles it.
		Run("key Escape");
		Assert.False(Active("exitPopup"));
		Run("key Escape", "tap IntroScript ExitNo");
		Assert.False(Active("exitPopup"));

		Run("tap IntroScript StartGame", "wait 1");
		Assert.Equal("MenuScene", Engine.CurrentScene);
		Assert.True(Active("GameManager"));
	}

	[Fact]
	public void ASecondLaunchKeepsWhatThePlayerHas()
	{
		Launch();
		Run("wait 1");
		StoreHelper.totalPowerShots = 7;
		PlayerPrefs.SetInt("Tournament4 Unlocked", 2);
		Run("tap IntroScript Sound_Play_Stop");
		// totalPowerShots is set through the static, yet it is still 7 after ResetStatics, so the
		// value must be read back from saved data.
		Relaunch();
		Run("wait 1");
		Assert.Equal(7, StoreHelper.totalPowerShots);
		Assert.Equal(2, PlayerPrefs.GetInt("Tournament4 Unlocked"));
		Assert.False(GameConstants.soundsEnabled);
		Assert.False(Get<SoundManager>("GameManager").audioSource.isPlaying);
		Assert.Same(Get<IntroScript>("IntroScript").sound_off, Get<IntroScript>("IntroScript").Sound_btn.image.sprite);
		Run("tap IntroScript ExitYes");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void TheIntroSavesTheServersAdFrequencies()
	{
		using (new ServerStandIn())
		{
			Launch();
			Run("wait 1");
		}
		Assert.Equal(3, GameConstants.InterstitFreq);
		Assert.Equal(2, GameConstants.InterstitFreq_Tour);
		Assert.Equal(2, GameConstants.InterstitFreq_superover);
		Assert.True(GameConstants.prizesActive);
	}

	[Fact]
	public void WithNoServerTheFrequenciesKeepTheirDefaultsAndTheGameGoesOn()
	{
		ToMenu();
		Assert.True(Logged("games/init?game_id=YOUR_GAME_ID error"));
		Assert.Equal(0, GameConstants.InterstitFreq);
		Assert.Equal(1, GameConstants.InterstitFreq_Tour);
		Assert.False(GameConstants.prizesActive);
		Assert.Equal("MenuScene", Engine.CurrentScene);
	}
}
