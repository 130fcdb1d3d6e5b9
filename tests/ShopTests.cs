/*
 * Exercises the shop from the menu: switching tabs, coin and power-shot purchases under paid,
 * unpaid, offline and unsupported billing, hiring trainers and the bookie, the free-coins timer
 * and the rewarded video. Every test enters through OpenShop, and the asserts expect a player
 * starting with 0 coins and 25 power shots. Offline steps restore reachability afterwards, and the
 * payment flags are cleared in a finally block.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
	/// <summary>
	/// Looks up a UI Text by object name; where the menu and the shop share a name, the video test
	/// searches the shop's own hierarchy instead.
	/// </summary>
	static string Label(string name) => Get<UnityEngine.UI.Text>(name).text;

	void OpenShop(string tab)
	{
		ToMenu();
		// The mode menu opens before loadShop, and the one-second wait comes before the shop scene
		// is checked.
		Run("tap MenuScreenScript loadMenuScreen", "tap MenuScreenScript loadShop " + tab, "wait 1");
		Assert.True(Active("ShopScene"));
	}

	[Fact]
	public void TheShopOpensAtATabSwitchesTabsAndClosesWithItsLabelsUpdated()
	{
		OpenShop("PowerShotsScreen");
		Assert.True(Active("powershotScreen"));
		Assert.False(Active("coinScreen"));
		Assert.Equal(new[] { "Rs. 3", "Rs. 5", "Rs. 10", "Rs. 20", "Rs. 30" }, PlayerPrefsX.GetStringArray("Item Prices"));
		Assert.Equal("Rs. 30", Get<StoreScript>("StoreScript").power_shot_price[4].text);
		Run("tap StoreScript showTrainerScreen");
		Assert.True(Active("trainerScreen"));
		Assert.False(Active("powershotScreen"));
		Run("tap StoreScript showCoinScreen");
		Assert.True(Active("coinScreen"));
		// Free coins take the balance from 0 to 100, and the menu labels show the new totals once
		// Escape closes the shop.
		Run("tap StoreScript FreeCoins");
		Assert.Equal(100, StoreHelper.totalUserCoins);
		Run("key Escape", "wait 0.1");
		Assert.False(Active("ShopScene"));
		Assert.True(Active("modeSelectionScreen"));
		Assert.Equal("100", Label("CoinLabel"));
		Assert.Equal("25", Label("PowerShotLabel"));

		Run("tap MenuScreenScript loadShop TrainerScreenBowling", "wait 0.1");
		Assert.True(Active("bowlingPanel"));
		Assert.False(Active("battingPanel"));
		Run("tap StoreScript DestroyShop", "wait 0.1");
		Assert.False(Active("ShopScene"));
	}

	[Fact]
	public void AnUnpaidPurchaseAddsNothingAndTellsTheShop()
	{
		OpenShop("CoinsScreen");
		Run("tap StoreScript buyCoins 10000", "wait 0.1");
		Assert.Equal(0, StoreHelper.totalUserCoins);
		Assert.True(Logged("purchaseFailedEvent"));
		Assert.True(Active("AdPopUp"));
		Assert.Equal("Purchase failed. Please try again later.", Get<StoreScript>("StoreScript").PopUpText.text);

		// A failed coin buy opens the shop's popup, but a cancelled power-shot buy only logs a
		// makeText message and leaves the count at 25.
		Run("tap StoreScript buyPowerShots 50", "wait 0.1");
		Assert.Equal(25, StoreHelper.totalPowerShots);
		Assert.True(Logged("makeText") && Logged("Payment cancelled"));

		Application.internetReachability = NetworkReachability.NotReachable;
		// Offline, each buy tap alerts once, so there are exactly two Not Connected lines.
		Run("tap StoreScript buyCoins 30000", "tap StoreScript buyPowerShots 20");
		Assert.Equal(2, Debug.lines.Count(l => l.Contains("Alert: Not Connected")));
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		GameConstants.isBillingSupported = false;
		Run("tap StoreScript buyCoins 30000");
		Assert.True(Logged("Alert: Action Required"));
		Assert.Equal(0, StoreHelper.totalUserCoins);
	}

	[Fact]
	public void APurchaseThatSucceedsCreditsCoinsAndPowerShots()
	{
		OpenShop("CoinsScreen");
		// Both billing paths must report payment; the flags are static, so finally clears them
		// even if an assert fails.
		Prime31.GoogleIAB.paidForTest = true;
		InAppBilling9Games.paidForTest = true;
		try
		{
			Run("tap StoreScript buyCoins 30000", "wait 0.1");
			Assert.Equal(30000, StoreHelper.totalUserCoins);
			Assert.True(Logged("consumePurchaseSucceededEvent"));
			Run("tap StoreScript buyPowerShots 100", "wait 0.1");
			// The count is exact: 25 + 100 = 125.
			Assert.Equal(125, StoreHelper.totalPowerShots);
			Run("tap StoreScript DestroyShop", "wait 0.1");
			Assert.Equal("30000", Label("CoinLabel"));
			Assert.Equal("125", Label("PowerShotLabel"));
		}
		finally
		{
			Prime31.GoogleIAB.paidForTest = false;
			InAppBilling9Games.paidForTest = false;
		}
	}

	[Fact]
	public void ATrainerIsHiredOnceAndTooFewCoinsOpenTheCoinTab()
	{
		OpenShop("TrainerScreenBatting");
		StoreHelper.totalUserCoins = 350;
		// Two Batting taps leave 50 of the 350 coins; Bowling is then unaffordable and opens the
		// coin tab instead.
		Run("tap StoreScript buyTrainers Batting", "tap StoreScript buyTrainers Batting");
		Assert.True(GameConstants.isBattingCoachOn);
		Assert.Equal(50, StoreHelper.totalUserCoins);
		Run("tap StoreScript buyTrainers Bowling");
		Assert.True(Active("coinScreen"));
		Assert.False(GameConstants.isBowlingCoachOn);

		StoreHelper.totalUserCoins = 1000;
		Run("tap TrainerPopUpScript showPopUp Bookie");
		Assert.Equal("Are you sure you want to activate Bookie?", Label("displayText"));
		// Confirming Bookie, reopening the popup and confirming again costs 500 of 1000 and
		// switches the text to the already-activated message.
		Run("tap TrainerPopUpScript YesBtnHandler", "tap TrainerPopUpScript showPopUp Bookie", "tap TrainerPopUpScript YesBtnHandler");
		Assert.Equal(500, StoreHelper.totalUserCoins);
		Assert.Equal("Bookie has been already activated for the next match", Label("displayText"));
		StoreHelper.totalUserCoins = 100;
		// With too few coins the popup is skipped and the coin tab opens.
		Run("tap TrainerPopUpScript showPopUp Bowling");
		Assert.False(Active("popUp"));
		Assert.True(Active("coinScreen"));
	}

	[Fact]
	public void TheFreeCoinsWaitEndsAfterFourHoursOrOnALaterDayMonthOrYear()
	{
		OpenShop("CoinsScreen");
		Run("tap StoreScript FreeCoins");
		Run("tap StoreScript CheckTime");
		Assert.True(Active("TimeKeeper"));
		Assert.False(Active("Btn_Free"));
		Assert.True(PlayerPrefsX.GetBool("VideoTimer"));
		// Setting the stored time back to minute 59 of the previous hour leaves under four hours
		// to wait; the label reads 03 unless the clock itself is at minute 59, when it reads 02.
		PlayerPrefs.SetInt("CurrentHour", DateTime.Now.Hour - 1);
		PlayerPrefs.SetInt("CurrentMinute", 59);
		Run("wait 0.1");
		Assert.Equal(DateTime.Now.Minute < 59 ? "03 : " : "02 : ", Label("hour"));
		var now = DateTime.Now;
		foreach (var (key, value) in new[] { ("CurrentHour", now.Hour - 4), ("CurrentDay", now.Day - 1), ("CurrentMonth", now.Month - 1), ("CurrentYear", now.Year - 1) })
		{
			// Each pass restarts the wait and then sets one key back: four hours on the hour, or
			// one day, month or year, is enough to show the button and clear VideoTimer; the key
			// doubles as the assert message.
			Run("tap StoreScript FreeCoins");
			PlayerPrefs.SetInt(key, value);
			Run("tap StoreScript CheckTime");
			Assert.True(Active("Btn_Free"), key);
			Assert.False(PlayerPrefsX.GetBool("VideoTimer"));
		}
	}

	[Fact]
	public void AWatchedVideoEarnsAPowerShot()
	{
		OpenShop("PowerShotsScreen");
		UnityAdsHelper._handleFinished();
		Run("wait 0.1");
		Assert.Equal(26, StoreHelper.totalPowerShots);
		// The menu also has a PowerShotLabel, so the label is chosen by its ShopScene root; a
		// finished video takes the count from 25 to 26.
		Assert.Equal("26", Engine.Objects.Single(o => o.name == "PowerShotLabel" && o.transform.root.gameObject.name == "ShopScene").GetComponent<UnityEngine.UI.Text>().text);
		Assert.True(Active("AdPopUp"));
		Assert.Equal("GREAT! You have earned a FREE Power Shot", Label("PopUpText"));
	}

	[Fact]
	public void TheRewardedVideoSaysNoneIsAvailableOrNotConnected()
	{
		OpenShop("CoinsScreen");
		// With no video ready, the store says none is available; offline, the win/lose video path
		// reports Not Connected.
		Run("tap StoreScript ShowAds_store");
		Assert.Equal("No videos available currently. Please try again later.", Get<StoreScript>("StoreScript").PopUpText.text);
		Application.internetReachability = NetworkReachability.NotReachable;
		Run("tap StoreScript ShowAds_lose_win");
		Assert.StartsWith("Not Connected.", Get<StoreScript>("StoreScript").PopUpText.text);
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
	}
}
