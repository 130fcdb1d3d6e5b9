/*
 * Holds game-wide state in static members that every screen and script share. Plain static fields
 * carry session flags and reset when the app restarts. Static properties read and write
 * PlayerPrefs keys, so progress, counters, coin values and settings survive restarts. Helper
 * methods turn this state into display or analytics strings, such as team abbreviations, score
 * buckets, challenge labels and tournament labels. setOpponentColor and setOpponentColor2 map an
 * opponent name to a numeric index. Since no member belongs to an instance, any caller can read or
 * change any value at any time, and whatever one screen writes is what the next screen reads.
 */
using UnityEngine;
/// <summary>
/// It derives from MonoBehaviour, but every member is static, so callers use it through the class
/// name and never need an instance in the scene.
/// </summary>
public class GameConstants : MonoBehaviour {
    public static string shotTimings;
    public static bool isShotHit;
    public static int shotNumber;
    public static int playBallNumber;
    public static bool isAdCreated;
 
	/// <summary>
	/// These two are normally set together through currentAndPreviousScreen. forShopFlurry reads
	/// currentScreen to pick its label.
	/// </summary>
	public static ScreensEnum currentScreen;
	public static ScreensEnum previousScreen;
	public static string currentTournament;
	public static string CurrentBowler;
	public static bool isWin;
	public static bool isFinal;
	public static bool isURLOpened;
	public static bool isBadgeClcked;
	public static bool isBillingSupported;
	public static int gameModeID;
	public static bool isProfileClicked;
	public static bool isIntroStarted;
	public static bool isMatchForfeited;
	/// <summary>
	/// CurrentGameMode reads these two flags together, and isChallengeMode takes priority when both
	/// are true.
	/// </summary>
	public static bool isNetPractice;
	public static bool isChallengeMode;
	public static bool isTeamSelected;
	public static bool istempTournament;
	public static string currentOpponent;
	public static string bowlerType;
	public static bool isGamePaused;
	
	//Ad Stuff

      public static string PhoneBannerID = "YOUR_PHONE_BANNER_ID";
      public static string TabBannerID = "YOUR_TAB_BANNER_ID";
       public static string PhoneInterstitialID = "YOUR_PHONE_INTERSTITIAL_ID";
      public static string TabInterstitialID = "YOUR_TAB_INTERSTITIAL_ID";
   
   	public static string INTERS_FREQUENCY_LINK="http://s01.example/games/init?game_id=YOUR_GAME_ID";
	/// <summary>
	/// intersCounter is a plain static field, so it starts again at zero on each launch. The
	/// InterstitFreq values further down are kept in PlayerPrefs instead.
	/// </summary>
	public static int intersCounter;
    /// <summary>
    /// This defaults to true and is separate from the persisted soundStatus property, which reads 1
    /// when never saved.
    /// </summary>
    public static bool soundsEnabled=true;
	public static bool isFeedbackOn;
	public static bool isProfileScreenOn;
	public static bool isNextOpponentRan;
	public static bool isShopScreenOn;
	public static bool isKnockedFromSemis;
	public static bool isFirstTimeBatSelection;
	public static bool isFinalTourneyWon;
	public static bool prizesActive;
	/// <summary>
	/// The player ID and name start as empty strings rather than null.
	/// </summary>
	public static string MyPlayerID = string.Empty;
	public static string myName=string.Empty;
	public static bool autoSignIn;
	public static WWW prizesSignPopupLink;
	public static WWW prizesSigninYoyo;
	public static WWW MyProfileImg;
	public static bool userClosed;
	
	// Phone Ad Ids

	public static string MOPUB_ANDROID_PHONE_EXIT_ID = "YOUR_PHONE_EXIT_ID";
	
	public static string MOPUB_ANDROID_TAB_EXIT_ID = "YOUR_TAB_EXIT_ID";
	
	public static bool hasMoney=true;//for no money
	
	/// <summary>
	/// Only setOpponentColor writes OppCountryID, and only setOpponentColor2 writes OppTeamId. When
	/// the opponent name is not recognised, the ID keeps its previous value.
	/// </summary>
	public static int OppCountryID;
	
	public static int OppTeamId;

