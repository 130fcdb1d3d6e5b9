/*
 * Drives challenge mode end to end through GameTest's Run commands and Engine's frame loop, then
 * checks the current scene, on-screen labels, saved win arrays and the sign-in service's report
 * list. Every test calls ToBrowser to reach the challenge browser, and the tests that play a match
 * do it through Play, which steps frames until InGameScene is left. Several tests first seed
 * PlayerPrefs, PlayerPrefsX arrays or static fields, so the browser or result screen starts from a
 * prepared win history.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ChallengeTests : GameTest
{
	static string Label(string name) => Get<UnityEngine.UI.Text>(name).text;

	/// <summary>
	/// Reaches the challenge browser from the menu with TutorialSeen already set to 1, and fails at
	/// once if the browser screen is not active.
	/// </summary>
	void ToBrowser()
	{
		ToMenu();
		GameConstants.TutorialSeen = 1;
		Run("tap MenuScreenScript modeSelectionVisibility ImpresSelector", "wait 0.5");
		Assert.True(Active("challengeScreen"));
	}

	/// <summary>Plays the challenge until the menu opens again: a six off each ball, or every ball on the stumps.</summary>
	void Play(string touch)
	{
		// The cap of 40000 frames is about 667 seconds of game time at 1/60 s per frame. The loop
		// normally ends well before that, as soon as the scene stops being InGameScene.
		for (int i = 0; i < 40000 && Engine.CurrentScene == "InGameScene"; i++)
		{
			// When the batsman is ready, each ball gets a perfect bowler timing, a straight shot
			// and the given touch. Otherwise a single frame passes, so the loop never blocks
			// waiting for the next ball.
			if (MatchScript.isBatsmanReady)
				Run("tap Bowler BowlerTimingEvent perfect", "tap MatchScript HitStraightShot", "touch " + touch);
			else Engine.Frame();
		}
		Run("wait 0.5");
		// Fails if the loop ran out its 40000 frames without the game returning to the menu.
		Assert.Equal("MenuScene", Engine.CurrentScene);
	}

	[Fact]
	public void AChallengeWonIsSavedShownAndTheNextOneOffered()
	{
		ToBrowser();
		Run("tap Challange_level_1 Challenge_1");
		Assert.True(Active("Challenge_screen"));
		Assert.Equal("CHALLENGE 1", Label("Challenge_screen_number_heading_text"));
		Assert.Contains("Reach 33 runs", Label("Challenge_screen_description"));
		Run("tap TransitionEffect StartChallenge", "wait 0.1");
		Assert.True(GameConstants.isChallengeMode);
		Assert.Equal("33", Label("opponentScoreText"));
		Play("Ball Six");

		// Challenge 1 is stored at index 0 of the level's win array.
		Assert.Equal(1, PlayerPrefsX.GetIntArray("level_1_challenge_win")[0]);
		Assert.Equal(1, CareerScript.WinStreak);
		Assert.Single(Prime31.EtceteraAndroid.notifications);
		Assert.True(Active("new_challenge_win_lose_screen"));
		Assert.Equal("CHALLENGE WON", Label("Win_lose_text"));
		Assert.Equal("INDIA", Label("MyCountry"));
		// After the win, the first patch of challenge 1 shows the orange sprite.
		Assert.Same(Get<TransitionEffect>("TransitionEffect").orange_patch, Get<TransitionEffect>("TransitionEffect").Challenge_1_patches[0].sprite);

		Run("tap Challenge_win_lose_screen _next");
		Assert.Equal(2, TransitionEffect.current_challenge_numb);
		Assert.Equal("CHALLENGE 2", Label("Challenge_screen_number_heading_text"));
		Assert.False(Active("new_challenge_win_lose_screen"));
	}

	[Fact]
	public void AChallengeLostIsShownAndRetried()
	{
		ToBrowser();
		Run("tap Challange_level_1 Challenge_2", "tap TransitionEffect StartChallenge", "wait 0.1");
		Play("Stumps Ball");
		Assert.Equal("CHALLENGE LOST", Label("Win_lose_text"));
		// FirstOrDefault gives 0 for an empty array, so this passes whether no win was saved or
		// the first slot holds 0.
		Assert.Equal(0, PlayerPrefsX.GetIntArray("level_1_challenge_win").FirstOrDefault());
		Assert.True(Logged("Level 1 - Challenge 2 - Match Lose [PowerShots Used, 0, All Out"));
		Run("tap Challenge_win_lose_screen _retry", "wait 0.1");
		Assert.Equal("InGameScene", Engine.CurrentScene);
		Assert.Equal(2, TransitionEffect.current_challenge_numb);
		Assert.Equal(1f, Time.timeScale);
		Run("tap MatchScript PauseGame", "tap MatchScript Challenge", "wait 0.1");
		Assert.True(Active("challengeScreen"));
		// Escape during the relaunched challenge opens the pause screen and stops time, which the
		// next two checks confirm.
		Run("tap Challange_level_1 Challenge_1", "tap TransitionEffect StartChallenge", "wait 0.1", "key Escape");
		Assert.True(Active("pauseScreenNetPractice"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void Level2OpensAtSevenWinsInLevel1()
	{
		// Six wins out of ten are one short of the seven that open level 2.
		PlayerPrefsX.SetIntArray("level_1_challenge_win", new[] { 1, 1, 1, 1, 1, 1, 0, 0, 0, 0 });
		ToBrowser();
		var browser = Get<TransitionEffect>("TransitionEffect");
		Assert.True(browser.locked_levels[0].activeSelf);
		Run("tap TransitionEffect unlock_level_2");
		Assert.Equal("Complete 7 Challenges in Level 1 to Unlock Level 2", browser.Unlock_message.text);
		Assert.True(Active("level_unlock_screen"));
		Run("tap TransitionEffect Next_btn");
		Assert.Equal("LEVEL 2", browser.level_text.text);

		PlayerPrefsX.SetIntArray("level_1_challenge_win", new[] { 1, 1, 1, 1, 1, 1, 1, 0, 0, 0 });
		Run("tap MenuScreenScript modeSelectionVisibility ImpresSelector");
		Assert.False(browser.locked_levels[0].activeSelf);
		Assert.True(browser.locked_levels[1].activeSelf);
	}

	[Fact]
	public void NextAtChallenge10GoesBackToTheBrowserOrToAnUnwonChallenge()
	{
		ToBrowser();
		TransitionEffect.current_level_numb = 1;
		TransitionEffect.current_challenge_numb = 10;
		// Challenges 1, 2, 3 and 6 are unwon here, and Next from challenge 10 lands on 6.
		New_Challenge_manager.level_1_challenge_win = new[] { 0, 0, 0, 1, 1, 0, 1, 1, 1, 1 };
		Run("tap Challenge_win_lose_screen _next");
		Assert.Equal(6, TransitionEffect.current_challenge_numb);
		Assert.Equal("CHALLENGE 6", Label("Challenge_screen_number_heading_text"));

		// Reloading the menu resets the screens before the second case.
		Run("load MenuScene", "tap MenuScreenScript modeSelectionVisibility ImpresSelector");
		TransitionEffect.current_challenge_numb = 10;
		// Only challenges 8, 9 and 10 are unwon, and Next keeps challenge 10 and shows the browser
		// instead of a challenge screen.
		New_Challenge_manager.level_1_challenge_win = new[] { 1, 1, 1, 1, 1, 1, 1, 0, 0, 0 };
		Run("tap Challenge_win_lose_screen _next");
		Assert.Equal(10, TransitionEffect.current_challenge_numb);
		Assert.True(Active("challengeScreen"));
		Assert.False(Active("Challenge_screen"));

		// A later Next on the same screen launches again.
		New_Challenge_manager.level_1_challenge_win = new[] { 0, 0, 0, 1, 1, 0, 1, 1, 1, 1 };
		Run("tap Challenge_win_lose_screen _next");
		Assert.Equal("CHALLENGE 6", Label("Challenge_screen_number_heading_text"));
	}

	[Fact]
	public void TheResultScreensSoundButtonTogglesAllFourButtonsAndTheSound()
	{
		ToBrowser();
		var screen = Get<Challenge_win_lose_screen>("Challenge_win_lose_screen");
		// A single tap turns sound off, so all four buttons are expected to show sound_off.
		Run("tap Challenge_win_lose_screen _Sound");
		Assert.False(GameConstants.soundsEnabled);
		Assert.Equal(0, GameConstants.soundStatus);
		Assert.All(new[] { screen.Sound_btn, screen.soundbutton_win_screen, screen.soundbutton_lose_screen, screen.soundbutton_netpractice },
			b => Assert.Same(screen.sound_off, b.image.sprite));
		Run("tap Challenge_win_lose_screen _Sound");
		Assert.True(GameConstants.soundsEnabled);
		Assert.Same(screen.sound_on, screen.Sound_btn.image.sprite);
	}

	[Fact]
	public void TheTenthWinOfALevelEarnsItsAchievementAndItsResultIsShownOnce()
	{
		PlayerPrefs.SetInt("First Time Play", 1);
		// Only challenge 2 of level 5 is unwon, so winning it completes the level's ten, and slot
		// 4 of AchievedAchievements belongs to level 5.
		PlayerPrefsX.SetIntArray("level_5_challenge_win", new[] { 1, 0, 1, 1, 1, 1, 1, 1, 1, 1 });
		ToBrowser();
		Run("tap Challange_level_5 Challenge_2", "tap TransitionEffect StartChallenge", "wait 0.1");
		Play("Ball Six");
		Assert.Equal("CHALLENGE WON", Label("Win_lose_text"));
		Assert.True(AchievementsScript.isLegendary);
		Assert.True(New_Challenge_manager.AchievedAchievements[4]);
		Assert.Contains("progress ACHIEVEMENT_ID_LEGENDARY 100", Social.reports);

		// Leaving after the result should lead to mode selection and not bring the result screen
		// back.
		Run("key Escape", "tap TransitionEffect BackToMenuSeletion", "wait 0.5");
		Assert.True(Active("modeSelectionScreen"));
	}

	[Fact]
	public void AllFiveLevelsWonReportTheChampionOfChallengesOnce()
	{
		AchievementsScript.isChampionofChampions = true;
		// Ten wins in each of the five levels, 50 in all, are saved before the browser opens.
		for (int n = 1; n <= 5; n++) PlayerPrefsX.SetIntArray("level_" + n + "_challenge_win", Enumerable.Repeat(1, 10).ToArray());
		ToBrowser();
		Assert.True(AchievementsScript.isChampionOfChallenges);
		Assert.Contains("progress ACHIEVEMENT_ID_CHAMPION_OF_CHALLENGES 100", Social.reports);
		Run("tap MenuScreenScript modeSelectionVisibility ImpresSelector");
		// Reopening the browser must not send the champion report a second time.
		Assert.Single(Social.reports, r => r.Contains("CHAMPION_OF_CHALLENGES"));
	}
}
