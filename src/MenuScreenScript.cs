/*
 * Runs the main menu: profile entry, batting-style choice, tournament selection, the
 * resume-or-discard prompt for a saved tournament, opening the shop and buying the bookie. Start
 * caches the sibling MenuVisibilityScript and the scene objects named TournamentScript and
 * CareerScript, and later button handlers use them, so those handlers need Start to have run.
 * Saved progress lives in the PlayerPrefs key "Tournament in Progress", where "None" means nothing
 * is saved. checkIfNewOrContinueGame reads that key, continueClicked resumes the saved tournament
 * and newGameClicked clears it and reloads the menu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class MenuScreenScript : MonoBehaviour {
	public string battingStyle="Right";
	public GameObject continueBtn;
	public GameObject profileContinueBtn;
	public GameObject progressPopup;
	public Text progressText;
	MenuVisibilityScript menuvisibilityscript;
	TournamentScript tournamentscript;
	CareerScript careerscript;
	public InputField inputText;
	public bool _clicked =false;
	void Awake(){
		MoPubAndroid.showBanner(true);
		// The main score starts only when the current clip is "crowd"; any other clip is left
		// playing.
		if(SoundManager.ClipName() =="crowd"){
			SoundManager.PlayMainScore();
		}
	}
	// Use this for initialization
	void Start () {
		GameConstants.isIntroStarted =true;
		progressPopup.SetActive(false);
		menuvisibilityscript = GetComponent<MenuVisibilityScript>();
		tournamentscript = GameObject.Find ("TournamentScript").GetComponent<TournamentScript>();
		careerscript = GameObject.Find ("CareerScript").GetComponent<CareerScript>();
		// A default name is set before the check so the profile continue button starts visible.
		inputText.text="Player";
		checkForText();
	}
	
	public void loadTournamentSelectionScreen(){
	}
	
	public void checkForText(){
		// An empty name hides the continue button; any other text, even spaces, shows it.
		if(inputText.text.Length==0){
		profileContinueBtn.SetActive(false);
		}
		else{
			profileContinueBtn.SetActive(true);
		}
	}
	
	public void battingStyleFunc(bool hand){
		if(hand){
			battingStyle="Right";
		}
		else{
			battingStyle="Left";
		}
	}
	
	public void savePlayerProfile(){
		GameConstants.isProfileScreenOn=false;
		GameConstants.isProfileClicked=false;
		menuvisibilityscript.feedbackBtn.SetActive(true);
		PlayerPrefs.SetString("Player Profile Name",inputText.text);
		PlayerPrefs.SetString("Player Batting Style",battingStyle);
		PlayerPrefs.SetString("PlayerTeam","India");
		if(GameConstants.isFirstTimeBatSelection){
			GameConstants.isFirstTimeBatSelection=false;
		}
		// careerscript is assigned in Start, so this must not run before Start.
		careerscript.init();
	}
	
	
	// Update is called once per frame
	void Update () {
		checkForText();
	}
	
	public void tournamentSelected(string tournament){
		PlayerPrefs.SetString("SelectedTournament",tournament);
		GameConstants.currentTournament=tournament;
		}
	
	//CHECK FOR NEW GAME OR CONTINUE
	public void checkIfNewOrContinueGame(){
		// GetString returns an empty string for a missing key, and that also passes this test; no
		// case matches it, so no popup shows but isFeedbackOn is still set.
		if(PlayerPrefs.GetString("Tournament in Progress")!="None"){
		  GameConstants.isFeedbackOn=true;

			switch(PlayerPrefs.GetString("Tournament in Progress")){
				case "Tournament1" : progressPopup.SetActive(true);
									progressText.text="Tri-Series Tournament in progress. \nWould you like to discard it?";
				break;
				
				case "Tournament2" : progressPopup.SetActive(true);
									progressText.text="Power Cup Tournament in progress. \nWould you like to discard it?";
				break;
				
				case "Tournament3" : progressPopup.SetActive(true);
									progressText.text="Champions Cup Tournament in progress. \nWould you like to discard it?";
				break;

					case "Tournament4" : progressPopup.SetActive(true);
					progressText.text="Premier Knockout is in progress. \nWould you like to discard it?";
					break;
			}
		} 
	}
	//CONTINUE GAME CLICKED
	public void continueClicked(){
		GameConstants.isFeedbackOn=false;
		menuvisibilityscript.preMatchScreenVisiblity();
		tournamentscript.loadExistingGame();
	}
	//NEW GAME IS CLICKED
	public void newGameClicked(){
		// The knockout keeps seven values, knock_0 to knock_6, and all are zeroed before the save
		// is discarded.
		if(PlayerPrefs.GetString("Tournament in Progress")=="Tournament4"){
			for(int i=0;i<7;i++){
				PlayerPrefs.SetInt("knock_"+i,0);
			}
		}

		GameConstants.isFeedbackOn=false;
			PlayerPrefs.SetString("Tournament in Progress","None");
			GameConstants.currentAndPreviousScreen(ScreensEnum.PlayerSelectionScreen,ScreensEnum.None);
			Application.LoadLevel("Blank");
			Application.LoadLevel("MenuScene");
		
	}
	
	public void loadShop(string value){
		StoreVisibilityScript.currentShopScreen=value;
		GameConstants.isShopScreenOn=true;
		// Additive, so the shop opens on top of the menu without unloading it.
		Application.LoadLevelAdditive("ShopScene");
		
	}
	
	//------Hack to delete existing save
	public void resetTourney(){
		PlayerPrefs.SetString("Tournament in Progress","None");
	}
	
	//----BOOKIE IS ACTIVATED
	public void activateBookie(){
		// With 1500 coins and the bookie off, coins drop to 500 and cheats turn on; with 999
		// coins, or with the bookie already on, nothing changes.
		if(StoreHelper.totalUserCoins>=1000 && !GameConstants.isBookieOn){
			
			GameConstants.isBookieOn=true;
			StoreHelper.totalUserCoins-=1000;
			ScoreGeneratorScript.activeCheats();
		}
	}
}	