	/// <summary>
	/// The setter flushes to disk at once with PlayerPrefs.Save. The getter returns an empty string
	/// when the key has never been written.
	/// </summary>
	public static string myProfileImgLink {
		set{ 
			PlayerPrefs.SetString ("myProfileImgLink", value);
			PlayerPrefs.Save ();
		}
		
		get{ 
			return PlayerPrefs.GetString ("myProfileImgLink", string.Empty);
		}
		
	}
	
	/// <summary>
	/// This setter writes without calling PlayerPrefs.Save, so the value reaches disk only on a
	/// later Save (from another setter) or when Unity saves PlayerPrefs at application quit. The
	/// getter reads 0 when the key is unset.
	/// </summary>
	public static int gameplaysBeforePrizeSignin {
		set {
			PlayerPrefs.SetInt ("gameplaysBeforePrizeSignin", value);
		}
		
		get {
			return PlayerPrefs.GetInt ("gameplaysBeforePrizeSignin", 0);
		}
	}
	
	public static bool isBackLeft=true;
	
	
	/// <summary>
	/// Like gameplaysBeforePrizeSignin, this is written without an explicit Save.
	/// </summary>
	public static string PNSRegistrationID {
		set{ 
			PlayerPrefs.SetString ("PNSRegistrationID", value);
		}
		
		get{ 
			return PlayerPrefs.GetString ("PNSRegistrationID", string.Empty);
		}
	}
	
	/// <summary>
	/// Boolean progress flags go through the PlayerPrefsX helper, and the setter follows each write
	/// with PlayerPrefs.Save. A key that has never been written reads false.
	/// </summary>
	public static bool isChallengesCompleted {
		set{ 
			PlayerPrefsX.SetBool ("isChallengesCompleted",value);
			PlayerPrefs.Save();
		}
		
		get{
			return PlayerPrefsX.GetBool("isChallengesCompleted",false);
		}
		
	}
	
	
	public static bool isSemiQualified{
		set{ 
			PlayerPrefsX.SetBool ("isSemiQualified",value);
			PlayerPrefs.Save();
		}
		
		get{
			return PlayerPrefsX.GetBool("isSemiQualified",false);
		}
	}

	public static bool isTournamentOver {
		set {
			PlayerPrefsX.SetBool ("isTournamentOver", value);
			PlayerPrefs.Save ();
		}
		
		get {
			return PlayerPrefsX.GetBool ("isTournamentOver", false);
		}
	}
	
	public static bool isKnockedOut {
		set {
			PlayerPrefsX.SetBool ("isKnockedOut", value);
			PlayerPrefs.Save ();
		}
		
		get {
			return PlayerPrefsX.GetBool ("isKnockedOut", false);
		}
	}
	
	public static bool isBattingCoachOn{
		set{ 
			PlayerPrefsX.SetBool ("isBattingCoachOn",value);
			PlayerPrefs.Save();
		}
		
		get{
			return PlayerPrefsX.GetBool ("isBattingCoachOn", false);
		}
	}
	
	
	/// <summary>
	/// Unlike the neighbouring flag setters, this one does not call PlayerPrefs.Save after writing.
	/// </summary>
	public static bool EmailDataSent{
		set{ 
			PlayerPrefsX.SetBool ("EmailDataSent", value);
		}
		
		get{
			return PlayerPrefsX.GetBool ("EmailDataSent", false);
		}
	}
	
	
	public static bool isBookieOn{
		set{ 
			PlayerPrefsX.SetBool ("isBookieOn",value);
			PlayerPrefs.Save();
		}
		
		get{
			return PlayerPrefsX.GetBool ("isBookieOn", false);
		}
	}
	
	
	public static bool isBowlingCoachOn{
		set{ 
			PlayerPrefsX.SetBool ("isBowlingCoachOn",value);
			PlayerPrefs.Save();
		}
		
		get{
			return PlayerPrefsX.GetBool ("isBowlingCoachOn", false);
		}
	}
	
	/// <summary>
	/// PlayerPrefs.GetInt without a default returns 0 for a missing key. That applies to this
	/// counter and to every other property here that passes no default.
	/// </summary>
	public static int BookieCount {
		set {
			PlayerPrefs.SetInt ("BookieCount", value);
			PlayerPrefs.Save ();
		}
		
		get {
			return PlayerPrefs.GetInt ("BookieCount");
		}
	}
	
