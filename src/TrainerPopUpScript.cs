/*
 * Runs the confirm pop-up for paid match helpers: a batting coach for 300 coins, a bowling coach
 * for 400 and the bookie for 500. showPopUp checks whether the helper is already on and whether
 * StoreHelper.totalUserCoins covers the price. It then shows a yes/no question, shows an okay-only
 * notice, or sends the player to buy coins. YesBtnHandler acts on the remembered option: it
 * deducts the price, sets the GameConstants flag and refreshes the coin display.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrainerPopUpScript : MonoBehaviour {

	public GameObject popUp;
	public Text displayText;
	public GameObject yesBtn;
	public GameObject noBtn;
	public GameObject okayBtn;

	/// <summary>
	/// showPopUp writes this and YesBtnHandler reads it, so showPopUp must run first.
	/// </summary>
	string selectedOption;
	private StoreVisibilityScript storevisiblity;
	public GameObject battingBtn;
	public GameObject bowlingBtn;
	public GameObject bookieBtn;


	public void showPopUp(string btnName){
		// Both button handlers set this back to false.
		GameConstants.isFeedbackOn = true;

		// The BookieMain branch never uses storevisiblity, since it loads ShopScene when short of
		// coins, so the StoreScript lookup is skipped for it.
		if(btnName != "BookieMain"){
		storevisiblity = GameObject.Find ("StoreScript").GetComponent <StoreVisibilityScript> ();
		}

		// Starts from the yes/no layout, and the branches below switch to okay-only or hide the
		// pop-up.
		popUp.SetActive (true);
		yesBtn.SetActive (true);
		noBtn.SetActive (true);
		okayBtn.SetActive (false);
		selectedOption = btnName;
		
		if(btnName == "Batting") {
			
			if(!GameConstants.isBattingCoachOn){
				
				// A balance equal to the price is enough, but 299 coins sends the player to the
				// coin screen.
				if (StoreHelper.totalUserCoins >= 300){
					
					displayText.text = "Are you sure you want to hire a Batting Coach?";
					
				}
				else {
					// When short of coins, the pop-up closes, hasMoney is cleared and the store's
					// coin screen opens.
					popUp.SetActive (false);
					GameConstants.hasMoney = false;
					storevisiblity.showCoinScreen ();
				}
			}
			else {
				
				popUp.SetActive (true);
				yesBtn.SetActive (false);
				noBtn.SetActive (false);
				okayBtn.SetActive (true);
				
				displayText.text = "Batting coach has been already hired for the next match";
			}
		} else if(btnName == "Bowling"){
			
			if(!GameConstants.isBowlingCoachOn){
				if (StoreHelper.totalUserCoins >= 400){
					
					displayText.text = "Are you sure you want to hire a Bowling Coach?";
					
				}
				else {
					GameConstants.hasMoney =false;
					popUp.SetActive (false);
					storevisiblity.showCoinScreen ();
				}
			}
			else {
				popUp.SetActive (true);
				yesBtn.SetActive (false);
				noBtn.SetActive (false);
				okayBtn.SetActive (true);
				
				displayText.text = "Bowling coach has been already hired for the next match";
			}
		} else if(btnName == "Bookie"){

			if(!GameConstants.isBookieOn){	
				if (StoreHelper.totalUserCoins >= 500){
					displayText.text = "Are you sure you want to activate Bookie?";
				}
				else {
					GameConstants.hasMoney =false;
					popUp.SetActive (false);
					storevisiblity.showCoinScreen ();
				}
			}
			else {
				popUp.SetActive (true);
				yesBtn.SetActive (false);
				noBtn.SetActive (false);
				okayBtn.SetActive (true);
				
				displayText.text = "Bookie has been already activated for the next match";

			}

		} else if(btnName == "BookieMain"){
			
			if(!GameConstants.isBookieOn){	
				if (StoreHelper.totalUserCoins >= 500){
					displayText.text = "Are you sure you want to activate Bookie?";
				}
				else {
					GameConstants.hasMoney =false;
					popUp.SetActive (false);
					// Loads the shop additively, on its coins page, on top of the current scene.
					StoreVisibilityScript.currentShopScreen = "CoinsScreen";
					GameConstants.isShopScreenOn = true;
					Application.LoadLevelAdditive ("ShopScene");
				}
			}
			else {
				popUp.SetActive (true);
				yesBtn.SetActive (false);
				noBtn.SetActive (false);
				okayBtn.SetActive (true);
				
				displayText.text = "Bookie has been already activated for the next match";
				
			}
			
		}
	}

	public void YesBtnHandler(){
		GameConstants.isFeedbackOn = false;

		// Switches to the okay-only layout for the result message.
		popUp.SetActive (true);
		yesBtn.SetActive (false);
		noBtn.SetActive (false);
		okayBtn.SetActive (true);

		if(selectedOption == "Batting") {
			
			// The flag is checked again here but the balance is not, so this relies on showPopUp's
			// check having run first.
			if(!GameConstants.isBattingCoachOn){
				displayText.text = "Batting Coach successfully hired for the next match";
				GameConstants.isBattingCoachOn = true;
				// Example: 1000 coins become 700, and CoinScript gets the new total.
				StoreHelper.totalUserCoins = StoreHelper.totalUserCoins - 300;
				CoinScript.CallUpdate (StoreHelper.totalUserCoins);
				
			}}
		else if(selectedOption == "Bowling"){
			
			if(!GameConstants.isBowlingCoachOn){
				displayText.text = "Bowling Coach successfully hired for the next match";
				GameConstants.isBowlingCoachOn = true;
				StoreHelper.totalUserCoins = StoreHelper.totalUserCoins - 400;
				// The bowling coach and both bookie options call activeCheats, but the batting
				// coach does not.
				ScoreGeneratorScript.activeCheats();
				CoinScript.CallUpdate (StoreHelper.totalUserCoins);
			}}else if(selectedOption == "Bookie"){
				
				if(!GameConstants.isBookieOn){
					displayText.text = "Bookie's help taken for the next match";
					GameConstants.isBookieOn = true;
					StoreHelper.totalUserCoins = StoreHelper.totalUserCoins - 500;
					ScoreGeneratorScript.activeCheats();
					CoinScript.CallUpdate (StoreHelper.totalUserCoins);
			}
		} else if(selectedOption == "BookieMain"){
			
			if(!GameConstants.isBookieOn){
				displayText.text = "Bookie's help taken for the next match";
				GameConstants.isBookieOn = true;
				StoreHelper.totalUserCoins = StoreHelper.totalUserCoins - 500;
				ScoreGeneratorScript.activeCheats();
				CoinScript.CallUpdate (StoreHelper.totalUserCoins);
			}

		}



	}

	/// <summary>
	/// Closes the pop-up with no change to coins or flags.
	/// </summary>
	public void NoBtnHandler(){
		GameConstants.isFeedbackOn = false;
		popUp.SetActive (false);
	}
}
