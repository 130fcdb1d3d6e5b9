/*
 * Routes tournament actions to one of four per-tournament components on the same GameObject,
 * chosen by the GameConstants.currentTournament string. It also holds the shared helpers those
 * components build on. The helpers keep tournament state in PlayerPrefs: the player's country, the
 * shuffled opponents under "Current Tournament Teams", the next opponent and which tournament is
 * in progress or held. chooseCountry deals the opponents, and continueToSquadOrOpponent shows the
 * squad or, through showOpponent, the pre-match screen. winTournament and knockedOut both end the
 * run through startTournament.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using DG.Tweening;

public class TournamentScript : MonoBehaviour {

	/// <summary>
	/// Only chooseCountry sets this to true, and startTournament clears it.
	/// continueToSquadOrOpponent won't open the squad until it is true.
	/// </summary>
	protected bool isPlayerTeamSelected;

	public ToggleGroup orignalToggleGroup;
	public ToggleGroup tempToggleGroup1;
	public ToggleGroup tempToggleGroup2;
	public ToggleGroup tempToggleGroup3;

	public static int currentRound = 1;
	public static int currentMatch = 1;
	/// <summary>
	/// showOpponent sets this to the opponent's index in "Current Tournament Teams", or to -1 when
	/// the name is absent.
	/// </summary>
	public static int currentTeam = 0;
	public int playerNo;

	bool isgroup1Selected=true;

	protected PlayerSelectionScript playerselectionscript;
	protected MenuVisibilityScript menuvisibilityscript;
	protected OpponentResultsScript opponentresultsscript;
	protected SetImageScript setimageScript;

	private  Tournament2Script _tournament2Script;
	private  Tournament1Script _tournament1Script;
	private  Tournament3Script _tournament3Script;
	private  Tournament4Script1 _tournament4Script;



	//UI Element For Opponent Score Card 
	public Text opponentscoreText;
	public Text opponentNameText;
	public Image opponentFlagImage;

	/// <summary>
	/// The countries in the order of GameConstants.setOpponentColor, which MyCountryID follows.
	/// </summary>
	protected string[] countries = {"India","Australia","New Zealand","South Africa","Pakistan","Sri Lanka","England","West Indies",
		"Bangladesh","Zimbabwe","Ireland","U.A.E","Scotland","Afghanistan"};

	//Flag and Team Sprites
	public Sprite[] flags = new Sprite[14];
	/// <summary>
	/// flags follows the alphabetical list in setCountryFlag, not the countries order, and teamFlag
	/// follows the eight names in setTeamFlag.
	/// </summary>
	public Sprite[] teamFlag = new Sprite[8];

	/// <summary>
	/// The first instance to wake becomes _inst, and showOpponent writes its UI through _inst
	/// rather than this.
	/// </summary>
	void Awake(){
		if (_inst == null) {
			_inst = this;
		}
		
		
	}



	/// <summary>
	/// Caches the four tournament components. A missing one stays null and throws only when its
	/// tournament is dispatched to.
	/// </summary>
	void Start() {

		_tournament2Script = GetComponent<Tournament2Script> ();
		_tournament1Script = GetComponent<Tournament1Script> ();
		_tournament3Script = GetComponent<Tournament3Script> ();
		_tournament4Script = GetComponent<Tournament4Script1> ();

	}
	public static TournamentScript _inst;

	/// <summary>
	/// Each dispatcher compares the string with "Tournament1" to "Tournament4", and any other value
	/// does nothing. The values are exclusive, so at most one of the separate ifs runs.
	/// </summary>
	public virtual void playerTeam(int teamNo) {
		if(GameConstants.currentTournament == "Tournament1"){
			_tournament1Script.playerTeam(teamNo);
		}
		if(GameConstants.currentTournament == "Tournament2"){
			_tournament2Script.playerTeam(teamNo);
		}
		if(GameConstants.currentTournament == "Tournament3"){
			_tournament3Script.playerTeam(teamNo);
		}
		if(GameConstants.currentTournament == "Tournament4"){
			_tournament4Script.playerTeam(teamNo);
		}
	}
	
	public virtual void continueClicked() {
		if(GameConstants.currentTournament == "Tournament1"){
			_tournament1Script.continueClicked();
		}
		if(GameConstants.currentTournament == "Tournament2"){
			_tournament2Script.continueClicked();
		}
		if(GameConstants.currentTournament == "Tournament3"){
			_tournament3Script.continueClicked();
		}
		
		if(GameConstants.currentTournament == "Tournament4"){
			_tournament4Script.continueClicked();
		}
	}
	
	/// <summary>
	/// Only records the screen, which continueToSquadOrOpponent reads to decide whether Continue
	/// opens the squad.
	/// </summary>
	public virtual void selectOpponent(){
		GameConstants.currentScreen = ScreensEnum.OpponentSelectionScreen;

	}
	
	/// <summary>
	/// Records the selected tournament as in progress before routing to its newGame.
	/// </summary>
	public virtual void newGame() {

		// loadExistingGame later reads this key to pick the component.
		PlayerPrefs.SetString ("Tournament in Progress", PlayerPrefs.GetString ("SelectedTournament"));

		if(GameConstants.currentTournament == "Tournament1"){
			_tournament1Script.newGame();
		}
		if(GameConstants.currentTournament == "Tournament2"){
			_tournament2Script.newGame();
		}
		if(GameConstants.currentTournament == "Tournament3"){
			_tournament3Script.newGame();
		}
		if(GameConstants.currentTournament == "Tournament4"){
			_tournament4Script.newGame();
		}
	}
	
	public virtual void resetEverything() {
		if(GameConstants.currentTournament == "Tournament1"){
			_tournament1Script.resetEverything();
		}
		if(GameConstants.currentTournament == "Tournament2"){
			_tournament2Script.newGame();
		}
		if(GameConstants.currentTournament == "Tournament3"){
			_tournament3Script.newGame();
		}
		if(GameConstants.currentTournament == "Tournament4"){
			_tournament4Script.newGame();
		}
	}
	
	public virtual void nextOpponent() {

		// Fetches the menu script and all four components again, so this works even when it is
		// called before Start has run.
		menuvisibilityscript = GameObject.Find ("MenuScreenScript").GetComponent <MenuVisibilityScript>();
		_tournament2Script = GetComponent<Tournament2Script> ();
		_tournament1Script = GetComponent<Tournament1Script> ();
		_tournament3Script = GetComponent<Tournament3Script> ();
		_tournament4Script = GetComponent<Tournament4Script1> ();

		if(GameConstants.currentTournament == "Tournament1"){
			_tournament1Script.nextOpponent();
		}
		if(GameConstants.currentTournament == "Tournament2"){
			_tournament2Script.nextOpponent();
		}
		if(GameConstants.currentTournament == "Tournament3"){
			_tournament3Script.nextOpponent();
		}
		if(GameConstants.currentTournament == "Tournament4"){
			_tournament4Script.nextOpponent();
		}
	}

	public virtual void loadExistingGame() {

		GameConstants.isNextOpponentRan = false;

		// Chooses by the saved "Tournament in Progress" key, not by currentTournament, and looks
		// up only the matching component. The value "None" matches no branch.
		if(PlayerPrefs.GetString("Tournament in Progress") == "Tournament1"){
			_tournament1Script = GetComponent<Tournament1Script> ();
			_tournament1Script.loadExistingGame();
		}
		if(PlayerPrefs.GetString("Tournament in Progress") == "Tournament2"){
			_tournament2Script = GetComponent<Tournament2Script> ();
			_tournament2Script.loadExistingGame();
		}
		if(PlayerPrefs.GetString("Tournament in Progress") == "Tournament3"){
			_tournament3Script = GetComponent<Tournament3Script> ();
			_tournament3Script.loadExistingGame();
		}
		if(PlayerPrefs.GetString("Tournament in Progress") == "Tournament4"){
			_tournament4Script = GetComponent<Tournament4Script1> ();
			_tournament4Script.loadExistingGame();
		}
	}

	public virtual void assignPlayerProfile(){

		// Copies the "Temp" versions of the team's players, types, batting styles and skill
		// indices to the live keys, all prefixed with the saved PlayerTeam name. For example,
		// "India_Players" is taken from "India_PlayersTemp".
		PlayerPrefsX.SetStringArray( PlayerPrefs.GetString ("PlayerTeam") + "_Players", PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_PlayersTemp"));
		PlayerPrefsX.SetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_PlayerType", PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_PlayerTypeTemp"));
		PlayerPrefsX.SetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_BattingStyle", PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_BattingStyleTemp"));
		PlayerPrefsX.SetIntArray (PlayerPrefs.GetString ("PlayerTeam") + "_SkillIndex", PlayerPrefsX.GetIntArray (PlayerPrefs.GetString ("PlayerTeam") + "_SkillIndexTemp"));
		
		// Reads each live array back and writes it again unchanged.
		string[] playerNames = PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_Players");
		PlayerPrefsX.SetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_Players", playerNames);
		playerNames = PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_PlayerType");
		PlayerPrefsX.SetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_PlayerType", playerNames);
		playerNames = PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_BattingStyle");
		PlayerPrefsX.SetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_BattingStyle", playerNames);
		int[] playerSkill = PlayerPrefsX.GetIntArray (PlayerPrefs.GetString ("PlayerTeam") + "_SkillIndex");
		PlayerPrefsX.SetIntArray (PlayerPrefs.GetString ("PlayerTeam") + "_SkillIndex", playerSkill);
	}

	/// <summary>
	/// Removes the first occurrence of entry (nothing if it is absent), shuffles the rest with a
	/// Fisher–Yates pass and saves the result as "Current Tournament Teams". The caller's array is
	/// left untouched. With the 14 countries and "India" removed, 13 teams are saved in random
	/// order.
	/// </summary>
	public void removeEntry(string[] array ,string entry){

		List<string> tempArray= new List<string>(array);
		tempArray.Remove (entry);
		for (int t = 0; t < tempArray.Count; t++ ){    
			string tmp = tempArray[t];
			// Range with int arguments excludes the maximum, so r runs from t to Count-1 and an
			// element may stay in place.
			int r = UnityEngine.Random.Range(t, tempArray.Count);
			tempArray[t] = tempArray[r];
			tempArray[r] = tmp;
		}
		array = tempArray.ToArray();
		PlayerPrefsX.SetStringArray ("Current Tournament Teams", array);
	}
	/// <summary>
	/// Does the same removal without the shuffle, so the remaining teams keep their order.
	/// </summary>
	public void removeEntry1(string[] array ,string entry){
		
		List<string> tempArray= new List<string>(array);
		tempArray.Remove (entry);
		array = tempArray.ToArray();
		PlayerPrefsX.SetStringArray ("Current Tournament Teams", array);
	}
	
	/// <summary>
	/// Returns a shuffled copy using the same swap loop, and saves nothing.
	/// </summary>
	public string[] randomizeGroups(string[] array){

		List<string> tempArray = new List<string> (array);
		for (int t = 0; t < tempArray.Count; t++) {  
			string tmp = tempArray [t];
			int r = UnityEngine.Random.Range (t, tempArray.Count);
			tempArray [t] = tempArray [r];
			tempArray [r] = tmp;
		}
		array = tempArray.ToArray ();

		return array;
	}

	/// <summary>
	/// A tournament's state from its first match.
	/// </summary>
	protected void startTournament(){
		// Resets the GameConstants counters and flags to a tournament's first match.
		// TournamentScript's own static currentRound and currentMatch are left as they are.
		GameConstants.matchesPlayed = 0;
		GameConstants.currentRound = 1;
		GameConstants.isFinal = false;
		GameConstants.isSemiQualified = false;
		GameConstants.isKnockedFromSemis = false;
		GameConstants.isTournamentOver = false;
		GameConstants.isKnockedOut = false;
		GameConstants.loseCount = 0;
		GameConstants.storedOpponentScore = 0;
		MatchManager.Power_cup_semi_lost = false;
		isPlayerTeamSelected = false;
	}

	/// <summary>
	/// Records the player's country and deals the others as the opponents.
	/// </summary>
	protected void chooseCountry(int teamNo){
		// Stores the name, and the index as MyCountryID, then removeEntry deals the other 13
		// countries as opponents. A teamNo outside 0–13 throws here.
		PlayerPrefs.SetString("PlayerTeam", countries[teamNo]);
		GameConstants.MyCountryID = teamNo;
		removeEntry(countries, countries[teamNo]);
		isPlayerTeamSelected = true;
	}

	/// <summary>
	/// The squad of the player's team, in its saved order.
	/// </summary>
	protected void showSquad(){
		// The Temp squad arrays are copied to the live keys before the player selection screen is
		// shown and filled.
		assignPlayerProfile();
		MenuVisibilityScript._inst.modeSelectionVisibility("PlayerSelection");
		playerselectionscript = GameObject.Find("PlayerSelectionScript").GetComponent<PlayerSelectionScript>();
		setimageScript = GameObject.Find("SetImageScript").GetComponent<SetImageScript>();
		playerselectionscript.SetPlayers();
		setimageScript.getImages();
	}

	/// <summary>
	/// From the team screen to the squad, from the squad to the pre-match screen.
	/// </summary>
	protected void continueToSquadOrOpponent(){
		// On the opponent selection screen, Continue opens the squad only once a country is
		// chosen. From any other screen it goes to the pre-match screen for the saved
		// NextOpponent.
		if (GameConstants.currentScreen == ScreensEnum.OpponentSelectionScreen) {
			if (isPlayerTeamSelected)
				showSquad();
		} else {
			showOpponent(PlayerPrefs.GetString("NextOpponent"));
		}
	}

	/// <summary>
	/// The pre-match screen against the opponent: name, flag and the target to chase.
	/// </summary>
	protected void showOpponent(string opponent){
		PlayerPrefs.SetString("NextOpponent", opponent);
		currentTeam = Array.IndexOf(PlayerPrefsX.GetStringArray("Current Tournament Teams"), opponent);
		GameConstants.setOpponentColor(opponent);
		_inst.opponentNameText.text = opponent;
		_inst.opponentFlagImage.sprite = setCountryFlag(opponent);
		// Each call shows a fresh score from a new ScoreGeneratorScript as the target.
		_inst.opponentscoreText.text = new ScoreGeneratorScript().GenerateScore().ToString();
		PlayerPrefs.Save();
		MenuVisibilityScript._inst.preMatchScreenVisiblity();
		OpponentTextScript.callEnable = true;
	}

	/// <summary>
	/// The opponent of the k-th match of a tournament, from the dealt teams.
	/// </summary>
	protected string opponentAt(int k){
		string[] teams = PlayerPrefsX.GetStringArray("Current Tournament Teams");
		// The index wraps, so with 13 dealt teams, k = 14 gives teams[1]. An empty list throws,
		// since k % 0 divides by zero.
		return teams[k % teams.Length];
	}

	/// <summary>
	/// The title: the trophy, the next tournament open, the achievements reported, no tournament in
	/// progress.
	/// </summary>
	protected void winTournament(int tournament, int next){
		// A value of 2 marks the title held, and TrophyScript shows the second trophy of the pair
		// for any tournament at 2.
		PlayerPrefs.SetInt("Tournament" + tournament + " Unlocked", 2);
		// Tournament Champion: all four titles held.
		if(PlayerPrefs.GetInt("Tournament1 Unlocked") == 2 && PlayerPrefs.GetInt("Tournament2 Unlocked") == 2 && PlayerPrefs.GetInt("Tournament3 Unlocked") == 2 && PlayerPrefs.GetInt("Tournament4 Unlocked") == 2){
			AchievementsScript.isTournamentChampion = true;
		}
		// The next tournament is opened only from -1, so an opened or won one keeps its value. A
		// missing key reads as 0 and is left alone.
		if(PlayerPrefs.GetInt("Tournament" + next + " Unlocked") == -1){
			PlayerPrefs.SetInt("Tournament" + next + " Unlocked", 1);
		}
		PlayerPrefs.SetString("Tournament in Progress", "None");
		PlayerPrefs.Save();
		GameConstants.isFinalTourneyWon = true;
		// The counters are reset only after the prefs are saved; then achievements are logged and
		// the trophy screen is shown.
		startTournament();
		EndScreenScript._inst.LogAchivements();
		MenuVisibilityScript._inst.modeSelectionVisibility("Trophies");
	}

	/// <summary>
	/// Out of the tournament: no tournament in progress, back to the main menu.
	/// </summary>
	protected void knockedOut(){
		// startTournament clears isKnockedOut, so the flag is set after it.
		startTournament();
		GameConstants.isKnockedOut = true;
		PlayerPrefs.SetString("Tournament in Progress", "None");
		PlayerPrefs.Save();
		MenuVisibilityScript._inst.loadMenuScreen();
	}

	public virtual void setPlayerTeam(){

	}

	public virtual void setAllTournamentPlayerPrefs() {
		
	}


	public Sprite setCountryFlag(string team){
		
		// This list is alphabetical, unlike countries, so flags must follow this order. An unknown
		// name returns null.
		string[] teams ={"Afghanistan","Australia","Bangladesh","England","India","Ireland","New Zealand","Pakistan","South Africa","Scotland",
			"Sri Lanka","U.A.E","West Indies","Zimbabwe"};

		for (int t = 0; t < 14; t++) {  
			if (teams[t]==team){
				return flags[t];
			}
		}
		return null;
	}

	public Sprite setTeamFlag(string team){

		// These eight names index teamFlag, and an unknown name returns null.
		string[] teams = {"Bangalore Blasters","Delhi Fighters","Chennai Strikers","Kolkata Wildcats","Mumbai Champions","Rajasthan Warriors","Punjab Lions","Hyderabad Heroes"};
		
		for (int t = 0; t < 8; t++) {  
			if (teams[t]==team){
				return teamFlag[t];
			}
		}
		return null;

	}
}