	/// <summary>
	/// These interstitial frequency settings each use their own key. All of them read 0 when unset,
	/// except InterstitFreq_Tour.
	/// </summary>
	public static int InterstitFreq {
		set {
			PlayerPrefs.SetInt ("InterstitFreq", value);
			PlayerPrefs.Save ();
		}
		
		get {
			return PlayerPrefs.GetInt ("InterstitFreq");
		}
	}

	public static int InterstitFreq_tournament {
		set {
			PlayerPrefs.SetInt ("InterstitFreq_tournament", value);
			PlayerPrefs.Save ();
		}
		
		get {
			return PlayerPrefs.GetInt ("InterstitFreq_tournament");
		}
	}
	public static int InterstitFreq_superover {
		set {
			PlayerPrefs.SetInt ("InterstitFreq_superover", value);
			PlayerPrefs.Save ();
		}
		
		get {
			return PlayerPrefs.GetInt ("InterstitFreq_superover");
		}
	}
	/// <summary>
	/// InterstitFreq_Tour reads 1 rather than 0 when it has never been saved.
	/// </summary>
	public static int InterstitFreq_Tour {
		
		set {
			PlayerPrefs.SetInt ("InterstitFreq_Tour", value);
			PlayerPrefs.Save ();
		}
		
		get {
			return PlayerPrefs.GetInt ("InterstitFreq_Tour",1);
		}
	}
	
	public static int matchCounter {
		set {
			PlayerPrefs.SetInt ("matchCounter", value);
			PlayerPrefs.Save ();
		}
		
		get {
			return PlayerPrefs.GetInt ("matchCounter");
		}
	}
	
	
	public static int TutorialSeen {
		set {
			PlayerPrefs.SetInt ("TutorialSeen", value);
			PlayerPrefs.Save ();
		}
		
		get {
			return PlayerPrefs.GetInt ("TutorialSeen", 0);
		}
	}
	
	/// <summary>
	/// The stored key is "Matches Played", with a space. Renaming the property is harmless, but
	/// changing any key string in this class makes previously saved values unreachable. forFlurry
	/// uses this value plus one as the upcoming match number.
	/// </summary>
	public static int matchesPlayed {
		set {
			PlayerPrefs.SetInt ("Matches Played", value);
			PlayerPrefs.Save ();
		}
		
		get {
			return PlayerPrefs.GetInt ("Matches Played");
		}
	}
	
	/// <summary>
	/// forFlurry compares this value against 1, 2 or 3 to pick the label for the stage of the
	/// tournament.
	/// </summary>
	public static int currentRound {
		set {
			PlayerPrefs.SetInt ("currentRound", value);
			PlayerPrefs.Save ();
		}
		
		get {
			return PlayerPrefs.GetInt ("currentRound");
		}
	}
	
	public static int loseCount {
		set {
			PlayerPrefs.SetInt ("loseCount", value);
			PlayerPrefs.Save ();
		}
		
		get {
			return PlayerPrefs.GetInt ("loseCount");
		}
	}
	
	
	public static int storedOpponentScore {
		set {
			PlayerPrefs.SetInt ("storedOpponentScore", value);
			PlayerPrefs.Save ();
		}
		
		get {
			return PlayerPrefs.GetInt ("storedOpponentScore");
		}
	}
	
	
	
	/// <summary>
	/// This reads 1 on a fresh install, so sound starts on until something stores another value.
	/// </summary>
	public static int soundStatus {
		set {
			PlayerPrefs.SetInt ("soundStatus", value);
			PlayerPrefs.Save ();
		}
		
		get {
			return PlayerPrefs.GetInt ("soundStatus", 1);
		}
	}
	
