// The scenes, as the editor would save them: each object by the name that the code finds it by,
// with its scripts. Only what a blank field can't give is set here (an array's length, a panel
// that starts hidden, two fields that share one object); the engine fills the rest with blanks.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static void Register()
	{
		// Each name maps to a builder that the engine runs when that scene loads; these are the
		// names that Host's load command and MenuVisibilityScript's LoadLevel calls pass, such as
		// "TutorialScene" and "InGameScene".
		Engine.RegisterScene("IntroScene", Intro);
		Engine.RegisterScene("MenuScene", Menu);
		Engine.RegisterScene("InGameScene", InGame);
		Engine.RegisterScene("ShopScene", Shop);
		Engine.RegisterScene("TutorialScene", Tutorial);
		Engine.RegisterScene("MatchScene", Match);
		// "Blank" builds no objects at all.
		Engine.RegisterScene("Blank", () => { });
	}

	/// <summary>
	/// Sets the parent first, then attaches the scripts in the order given, and only then hides the
	/// object, so a hidden object still carries all its scripts; a null parent leaves the object at
	/// the root.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, bool active = true, params Type[] scripts)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		foreach (var t in scripts) go.AddComponent(t);
		if (!active) go.SetActive(false);
		return go;
	}

	/// <summary>
	/// The short form for a root object that starts active.
	/// </summary>
	static GameObject Obj(string name, params Type[] scripts) => Obj(name, null, true, scripts);

	/// <summary>
	/// Makes an object under parent that holds a Text, plus T when T is not Text itself, and
	/// returns the T. Label&lt;CoinScript&gt; gives Text and CoinScript on one object, which
	/// CoinScript needs because it writes through GetComponent&lt;Text&gt;. Label&lt;Text&gt; adds
	/// Text only once and returns it.
	/// </summary>
	static T Label<T>(string name, GameObject parent) where T : Component =>
		Obj(name, parent, true, typeof(T) == typeof(Text) ? new[] { typeof(Text) } : new[] { typeof(Text), typeof(T) }).GetComponent<T>();

	/// <summary>
	/// Only the length is given here; for reference types every element starts null.
	/// </summary>
	static T[] Array<T>(int length) => new T[length];

	/// <summary>The eleven rows of a scorecard, on MatchManager and MatchManagerScript alike.</summary>
	static void Scorecard(MonoBehaviour script)
	{
		// Each field is looked up by name through reflection, so MatchManager and
		// MatchManagerScript must both declare all six as public instance fields. GetField returns
		// null for a missing one, and SetValue on that throws. Each field gets its own eleven-slot
		// array.
		foreach (var name in new[] { "scorePlayerNameText", "scoreRunsText", "scoreStatusText", "scoreBallsText", "scoreFoursText", "scoreSixesText" })
			script.GetType().GetField(name).SetValue(script, Array<Text>(11));
	}

	/// <summary>The five power-shot packs' labels of a shop.</summary>
	static void PackLabels(StoreScript store)
	{
		// Three separate arrays of five, one slot a pack, so the three labels of pack n share
		// index n.
		store.power_shot__blue = Array<Text>(5);
		store.power_shot_white = Array<Text>(5);
		store.power_shot_price = Array<Text>(5);
	}

	/// <summary>The trainers' and bookie's popup, on its own object as its buttons call it.</summary>
	static void Trainer(GameObject parent)
	{
		// The object takes the script's own name; with a null parent, as in Menu, it sits at the
		// root.
		var trainer = Obj("TrainerPopUpScript", parent, true, typeof(TrainerPopUpScript)).GetComponent<TrainerPopUpScript>();
		trainer.popUp = Obj("popUp", trainer.gameObject, false);
	}

	static void Intro()
	{
		// The persistent object: UpdateScript keeps it across loads.
		Obj("GameManager", typeof(UpdateScript), typeof(EndScreenScript), typeof(SoundManager), typeof(SDKUnityCallbackListener),
			typeof(GoogleInAppScript), typeof(load_challenge_scores), typeof(Challange_data_load));
		var splash = Obj("SplashScreen", typeof(Image), typeof(SplashScreen));
		var intro = Obj("IntroScript", typeof(IntroScript), typeof(GooglePlusScript), typeof(PlayerLoadScript));
		var script = intro.GetComponent<IntroScript>();
		// IntroScript reaches the splash through its Image component, not through the object.
		script.splashScreen = splash.GetComponent<Image>();
		script.exitPopup = Obj("exitPopup", intro, false);
		// PrizesSignIn and SendEmailData share one object; its three popups and its continue
		// button all start hidden.
		var prizes = Obj("PrizesSignIn", typeof(PrizesSignIn), typeof(SendEmailData));
		var signIn = prizes.GetComponent<PrizesSignIn>();
		signIn.popup = Obj("popup", prizes, false);
		signIn.NoNetPopUp = Obj("NoNetPopUp", prizes, false);
		signIn.UpdateGPGSPopup = Obj("UpdateGPGSPopup", prizes, false);
		signIn.tapContinue = Obj("tapContinue", prizes, false, typeof(Button)).GetComponent<Button>();
	}

	static void Menu()
	{
		// All five tournament scripts sit on one object. Only TournamentScript is kept, for the
		// opponent fields filled on the pre-match screen below.
		var tournament = Obj("TournamentScript", typeof(TournamentScript), typeof(Tournament1Script), typeof(Tournament2Script), typeof(Tournament3Script), typeof(Tournament4Script1)).GetComponent<TournamentScript>();
		var menu = Obj("MenuScreenScript", typeof(MenuScreenScript), typeof(MenuVisibilityScript), typeof(BackButton));
		var v = menu.GetComponent<MenuVisibilityScript>();
		// Every panel starts hidden under the menu object; MenuVisibilityScript.Start then shows
		// the one the game state asks for.
		GameObject Panel(string name) => Obj(name, menu, false);
		v.modeSelectionScreen = Panel("modeSelectionScreen");
		v.tournamentSelectionScreen = Panel("tournamentSelectionScreen");
		v.teamSelectionScreen = Panel("teamSelectionScreen");
		v.leagueTeamSelectionScreen = Panel("leagueTeamSelectionScreen");
		v.playerSelectionScreen = Panel("playerSelectionScreen");
		v.preMatchScreen = Panel("preMatchScreen");
		v.knockoutScreen = Panel("knockoutScreen");
		v.winScreen = Panel("winScreen");
		v.loseScreen = Panel("loseScreen");
		v.challengeScreen = Panel("challengeScreen");
		v.superScorerScreen = Panel("superScorerScreen");
		v.bowlerSelectionScreen = Panel("bowlerSelectionScreen");
		v.superScorerEndScreen = Panel("superScorerEndScreen");
		v.profileScreen = Panel("profileScreen");
		v.careerScreen = Panel("careerScreen");
		v.trophiesScreen = Panel("trophiesScreen");
		v.loadingScreen = Panel("loadingScreen");
		// A hidden child of the lose screen; MenuVisibilityScript.Start turns it on from
		// MatchManager.premier_lose_text_show.
		v.premierLoseText = Obj("premierLoseText", v.loseScreen, false);
		var ms = menu.GetComponent<MenuScreenScript>();
		ms.progressPopup = Obj("progressPopup", v.tournamentSelectionScreen, false);
		// The profile name field. Host's type command finds it by this name, e.g. "type inputText
		// my name" sets its text to "my name".
		ms.inputText = Obj("inputText", v.profileScreen, true, typeof(InputField)).GetComponent<InputField>();
		ms.profileContinueBtn = Obj("profileContinueBtn", v.profileScreen);
		var back = menu.GetComponent<BackButton>();
		// BackButton's win, lose and Super Scorer end fields hold the same objects that
		// MenuVisibilityScript toggles, so hiding a panel through either script hides the one
		// panel.
		back.WinScreen_tournament = v.winScreen;
		back.LoseScreen_tournament = v.loseScreen;
		back.SuperOverScreen = v.superScorerEndScreen;

		// Both labels show only on the mode selection screen, which is their parent.
		Label<CoinScript>("CoinLabel", v.modeSelectionScreen);
		Label<PowerShotScript>("PowerShotLabel", v.modeSelectionScreen);
		var unlock = Obj("TournamentUnlockScript", v.tournamentSelectionScreen, true, typeof(TournamentUnlockScript), typeof(CurrentTournamentSelected));
		unlock.GetComponent<TournamentUnlockScript>().unlockPopup = Obj("unlockPopup", unlock, false);
		// The menu's trainer popup sits at the scene root, unlike the shop's, which goes under the
		// ShopScene object.
		Trainer(null);
		// Two objects carry TeamSelection, one on each team screen. Only their names tell them
		// apart for Host.Find, and each gets fourteen green panels.
		Obj("TeamSelection", v.teamSelectionScreen, true, typeof(TeamSelection)).GetComponent<TeamSelection>().Selected_team_green_panel = Array<GameObject>(14);
		Obj("LeagueTeamSelection", v.leagueTeamSelectionScreen, true, typeof(TeamSelection)).GetComponent<TeamSelection>().Selected_team_green_panel = Array<GameObject>(14);
		// Fourteen name labels, one for each player slot.
		Obj("PlayerSelectionScript", v.playerSelectionScreen, true, typeof(PlayerSelectionScript)).GetComponent<PlayerSelectionScript>().playerNames = Array<Text>(14);
		Label<PlayerTeamScript>("PlayerTeamLabel", v.playerSelectionScreen);
		// Label<Text> returns the Text itself, so these fields get the labels directly.
		tournament.opponentNameText = Label<Text>("OpponentName", v.preMatchScreen);
		tournament.opponentscoreText = Label<Text>("OpponentScore", v.preMatchScreen);
		tournament.opponentFlagImage = Obj("OpponentFlag", v.preMatchScreen, true, typeof(Image)).GetComponent<Image>();
		Obj("OpponentText", v.preMatchScreen, true, typeof(Text), typeof(OpponentTextScript));
		// Four labels, MatchUp1 to MatchUp4, each given its own matchNo from 1 to 4.
		for (int m = 1; m <= 4; m++) Label<MatchUpTextScript>("MatchUp" + m, v.preMatchScreen).matchNo = m;
		var knockout = Obj("Knockout_setup", v.knockoutScreen, true, typeof(Knockout_setup)).GetComponent<Knockout_setup>();
		// Seven slots of buttons, names and locks, and eight team icons.
		knockout.Team_icon_button = Array<Image>(7);
		knockout.Team_names = Array<Text>(7);
		knockout.button_texts = Array<Text>(7);
		knockout.Info_lock_buttons = Array<Image>(7);
		knockout.Team_icons = Array<Sprite>(8);
		// The description screen is hidden by a zero scale, not by SetActive. It and its child
		// stay active in the hierarchy, so Host.Show still lists them.
		knockout.DescriptionScreen = Obj("DescriptionScreen", v.knockoutScreen).transform;
		knockout.DescriptionScreen.localScale = Vector3.zero;
		Obj("KnockoutOpponentText", knockout.DescriptionScreen.gameObject, true, typeof(Text), typeof(OpponentTextScript));
		var transition = Obj("TransitionEffect", v.challengeScreen, true, typeof(TransitionEffect)).GetComponent<TransitionEffect>();
		// Each level object is named after its type, e.g. "Challange_level_1", and Host.Find and
		// Tap reach it by that name.
		foreach (var level in new[] { typeof(Challange_level_1), typeof(Challange_level_2), typeof(Challange_level_3), typeof(Challange_level_4), typeof(Challange_level_5) })
			Obj(level.Name, v.challengeScreen, true, level);
		// Four lock entries for the five levels, and ten patches for each level.
		transition.locked_levels = Array<GameObject>(4);
		transition.level_lock_image = Array<GameObject>(4);
		transition.level_lock_text = Array<GameObject>(4);
		transition.Unlock_conditions_text = Array<GameObject>(4);
		transition.Challenge_1_patches = Array<Image>(10);
		transition.Challenge_2_patches = Array<Image>(10);
		transition.Challenge_3_patches = Array<Image>(10);
		transition.Challenge_4_patches = Array<Image>(10);
		transition.Challenge_5_patches = Array<Image>(10);
		transition.Challenge_screen = Obj("Challenge_screen", v.challengeScreen, false);
		transition.level_unlock_screen = Obj("level_unlock_screen", v.challengeScreen, false);
		// The result popup starts hidden inside its script's object, and BackButton's
		// challenge-over field is that same popup.
		var result = Obj("Challenge_win_lose_screen", v.challengeScreen, true, typeof(Challenge_win_lose_screen)).GetComponent<Challenge_win_lose_screen>();
		result.new_challenge_win_lose_screen = Obj("new_challenge_win_lose_screen", result.gameObject, false);
		back.ChallengeOverScreen = result.new_challenge_win_lose_screen;
		// The three setup panels start shown, unlike the menu panels.
		var setup = Obj("SuperScorer_team_selection", v.superScorerScreen, true, typeof(SuperScorer_team_selection)).GetComponent<SuperScorer_team_selection>();
		setup.country_panel = Obj("country_panel", setup.gameObject);
		setup.overs_panel = Obj("overs_panel", setup.gameObject);
		setup.batting_panel = Obj("batting_panel", setup.gameObject);
		Obj("NetPracticeBowlerSelection", v.bowlerSelectionScreen, true, typeof(NetPracticeBowlerSelection));
		Obj("TrophyScript", v.trophiesScreen, true, typeof(TrophyScript));

		// CareerScript sits at the root but shares v.careerScreen, which its init turns on.
		Obj("CareerScript", typeof(CareerScript)).GetComponent<CareerScript>().careerScreen = v.careerScreen;
		Obj("SetImageScript", typeof(SetImageScript));
		// The yoyo object carries a RawImage and its own hidden GPGS update popup, separate from
		// the intro's.
		var yoyo = Obj("PrizesYoyo", typeof(RawImage), typeof(PrizesYoyo), typeof(SendEmailData)).GetComponent<PrizesYoyo>();
		yoyo.UpdateGPGSPopup = Obj("UpdateGPGSPopup", yoyo.gameObject, false);
		Obj("Knockout_challenges", typeof(Knockout_challenges)).GetComponent<Knockout_challenges>().Match_conditions = Array<string>(7);
	}

	static void InGame()
	{
		// One object holds all the match scripts, so Tap on "MatchScript" can reach a method on
		// any of them and calls the first script found that has it.
		var match = Obj("MatchScript", typeof(MatchManager), typeof(MatchScript), typeof(New_Challenge_manager), typeof(ALL_SCRIPTS_REF),
			typeof(Challenge_pausescreen), typeof(NetPracticeBowlerSelection), typeof(SpriteAnimation));
		var mm = match.GetComponent<MatchManager>();
		// Fills the six scorecard arrays of MatchManager.
		Scorecard(mm);
		// The two pause screens and the points screen start hidden.
		mm.matchPauseScreen = Obj("matchPauseScreen", match, false);
		mm.pauseScreenNetPractice = Obj("pauseScreenNetPractice", match, false);
		mm.pointsScreen = Obj("pointsScreen", match, false);
		match.GetComponent<New_Challenge_manager>().challengePopUp = Obj("challengePopUp", match, false);
		var bowler = Obj("Bowler", typeof(BowlerScript), typeof(BowlerEventScript)).GetComponent<BowlerScript>();
		// Twenty bowler slots, the same count as BatsmanSkills.balls, whose field initializer
		// already sizes it; the bowler also gets nine fielder animators.
		bowler.bowlerTypes = Array<GameObject>(20);
		bowler.bowlerAnim = Array<Animator>(20);
		bowler.Fielders = Array<Animator>(9);
		Obj("BatsmanSkills", typeof(BatsmanSkills));
		// Host's touch command sends OnTriggerEnter with a collider of the given name. "touch Ball
		// Four" scores four through CollisionScript. "touch Stumps Ball" reaches
		// BallStumpCollision, which ignores every other name.
		Obj("Ball", typeof(CollisionScript), typeof(Board_points));
		Obj("Stumps", typeof(BallStumpCollision));
		Label<PowerShotScript>("PowerShotLabel", match);
		// The in-game store keeps its shop screen as a hidden Transform and gets the same pack
		// labels as the shop scene.
		var store = Obj("InGameStore", typeof(StoreScript), typeof(StoreVisibilityScript)).GetComponent<StoreScript>();
		store.ShopScreen = Obj("ShopScreen", store.gameObject, false).transform;
		PackLabels(store);
		store.AdPopUp = Obj("AdPopUp", store.gameObject, false);
		Obj("TestScript", typeof(TestScript));
	}

	static void Shop()
	{
		// An empty root groups the whole shop, so "show ShopScene" lists every object in it, since
		// each path starts with that segment.
		var root = Obj("ShopScene");
		var store = Obj("StoreScript", root, true, typeof(StoreScript), typeof(StoreVisibilityScript), typeof(StoreHelper));
		var s = store.GetComponent<StoreScript>();
		PackLabels(s);
		s.AdPopUp = Obj("AdPopUp", store, false);
		// The timer object starts hidden with its WaVTimer attached.
		s.TimeKeeper = Obj("TimeKeeper", store, false, typeof(WaVTimer));
		var sv = store.GetComponent<StoreVisibilityScript>();
		// The store's four tab screens all start hidden.
		sv.powershotScreen = Obj("powershotScreen", store, false);
		sv.trainerScreen = Obj("trainerScreen", store, false);
		sv.tab2Object = Obj("tab2Object", store, false);
		sv.tab3Object = Obj("tab3Object", store, false);
		Trainer(root);
		Label<CoinScript>("CoinLabel", root);
		Label<PowerShotScript>("PowerShotLabel", root);
	}

	static void Tutorial()
	{
		// Inside Scenes, the name Tutorial means this method, so global:: is needed to reach the
		// Tutorial script type.
		var tutorial = Obj("Tutorial", typeof(global::Tutorial)).GetComponent<global::Tutorial>();
		tutorial.Slide02 = Obj("Slide02", tutorial.gameObject, false);
		tutorial.loadingScreen = Obj("loadingScreen", tutorial.gameObject, false);
	}

	static void Match()
	{
		// The match scene holds only the scorecard script, with the same six eleven-slot arrays as
		// MatchManager.
		var m = Obj("MatchManagerScript", typeof(MatchManagerScript)).GetComponent<MatchManagerScript>();
		Scorecard(m);
	}
}
