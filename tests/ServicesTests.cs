/*
 * Drives launch, sign-in, ads, music and the tutorial with scripted taps, keys and waits, then
 * checks which objects are active, static flags and log lines. Tests that need the prize server
 * run their steps inside a using block. The interstitial test leaves that block once it reaches
 * the menu, so its matches run after the block has ended.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ServicesTests : GameTest
{
	[Fact]
	public void TheSignInIsRefusedShowsItsStateAndTheServersPrizePopupShows()
	{
		using (new ServerStandIn())
		{
			Launch();
			Run("wait 1");
			// One second after launch, the prize popup is up and an automatic sign-in has been
			// tried but not kept.
			Assert.True(GameConstants.prizesActive);
			Assert.True(Active("popup"));
			Assert.True(PrizesSignIn.bYoyoImagehasLoaded);
			Assert.True(Logged("Social.Authenticate"));
			Assert.False(GameConstants.autoSignIn);
			// Social.answer is not set here, so the tap leaves the user signed out, with the
			// sign-in sprite and the continue prompt showing.
			Run("tap PrizesSignIn GPlusSignin", "wait 0.1");
			Assert.False(Social.localUser.authenticated);
			Assert.True(Active("gSigninSprite"));
			Assert.False(Active("gSignOutSprite"));
			Assert.True(Active("tapContinue"));
			// Reachability is shared static state, so it is set back right after the offline tap.
			Application.internetReachability = NetworkReachability.NotReachable;
			Run("tap PrizesSignIn GPlusSignin");
			Assert.True(Active("NoNetPopUp"));
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			Run("tap PrizesSignIn Close");
			Assert.True(GameConstants.userClosed);
			Assert.False(Active("popup"));

			Run("tap IntroScript StartGame", "wait 1");
			Assert.True(Active("yoyoMain"));
			Assert.Contains("Yoyo_BallBounce_Prizes", Get<PrizesYoyo>("PrizesYoyo").yoyoMain.animation.played);
		}
	}

	[Fact]
	public void ASignInThatSucceedsKeepsThePlayerAndSendsItOnce()
	{
		using (new ServerStandIn())
		{
			Launch();
			Run("wait 1");
			Social.answer = true;
			Run("tap PrizesSignIn GPlusSignin", "wait 0.1");
			Assert.Equal("player-1", GameConstants.MyPlayerID);
			Assert.Equal("Player One", GameConstants.myName);
			Assert.True(GameConstants.autoSignIn);
			Assert.True(GameConstants.EmailDataSent);
			Assert.False(Active("popup"));
			// A second sign-in and a manual send must not post the player again: the log holds
			// exactly one successful request, with the space in the name sent as %20.
			Run("tap PrizesSignIn GPlusSignin", "tap SendEmailData SendMyData", "wait 0.1");
			Assert.Single(Debug.lines.Where(l => l.Contains("games/player?game_id=YOUR_GAME_ID&player_id=player-1&name=Player%20One ok")));
		}
	}

	[Fact]
	public void AnInterstitialShowsAtTheServersFrequency()
	{
		using (new ServerStandIn())
		{
			ToMenu();
		}
		Assert.True(MoPubAndroid.bannerShown);
		Assert.Contains(GameConstants.MOPUB_ANDROID_PHONE_EXIT_ID, MoPubAndroid.requests);
		// No interstitial shows while either of the two matches is running; exactly one appears
		// after the second forfeit, and the tournament counter is back at 0.
		for (int i = 0; i < 2; i++)
		{
			TournamentMatch();
			Assert.Empty(MoPub.interstitialsShown);
			Run("tap MatchScript ForfeitMatch", "wait 0.1");
		}
		Assert.Single(MoPub.interstitialsShown);
		Assert.Equal(0, AdMaker.interstitialCounter_tournament);
		Assert.Contains(GameConstants.PhoneInterstitialID, MoPubAndroid.requests);
	}

	[Fact]
	public void TheMainScorePlaysInTheMenuTheCrowdInAMatchAndTheToggleStopsThem()
	{
		Launch();
		var audio = Get<SoundManager>("GameManager").audioSource;
		Assert.True(audio.isPlaying);
		Assert.Equal("mainScore", SoundManager.ClipName());
		// The toggle stops and then restarts the same audio source.
		Run("tap IntroScript Sound_Play_Stop");
		Assert.False(audio.isPlaying);
		Run("tap IntroScript Sound_Play_Stop");
		Assert.True(audio.isPlaying);
		Run("tap IntroScript StartGame", "wait 1");
		TournamentMatch();
		Assert.Equal("crowd", SoundManager.ClipName());
		// The match sets that source's clip to crowd, and a forfeit brings mainScore back.
		Assert.Same(Get<SoundManager>("GameManager").crowd, audio.clip);
		Run("tap MatchScript ForfeitMatch", "wait 0.1");
		Assert.Equal("mainScore", SoundManager.ClipName());
	}

	[Fact]
	public void TheTutorialShowsBeforeTheFirstMatchOnlyAndTheSplashOnce()
	{
		Launch();
		Assert.True(Get<IntroScript>("IntroScript").splashScreen.enabled);
		// After 2.1 seconds the splash is off and flagged as shown, so reloading IntroScene at the
		// end does not bring it back.
		Run("wait 2.1");
		Assert.False(Get<IntroScript>("IntroScript").splashScreen.enabled);
		Assert.True(SplashScreen.splashShown);
		Run("tap IntroScript StartGame", "wait 1");
		TournamentMatch();
		// Resetting TutorialSeen sends the next match load through TutorialScene, where the banner
		// is hidden.
		GameConstants.TutorialSeen = 0;
		Run("tap MatchScript ForfeitMatch", "wait 0.1", "tap MenuScreenScript LoadMatchScreen", "wait 0.1");
		Assert.Equal("TutorialScene", Engine.CurrentScene);
		Assert.False(MoPubAndroid.bannerShown);
		Assert.False(Active("Slide02"));
		Run("tap Tutorial ShowSlide02");
		Assert.True(Active("Slide02"));
		Run("tap Tutorial EndTutorial", "wait 0.1");
		// Ending the tutorial marks it as seen and continues into the match, so the next load goes
		// straight to InGameScene.
		Assert.Equal(1, GameConstants.TutorialSeen);
		Assert.Equal("InGameScene", Engine.CurrentScene);
		Run("tap MatchScript ForfeitMatch", "wait 0.1", "tap MenuScreenScript LoadMatchScreen", "wait 0.1");
		Assert.Equal("InGameScene", Engine.CurrentScene);
		Run("load IntroScene");
		Assert.False(Get<IntroScript>("IntroScript").splashScreen.enabled);
	}
}