	/// <summary>
	/// currentOpponent is assigned before the switch, so even an unknown name becomes the current
	/// opponent; only OppCountryID is left unchanged. Matching is exact and case-sensitive: "India"
	/// gives 0, "Afghanistan" gives 13, and "U.A.E" must include its dots.
	/// </summary>
	public static void setOpponentColor(string opponent){
		currentOpponent = opponent;
		switch(opponent){
			case "India":
				OppCountryID=0;
				break;
			case "Australia":
				OppCountryID=1;
				break;
			case "New Zealand":
				OppCountryID=2;
				break;
			case "South Africa":
				OppCountryID=3;
				break;
			case "Pakistan":
				OppCountryID=4;
				break;
			case "Sri Lanka":
				OppCountryID=5;
				break;
			case "England":
				OppCountryID=6;
				break;
			case "West Indies":
				OppCountryID=7;
				break;
			case "Bangladesh":
				OppCountryID=8;
				break;
			case "Zimbabwe":
				OppCountryID=9;
				break;
			case "Ireland":
				OppCountryID=10;
				break;
			case"U.A.E":
				OppCountryID=11;
				break;
			case "Scotland":
				OppCountryID=12;
				break;
			case "Afghanistan":
				OppCountryID=13;
				break;
		}
	}
	
	/// <summary>
	/// This works the same way for the eight franchise names, which map to indices 0 to 7 in
	/// OppTeamId; for example, "Punjab Lions" gives 6. It does not touch OppCountryID.
	/// </summary>
	public static void setOpponentColor2(string opponent){
		currentOpponent = opponent;
		switch(opponent){
			case "Bangalore Blasters":
				OppTeamId=0;
				break;
			case "Delhi Fighters":
				OppTeamId=1;
				break;
			case "Chennai Strikers":
				OppTeamId=2;
				break;
			case "Kolkata Wildcats":
				OppTeamId=3;
				break;
			case "Mumbai Champions":
				OppTeamId=4;
				break;
			case "Rajasthan Warriors":
				OppTeamId=5;
				break;
			case "Punjab Lions":
				OppTeamId=6;
				break;
			case "Hyderabad Heroes":
				OppTeamId=7;
				break;
		}
	}
	
	/// <summary>
	/// MyCountryID and MyTeamID read 0 until a value is saved.
	/// </summary>
	public static int MyCountryID {
		set {
			PlayerPrefs.SetInt ("MyCountryID", value);
			PlayerPrefs.Save ();
		}
		
		get {
			return PlayerPrefs.GetInt ("MyCountryID");
		}
	}
	
	public static int MyTeamID {
		set {
			PlayerPrefs.SetInt ("MyTeamID", value);
			PlayerPrefs.Save ();
		}
		
		get {
			return PlayerPrefs.GetInt ("MyTeamID");
		}
	}
	
	/// <summary>
	/// Coin values fall back to 4000, 8000 and 12000 for Tour02, Tour03 and Tour04 until their
	/// setters write something. Net_CoinMultiplier also falls back to 4000.
	/// </summary>
	public static int Tour02Coins {
		set {
			PlayerPrefs.SetInt ("Tour02Coins", value);
			PlayerPrefs.Save ();
		}
		
		get {
			return PlayerPrefs.GetInt ("Tour02Coins", 4000);
		}
	}
	
	public static int Net_CoinMultiplier {
		set {
			PlayerPrefs.SetInt ("Net_CoinMultiplier", value);
			PlayerPrefs.Save ();
		}
		
		get {
			return PlayerPrefs.GetInt ("Net_CoinMultiplier", 4000);
		}
	}
	
	public static int Tour03Coins {
		set {
			PlayerPrefs.SetInt ("Tour03Coins", value);
			PlayerPrefs.Save ();
		}
		
		get {
			return PlayerPrefs.GetInt ("Tour03Coins", 8000);
		}
	}
	
	
	public static int Tour04Coins {
		set {
			PlayerPrefs.SetInt ("Tour04Coins", value);
			PlayerPrefs.Save ();
		}
		
		get {
			return PlayerPrefs.GetInt ("Tour04Coins", 12000);
		}
	}
	
