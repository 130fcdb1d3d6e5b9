/*
 * Switches the shop between its coin, power-shot and trainer tabs, each paired with a tab
 * highlight. The static currentShopScreen, set before the shop loads, picks the opening tab in
 * Start and is then emptied so that later loads keep the scene default. Escape handling and
 * DestroyShop remove the "ShopScene" object and refresh the coin and power-shot displays.
 */
using UnityEngine;

public class StoreVisibilityScript : MonoBehaviour {
    public GameObject coinScreen, powershotScreen, trainerScreen ,tab1Object, tab2Object, tab3Object,bowlingPanel,battingPanel;
    public static string currentShopScreen;
    private bool _showScreens = false;


	void Start(){
		// An empty or unmatched name leaves the screens as they were set up in the scene.
		if (currentShopScreen == "CoinsScreen") {
			hideAllScreens();
			coinScreen.SetActive (true);
			
			tab1Object.SetActive (true);
			
			
			
			currentShopScreen=string.Empty;
		}
		
		if (currentShopScreen == "PowerShotsScreen") {
			hideAllScreens();
			powershotScreen.SetActive (true);
			
			tab2Object.SetActive (true);
			
			currentShopScreen=string.Empty;
		}
		
		if (currentShopScreen == "TrainerScreenBatting") {
			hideAllScreens();
			trainerScreen.SetActive (true);
			
			tab3Object.SetActive (true);
			
			battingPanel.SetActive (true);
			bowlingPanel.SetActive (false);
			
			currentShopScreen=string.Empty;
		}
		
		if (currentShopScreen == "TrainerScreenBowling") {
			hideAllScreens();
			trainerScreen.SetActive (true);
			
			tab3Object.SetActive (true);
			
			bowlingPanel.SetActive (true);
			battingPanel.SetActive (false);
			
			currentShopScreen=string.Empty;
		}
		
		
	}

    /// <summary>
    /// Whatever its earlier value, GameConstants.hasMoney ends up true.
    /// </summary>
    public void showCoinScreen()
    {
      		hideAllScreens(); 
      		if (GameConstants.hasMoney == true) {
				
			} else {
				GameConstants.hasMoney = true;
			}
      		coinScreen.SetActive (true);
      		tab1Object.SetActive (true);

    }

    public void showPowerShotScreen()
    {
		hideAllScreens(); 
		powershotScreen.SetActive (true);
		
		tab2Object.SetActive (true);
    }

    public void showTrainerScreen()
    {
		hideAllScreens(); 
		trainerScreen.SetActive (true);
		
		tab3Object.SetActive (true);
       
    }
    /// <summary>
    /// The batting and bowling sub-panels are left untouched; only Start sets them.
    /// </summary>
    void hideAllScreens()
    {
        coinScreen.SetActive(false);
        powershotScreen.SetActive(false);
        trainerScreen.SetActive(false);
        tab1Object.SetActive(false);
        tab2Object.SetActive(false);
        tab3Object.SetActive(false);
    }
		void Update(){


				// isBackLeft is set on key release, so one press destroys the shop once, not on
				// every frame the key is held.
				if (GameConstants.isBackLeft && Input.GetKeyDown (KeyCode.Escape)) {
						GameConstants.isBackLeft = false;
						DestroyShop ();
				}
				if (Input.GetKeyUp (KeyCode.Escape)) {
						GameConstants.isBackLeft = true;
				}
						
	}
		public void DestroyShop(){
		GameConstants.isShopScreenOn = false ;
		 GameConstants.isFeedbackOn = false;
		Destroy (GameObject.Find ("ShopScene"));
		CoinScript.CallUpdate (StoreHelper.totalUserCoins);
		PowerShotScript.CallUpdate (StoreHelper.totalPowerShots);
		
		
	}
}
