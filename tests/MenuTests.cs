/*
 * Exercises the menu screens and purchases through the host's tap and type commands. Each test
 * starts from ToMenu on a fresh player, sets coins or prefs directly, taps the menu scripts, and
 * checks which screens are visible, the coin total and the saved prefs. The unlock test also
 * relaunches to show that a purchase outlives the statics reset. The last test seeds an
 * in-progress Tri Series in prefs and walks through continue, new game and reset.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void AModesScreenOpensFromTheMainMenuAndReturns()
	{
		ToMenu();
		Assert.True(Active("profileScreen"));
		// loadMenuScreen from the profile screen opens mode selection, and from a mode screen it
		// returns there.
		Run("tap MenuScreenScript loadMenuScreen", "tap MenuScreenScript modeSelectionVisibility Trophies");
		Assert.True(Active("trophiesScreen"));
		Assert.False(Active("modeSelectionScreen"));
		Run("tap MenuScreenScript loadMenuScreen");
		Assert.True(Active("modeSelectionScreen"));
		Assert.False(Active("trophiesScreen"));
		Assert.Equal(ScreensEnum.ModeSelectionScreen, GameConstants.currentScreen);
	}

	[Fact]
	public void EnteringAModeClearsTheOtherModesFlags()
	{
		ToMenu();
		GameConstants.isNetPractice = true;
		GameConstants.isChallengeMode = true;
		Run("tap MenuScreenScript modeSelectionVisibility Tournament");
		// Tournament clears both flags; SuperScorer clears the challenge flag as well.
		Assert.False(GameConstants.isNetPractice || GameConstants.isChallengeMode);
		GameConstants.isChallengeMode = true;
		Run("tap MenuScreenScript modeSelectionVisibility SuperScorer");
		Assert.False(GameConstants.isChallengeMode);
	}

	[Fact]
	public void TheProfileIsSavedAndTheCareerScreenShowsTheCounters()
	{
		ToMenu();
		CareerScript.profileMatchesPlayed = 3;
		CareerScript.profileSixesHit = 12;
		// battingStyleFunc false saves Left, and the team saved is India when none was chosen.
		Run("type inputText Asha Rao", "tap MenuScreenScript battingStyleFunc false", "tap MenuScreenScript savePlayerProfile");
		Assert.Equal("Asha Rao", PlayerPrefs.GetString("Player Profile Name"));
		Assert.Equal("India", PlayerPrefs.GetString("PlayerTeam"));
		Assert.Equal("Left", PlayerPrefs.GetString("Player Batting Style"));
		Assert.True(Active("careerScreen"));
		Assert.Equal("3", Get<UnityEngine.UI.Text>("matchesPlayedText").text);
		Assert.Equal("12", Get<UnityEngine.UI.Text>("sixesHitText").text);
		Assert.Equal("Asha Rao", Get<UnityEngine.UI.Text>("playerNameText").text);
		Assert.Equal("Left", Get<UnityEngine.UI.Text>("battingStyleText").text);

		Run("tap MenuScreenScript modeSelectionVisibility Profile");
		// An empty name hides the continue button, and any text shows it again.
		Run("type inputText");
		Assert.False(Active("profileContinueBtn"));
		Run("type inputText Sam Lee");
		Assert.Equal("Sam Lee", Get<UnityEngine.UI.InputField>("inputText").text);
		Assert.True(Active("profileContinueBtn"));
	}

	[Fact]
	public void ATournamentIsBoughtOnceAndStaysOpenWhenTheMenuOpensAgain()
	{
		ToMenu();
		StoreHelper.totalUserCoins = 5000;
		Run("tap MenuScreenScript modeSelectionVisibility Tournament", "tap TournamentUnlockScript showPopUp 2");
		Assert.True(Active("unlockPopup"));
		Run("tap TournamentUnlockScript yesBtnHandler", "wait 0.1");
		// Unlocking tournament 2 costs 4000 coins: 5000 leaves 1000.
		Assert.Equal(1000, StoreHelper.totalUserCoins);
		Assert.Equal(1, PlayerPrefs.GetInt("Tournament2 Unlocked"));
		Assert.False(Active("unlockPopup"));
		Run("tap MenuScreenScript loadMenuScreen");
		Assert.Equal("1000", Get<UnityEngine.UI.Text>("CoinLabel").text);

		// After a relaunch, tournament 2 stays unlocked from prefs and tournament 3 stays locked.
		Relaunch();
		Run("wait 1", "tap IntroScript StartGame", "wait 1", "tap MenuScreenScript modeSelectionVisibility Tournament");
		var unlock = Get<TournamentUnlockScript>("TournamentUnlockScript");
		Assert.False(unlock.tournament2_Locked.activeSelf);
		Assert.True(unlock.tournament2_Btn.interactable);
		Assert.True(unlock.tournament3_Locked.activeSelf);
		Assert.Equal(1000, StoreHelper.totalUserCoins);
	}

	[Fact]
	public void TooFewCoinsOpenTheShopsCoinTabAndAWinOnlyTournamentSaysSo()
	{
		ToMenu();
		StoreHelper.totalUserCoins = 100;
		Run("tap MenuScreenScript modeSelectionVisibility Tournament", "tap TournamentUnlockScript showPopUp 3");
		// Tournament 3 cannot be bought; its popup points to the knockout and shows the OK button.
		Assert.Equal("Unlock by Winning Premier Knockout", Get<TournamentUnlockScript>("TournamentUnlockScript").displayText.text);
		Assert.True(Active("OkBtn"));
		// With 100 coins, yes opens the coin tab of the shop and changes neither the coins nor the
		// unlock pref.
		Run("tap TournamentUnlockScript yesBtnHandler", "wait 0.1");
		Assert.True(Active("ShopScene"));
		Assert.True(Active("coinScreen"));
		Assert.Equal(100, StoreHelper.totalUserCoins);
		Assert.Equal(-1, PlayerPrefs.GetInt("Tournament3 Unlocked"));
	}

	[Fact]
	public void TheBookieTakes1000CoinsOnce()
	{
		ToMenu();
		StoreHelper.totalUserCoins = 2500;
		// The second tap takes nothing, so 2500 drops to 1500 only once.
		Run("tap MenuScreenScript activateBookie", "tap MenuScreenScript activateBookie");
		Assert.Equal(1500, StoreHelper.totalUserCoins);
	}

	[Fact]
	public void TheMenusBookiePopupTakes500CoinsOrOpensTheCoinShop()
	{
		ToMenu();
		StoreHelper.totalUserCoins = 800;
		Run("tap TrainerPopUpScript showPopUp BookieMain");
		Assert.Equal("Are you sure you want to activate Bookie?", Get<UnityEngine.UI.Text>("displayText").text);
		Run("tap TrainerPopUpScript YesBtnHandler");
		// Yes takes 500 coins: 800 becomes 300.
		Assert.Equal(300, StoreHelper.totalUserCoins);
		Assert.True(GameConstants.isBookieOn);
		GameConstants.isBookieOn = false;
		// With 300 coins and the bookie cleared, the popup goes straight to the coin screen.
		Run("tap TrainerPopUpScript showPopUp BookieMain", "wait 0.1");
		Assert.True(Active("coinScreen"));
	}

	[Fact]
	public void ATournamentInProgressIsContinuedOrDiscarded()
	{
		ToMenu();
		PlayerPrefs.SetString("Tournament in Progress", "Tournament1");
		PlayerPrefs.SetString("PlayerTeam", "India");
		PlayerPrefsX.SetStringArray("Current Tournament Teams", new[] { "Ireland", "Scotland" });
		PlayerPrefs.SetString("NextOpponent", "Scotland");
		// continueClicked reads the seeded round, losses and opponent back, showing Scotland, team
		// index 1, and marking the match a final.
		GameConstants.currentRound = 2;
		GameConstants.loseCount = 2;
		Run("tap MenuScreenScript modeSelectionVisibility Tournament", "tap MenuScreenScript tournamentSelected Tournament1",
			"tap MenuScreenScript checkIfNewOrContinueGame", "tap TournamentUnlockScript Curret_TournamentSelectd 1");
		Assert.Equal(1, Get<CurrentTournamentSelected>("TournamentUnlockScript").Current_tournamentSelectd);
		Assert.Equal("Tournament1", PlayerPrefs.GetString("SelectedTournament"));
		Assert.Equal("Tri-Series Tournament in progress. \nWould you like to discard it?", Get<MenuScreenScript>("MenuScreenScript").progressText.text);
		Run("tap MenuScreenScript continueClicked");
		Assert.True(Active("preMatchScreen"));
		Assert.Equal("Scotland", Get<UnityEngine.UI.Text>("OpponentName").text);
		Assert.Equal(1, TournamentScript.currentTeam);
		Assert.True(GameConstants.isFinal);

		PlayerPrefs.SetString("Tournament in Progress", "Tournament4");
		PlayerPrefs.SetInt("knock_3", 1);
		Run("tap MenuScreenScript tournamentSelected Tournament4", "tap MenuScreenScript newGameClicked", "wait 0.1");
		// New game discards earlier knockout progress (knock_3 goes back to 0), resets the losses
		// and the final flag, and marks Tournament4 in progress.
		Assert.Equal(0, PlayerPrefs.GetInt("knock_3"));
		Assert.Equal("Tournament4", PlayerPrefs.GetString("Tournament in Progress"));
		Assert.False(GameConstants.isFinal);
		Assert.Equal(0, GameConstants.loseCount);
		Assert.True(Active("leagueTeamSelectionScreen"));

		Run("tap MenuScreenScript resetTourney");
		// resetTourney sets the in-progress marker back to None.
		Assert.Equal("None", PlayerPrefs.GetString("Tournament in Progress"));
	}
}