	/// <summary>
	/// The player's team is read straight from the "PlayerTeam" key, not through a property.
	/// Country names and franchise names share one switch, and a missing key (which reads as an
	/// empty string) or an unknown name returns null.
	/// </summary>
	public static string getAbbrevaitedTeams() {
		string playerprefs = PlayerPrefs.GetString ("PlayerTeam");
		switch (playerprefs) {
		case "India":	return "IND";
			
		case("Australia"):	return "AUS";
		
		case("England"):	return "ENG";
		
		case("Sri Lanka"):	return "SL";
		
		case("Pakistan"):	return "PAK";
		
		case("West Indies"):	return "WI";
		
		case("South Africa"):	return "SA";
		
		case("New Zealand"):	return "NZ";
			
		case("Bangladesh"):	return "BAN";
			
		case("Zimbabwe"):	return "ZIM";

		case("Ireland"):	return "IRE";
			
		case("U.A.E"):	return "U.A.E";

		case("Scotland"):	return "SCO";
			
		case("Afghanistan"):	return "AFG";
			
		case("Bangalore Blasters"):	return "BAN";
			
		case("Delhi Fighters"):	return "DEL";
			
		case("Chennai Strikers"):	return "CHE";
			
		case("Kolkata Wildcats"):	return "KOL";
			
		case("Mumbai Champions"):	return "MUM";
			
		case("Rajasthan Warriors"):	return "RAJ";
			
		case("Punjab Lions"):	return "PUN";
			
		case("Hyderabad Heroes"):	return "HYD";

		default:						return null;
		}
		
	}
	/// <summary>
	/// This applies the same table to currentOpponent. A null currentOpponent matches no case and
	/// falls to the default, so the result is null rather than an exception.
	/// </summary>
	public static string getAbbrevaitedOppTeams() {
		switch (currentOpponent) {
		case "India":	return "IND";
			
		case("Australia"):	return "AUS";
			
		case("England"):	return "ENG";
			
		case("Sri Lanka"):	return "SL";
			
		case("Pakistan"):	return "PAK";
			
		case("West Indies"):	return "WI";
			
		case("South Africa"):	return "SA";
			
		case("New Zealand"):	return "NZ";
			
		case("Bangladesh"):	return "BAN";
			
		case("Zimbabwe"):	return "ZIM";

		case("Ireland"):	return "IRE";
			
		case("U.A.E"):	return "U.A.E";

		case("Scotland"):	return "SCO";
			
		case("Afghanistan"):	return "AFG";

		case("Bangalore Blasters"):	return "BAN";
			
		case("Delhi Fighters"):	return "DEL";
			
		case("Chennai Strikers"):	return "CHE";
			
		case("Kolkata Wildcats"):	return "KOL";
			
		case("Mumbai Champions"):	return "MUM";
			
		case("Rajasthan Warriors"):	return "RAJ";
			
		case("Punjab Lions"):	return "PUN";
			
		case("Hyderabad Heroes"):	return "HYD";
			
		default:						return null;
		}
		
	}
	
	/// <summary>
	/// Scores are grouped into buckets of ten up to 50, then into wider buckets. For example, 75
	/// gives "51-100", 500 gives "301-500" and 501 gives "500 and more". Only negative scores reach
	/// the final else and return null.
	/// </summary>
	public static string scoreRange(int score) {
		
		if (score >= 0 && score <= 10) {
			return "0-10";
		} else if (score >= 11 && score <= 20) {
			return "11-20";
		} else if (score >= 21 && score <= 30) {
			return "21-30";
		} else if (score >= 31 && score <= 40) {
			return "31-40";
		} else if (score >= 41 && score <= 50) {
			return "41-50";
		} else if (score >= 51 && score <= 100) {
			return "51-100";
		} else if (score >= 101 && score <= 150) {
			return "101-150";
		} else if (score >= 151 && score <= 200) {
			return "151-200";
		} else if (score >= 201 && score <= 300) {
			return "201-300";
		} else if (score >= 301 && score <= 500) {
			return "301-500";
		} else if (score >= 501) {
			return "500 and more";
		} else {
			return null;
		}
		
	}
	
