/*
 * Plays the Premier Knockout (Tournament4) through its seven matches. NewKnockout picks a team and
 * lands on the knockout screen. PlaySlot opens a slot, starts its match and, on each frame, either
 * plays a perfect shot when the batsman is ready or advances one engine frame, until the scene
 * leaves InGameScene. The tests then read the slot labels, the knock_N prefs and the current-match
 * static to check unlocking, resetting after a loss and resuming after a relaunch.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class KnockoutTests : GameTest
{
	void NewKnockout(int team)
	{
		ToMenu();
		Run("tap MenuScreenScript modeSelectionVisibility Tournament", "tap MenuScreenScript tournamentSelected Tournament4",
			"tap TournamentScript newGame", "tap MenuScreenScript modeSelectionVisibility TeamSelection");
		Assert.True(Active("leagueTeamSelectionScreen"));
		Run("tap TournamentScript playerTeam " + team, "tap TournamentScript continueClicked", "tap TournamentScript continueClicked", "wait 0.1");
		Assert.True(Active("knockoutScreen"));
	}

	/// <summary>
	/// The seven slots list the opponents only; the chosen team does not appear among them.
	/// </summary>
	static string[] Slots => Get<Knockout_setup>("Knockout_setup").Team_names.Select(t => t.text).ToArray();
	static string[] Buttons => Get<Knockout_setup>("Knockout_setup").button_texts.Select(t => t.text).ToArray();

	/// <summary>Opens slot N's description and plays its match, a six off every ball (openingOvers' runs in the first two overs), until the match ends.</summary>
	void PlaySlot(int slot, bool hit = true, string openingOvers = "Six", Action eachFrame = null)
	{
		Run("tap Knockout_setup button_open_description_" + slot, "wait 0.5", "tap Knockout_setup Main_play_knockout", "wait 0.1");
		Assert.Equal("InGameScene", Engine.CurrentScene);
		// The cap of 30000 iterations stops a match that never ends from hanging the test.
		for (int i = 0; i < 30000 && Engine.CurrentScene == "InGameScene"; i++)
		{
			eachFrame?.Invoke();
			if (hit && MatchScript.isBatsmanReady)
				Run("tap Bowler BowlerTimingEvent perfect", "tap MatchScript HitStraightShot", "touch Ball " + (BowlerScript.currentOver < 2 ? openingOvers : "Six"));
			else Engine.Frame();
		}
		Run("wait 0.1");
	}

	[Fact]
	public void TheKnockoutFromTeamChoiceToTheTitle()
	{
		NewKnockout(2);
		Assert.Equal("Chennai Strikers", PlayerPrefs.GetString("PlayerTeam"));
		Assert.Equal(2, PlayerPrefs.GetInt("ourteam"));
		Assert.Equal(2, GameConstants.MyTeamID);
		Assert.Equal(new[] { "Bangalore Blasters", "Delhi Fighters", "Kolkata Wildcats", "Mumbai Champions", "Rajasthan Warriors", "Punjab Lions", "Hyderabad Heroes" }, Slots);
		Assert.Equal(new[] { "Info", "Locked", "Locked", "Locked", "Locked", "Locked", "Locked" }, Buttons);
		Run("tap Knockout_setup button_open_description_1");
		// A locked slot leaves the description at zero scale.
		Assert.Equal(Vector3.zero.x, Get<Knockout_setup>("Knockout_setup").DescriptionScreen.localScale.x);
		Run("tap Knockout_setup button_open_description_0");
		Assert.Equal(Knockout_challenges._inst.Match_conditions[0], Get<UnityEngine.UI.Text>("KnockoutOpponentText").text);
		// Slot 0 opens the description and fills the opponent text from the first match condition.
		Assert.True(Get<Knockout_setup>("Knockout_setup").DescriptionScreen.localScale.x > 8);

		for (int slot = 0; slot < 7; slot++)
		{
			// Match 4 (rate above 9 over five overs) goes on through two overs of dot balls.
			PlaySlot(slot, openingOvers: slot == 3 ? "Zero" : "Six");
			Assert.True(Active("winScreen"), "match " + slot);
			Run("tap TournamentScript nextOpponent", "wait 0.1");
			if (slot < 6)
			{
				// Winning slot N sets knock_(N+1) to 1 and turns the next button to Info. For
				// example, winning slot 0 sets knock_1 and Buttons[1].
				Assert.Equal(1, PlayerPrefs.GetInt("knock_" + (slot + 1)));
				Assert.Equal("Info", Buttons[slot + 1]);
				Assert.Equal(slot + 1, Knockout_challenges._Current_PremierMatch);
			}
		}
		// The seventh win sets the winner flag, keeps Tournament4 at 2, opens Tournament3 and
		// clears the in-progress marker.
		Assert.True(AchievementsScript.isPremierKnockoutWinner);
		Assert.Equal(2, PlayerPrefs.GetInt("Tournament4 Unlocked"));
		Assert.Equal(1, PlayerPrefs.GetInt("Tournament3 Unlocked"));
		Assert.Equal("None", PlayerPrefs.GetString("Tournament in Progress"));
		Assert.True(Get<TrophyScript>("TrophyScript").trophies[7].activeSelf);
	}

	[Fact]
	public void ALossSendsTheKnockoutBackToItsFirstMatchAndResumesAfterARestart()
	{
		NewKnockout(0);
		PlaySlot(0);
		Run("tap TournamentScript nextOpponent", "wait 0.1");
		Assert.Equal("Info", Buttons[1]);

		Relaunch();
		// continueClicked on the menu resumes the saved knockout at match 1 with the same team.
		Run("wait 1", "tap IntroScript StartGame", "wait 1", "tap MenuScreenScript continueClicked", "wait 0.1");
		Assert.True(Active("knockoutScreen"));
		Assert.Equal("Info", Buttons[1]);
		Assert.Equal(1, Knockout_challenges._Current_PremierMatch);
		Assert.Equal(0, Get<TournamentScript>("TournamentScript").playerNo);

		// Match 2's yorkers: a swing bowler's wide stays a wide ball, not a yorker.
		int wides = 0;
		// With hit false the player never bats, so match 2 is lost. eachFrame forces the swing
		// bowler and counts the wides.
		PlaySlot(1, hit: false, eachFrame: () =>
		{
			if (Obj("Bowler").GetComponent<BowlerScript>().bowlerType != "Swing")
			{
				Run("tap Bowler Swinger");
				Assert.Equal("Swing", PlayerPrefs.GetString("BowlerType"));
			}
			if (MatchManager.isWideBall) wides++;
			Assert.False(MatchManager.isWideBall && BowlerScript.GetBallNumber() == 1);
		});
		Assert.True(wides > 0);
		Assert.True(Active("loseScreen"));
		Assert.True(Active("premierLoseText"));
		Assert.Equal(0, PlayerPrefs.GetInt("knock_1"));
		Run("tap TournamentScript nextOpponent", "wait 0.1");
		// Continuing after the loss locks slot 1 again and moves the current match back to 0.
		Assert.Equal("Locked", Buttons[1]);
		Assert.Equal(0, Knockout_challenges._Current_PremierMatch);
		Run("tap MenuScreenScript LoadMatchScreen", "tap MatchScript Lose", "wait 0.1");
		Assert.False(Active("premierLoseText"));
	}
}