	/// <summary>
	/// The text is chosen by ChallengeScript.currentChallenge, and any value outside 1 to 20
	/// returns null.
	/// </summary>
	public static string challengeFullName(int challengeno) {
		switch (ChallengeScript.currentChallenge) {
			
		case 1:						return "Hit a four";
			
		case 2:						return "Hit a six";
			
		case 3:						return "Score 10 runs in the over";
			
		case 4:						return "Hit 6 boundaries in 2 Overs";
			
		case 5:						return "Hit 3 Fours in 1 Over";
			
		case 6:						return "Hit 3 Sixes in 1 Over";
			
		case 7:						return "Score 20 runs in an over";
			
		case 8:						return "Hit every ball of an over";
			
		case 9:						return "Don't lose a wicket in 5 overs";
			
		case 10:						return "Hit 6 fours in 2 Overs";
			
		case 11:						return "Score 30 runs in 2 overs";
			
		case 12:						return "Score 50 runs in 30 balls";
			
		case 13:						return "Score 100 runs in 50 balls";
			
		case 14:						return "Hit every ball till 2 overs";
			
		case 15:						return "Hit 6 Sixes in 2 Overs";
			
		case 16:						return "Score 50 runs in 2 overs";
			
		case 17:						return "Don't lose a wicket in 10 overs";
			
		case 18:						return "Score 100 runs in 36 balls";
			
		case 19:						return "Hit 3 Consecutive fours";
			
		case 20:						return "Hit 3 Consecutive sixes";
			
		default:						return null;
		}
	}
	
	/// <summary>
	/// The label is chosen by ChallengeScript.currentChallenge, and each label ends with " - ".
	/// Unlike challengeFullName, an unknown value returns "Other" instead of null.
	/// </summary>
	public static string challengeName(int challengeno) {
		
		switch (ChallengeScript.currentChallenge) {
			
		case 1:						return "NPM - Challenges - Hit a four - G1 - ";
			
		case 2:						return "NPM - Challenges - Hit a six - G1 - ";
			
		case 3:						return "NPM - Challenges - Score 10 in 1 over - G1 - ";
			
		case 4:						return "NPM - Challenges - 6 boundaries 2 overs - G1 - ";
			
		case 5:						return "NPM - Challenges - 3 fours 1 over - G1 - ";
			
		case 6:						return "NPM - Challenges - 3 sixes 1 over - G2 - ";
			
		case 7:						return "NPM - Challenges - Score 20 in 1 over - G2 - ";
			
		case 8:						return "NPM - Challenges - Hit every ball in 1 over - G2 - ";
			
		case 9:						return "NPM - Challenges - lose no wicket till 5 overs - G3 - ";
			
		case 10:						return "NPM - Challenges - 6 fours 2 overs - G3 - ";
			
		case 11:						return "NPM - Challenges - Score 30 in 2 overs - G3 - ";
			
		case 12:						return "NPM - Challenges - Score 50 in 30 balls - G3 - ";
			
		case 13:						return "NPM - Challenges - Score 100 in 50 balls - G3 - ";
			
		case 14:						return "NPM - Challenges - Hit every ball in 2 overs - G4 - ";
			
		case 15:						return "NPM - Challenges - 6 Sixes in 2 Overs - G4 - ";
			
		case 16:						return "NPM - Challenges - Score 50 in 2 overs - G4 - ";
			
		case 17:						return "NPM - Challenges - lose no wicket till 10 over - G4 - ";
			
		case 18:						return "NPM - Challenges - Score 100 in 36 balls - G4 - ";
			
		case 19:						return "NPM - Challenges - 3 Consecutive fours - G2 - ";
			
		case 20:						return "NPM - Challenges - 3 Consecutive sixes - G2  - ";
			
		default:						return "Other";
		}
	}
	
	
	/// <summary>
	/// upcomingMatch is the 1-based number of the next match: matchesPlayed 2 gives "M 3".
	/// isFinal is checked before the round in every tournament.
	/// </summary>
	public static string forFlurry() {
		int upcomingMatch=matchesPlayed+1;
		// The "Tournament in Progress" key is read again for each comparison. For Tournament1, any
		// round produces an "R n - M m" label. For Tournaments 2 to 4, a round outside the listed
		// branches drops to the final "Other"; for example, Tournament2 in round 3 ends there.
		if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament1") {
			if (isFinal) {
				return "TM - TNC - Final - ";
			} else {
				return "TM - TNC - R " + currentRound + " - M " + upcomingMatch + " - ";
			}
		} else if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament2") {
			if (isFinal) {
				return "TM - CS - Final - ";
			} else if (currentRound == 1) {
				return "TM - CS - Match " + upcomingMatch + " - ";
			} else if (currentRound == 2) {
				return "TM - CS - Super 4 - Match " + upcomingMatch + " - ";
			}
		} else if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament3") {
			if (isFinal) {
				return "TM - WMC - Final - ";
			} else if (currentRound == 1) {
				return "TM - WMC - Match " + upcomingMatch + " - ";
			} else if (currentRound == 2) {
				return "TM - WMC - Super 6 - Match " + upcomingMatch + " - ";
			} else if (currentRound == 3) {
				return "TM - WMC - Semi Final - ";
			}
		} else if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament4") {
			if (isFinal) {
				return "TM - PL - Final - ";
			} else if (currentRound == 1) {
				return "TM - PL - R 1 - M " + upcomingMatch + " - ";
			} else if (currentRound == 2) {
				return "TM - PL - R 2 - M " + upcomingMatch + " - ";
			} else if (currentRound == 3) {
				return "TM - PL - Semi Final - ";
			}
		}
		
		return "Other";
	}
	
	/// <summary>
	/// This maps the current screen to an analytics label. The pre-match screen gets the tournament
	/// name, which is null when no known tournament is stored.
	/// </summary>
	public static string forShopFlurry() {
		
		if (currentScreen == ScreensEnum.ModeSelectionScreen) {
			return "MainScreen";
		} else if (currentScreen == ScreensEnum.TournamentSelectionScreen || currentScreen == ScreensEnum.PlayerSelectionScreen || currentScreen == ScreensEnum.OpponentSelectionScreen) {
			return "Tournament";
		} else if (currentScreen == ScreensEnum.PreMatchSelectionScreen) {
			return GetTournamentName ();
		} else if (currentScreen == ScreensEnum.CareerScreen) {
			return "Career";
		} else if (currentScreen == ScreensEnum.NetPracticeScreen) {
			return "Practice";
		}
		return "Other";
		
	}
	
	/// <summary>
	/// Challenge mode wins even when isNetPractice is also true. The method returns null when
	/// neither flag is set.
	/// </summary>
	public static string CurrentGameMode() {
		if(isNetPractice && !isChallengeMode) {
			return "Practice Mode";
		} else if (isChallengeMode) {
			return "Challenges";
		}
		return null;
	}
	
	public static int MyBatsmanLevel {
		set {
			PlayerPrefs.SetInt ("MyBatsmanLevel", value);
			PlayerPrefs.Save ();
		}
		
		get {
			return PlayerPrefs.GetInt ("MyBatsmanLevel");
		}
	}
	
	/// <summary>
	/// A missing key reads as an empty string, matches none of the four names and falls through to
	/// null.
	/// </summary>
	public static string GetTournamentName() {
		if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament1") {
			return "Tri Nations";
		} else if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament2") {
			return "Champion Series";
		} else if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament3") {
			return "World Masters";
		} else if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament4") {
			return "Premier League";
		}
		return null;
	}
	
	/// <summary>
	/// This shows a native alert dialog through the Prime31 Etcetera plugin for Android, with one
	/// OK button.
	/// </summary>
	public static void NoNetworkAvailable() {
		Prime31.EtceteraAndroid.showAlert ("Not Connected", "Network not available!", "OK");
	}
	
	public static void BillingNotSupported() {
		Prime31.EtceteraAndroid.showAlert ("Action Required", "Please open Google Play Store on your Device and add your Account and restart the game.", "OK");
	}
	
	/// <summary>
	/// The parameters share names with the static fields, so the assignments use the GameConstants
	/// prefix to reach the fields.
	/// </summary>
	public static void currentAndPreviousScreen(ScreensEnum currentScreen, ScreensEnum previousScreen) {
		GameConstants.currentScreen = currentScreen;
		GameConstants.previousScreen = previousScreen;
	}
	
	/// <summary>
	/// This setting reads 0 until it is saved.
	/// </summary>
	public static int LocalPNSNotification {
		set {
			PlayerPrefs.SetInt ("LocalPNSNotification", value);
			PlayerPrefs.Save ();
		}
		
		get {
			return PlayerPrefs.GetInt ("LocalPNSNotification",0);
		}
	}
}
