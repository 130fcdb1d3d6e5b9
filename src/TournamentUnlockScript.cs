/*
 * Shows which tournaments are open and handles the coin-unlock popup. OnEnable reads each
 * "TournamentN Unlocked" pref to clear the lock overlay, enable the button and tint the title.
 * showPopUp records the chosen tournament and shows either a win-to-unlock message or the yes/no
 * choice. yesBtnHandler then spends the matching GameConstants price, or sends the player to the
 * coin shop when coins are short.
 */
using UnityEngine;
using UnityEngine.UI;

public class TournamentUnlockScript : MonoBehaviour {

    public GameObject tournament2_Locked;
    public GameObject tournament3_Locked;
    public GameObject tournament4_Locked;

    public Button tournament2_Btn, tournament3_Btn,tournament4_Btn;

    public GameObject unlockPopup;
    public GameObject yesBtn;
    public GameObject NoBtn;
    public GameObject OkBtn;

    public Text displayText;
	private MenuScreenScript menuscreenscript;
    private int tournNo;

	public Text powercup_text, championsCup_text, premierKnockout_text;

	/// <summary>
	/// A missing key reads as 0, which counts as locked here and gets the white title.
	/// </summary>
	void OnEnable(){
		// -1 is locked, 1 open (bought, or opened by a win), 2 won; both 1 and 2 count as open.
		if (PlayerPrefs.GetInt ("Tournament4 Unlocked")>=1) {
			this.tournament4_Locked.SetActive(false);
			this.tournament4_Btn.interactable = true;
			premierKnockout_text.color =  new Color(1f,0.76f,0f,1f);
		}
		else
			premierKnockout_text.color =  new Color(1f,1f,1f,1f);
		
		if (PlayerPrefs.GetInt ("Tournament3 Unlocked")>=1) {
			this.tournament3_Locked.SetActive(false);
			this.tournament3_Btn.interactable = true;
			championsCup_text.color =  new Color(1f,0.76f,0f,1f);
		}else{
			championsCup_text.color =  new Color(1f,1f,1f,1f);
		}
		
		if (PlayerPrefs.GetInt ("Tournament2 Unlocked")>=1) {
			this.tournament2_Locked.SetActive(false);
			this.tournament2_Btn.interactable = true;
			powercup_text.color =  new Color(1f,0.76f,0f,1f);
		}
		else{
			powercup_text.color =  new Color(1f,1f,1f,1f);
		}	
	}

    public void yesBtnHandler()
    {
		
        GameConstants.isFeedbackOn = false;
        unlockPopup.SetActive(false);
		// Looked up by object name on each call, so a "MenuScreenScript" object must exist in the
		// scene.
		menuscreenscript = GameObject.Find ("MenuScreenScript").GetComponent<MenuScreenScript>();
        if (tournNo == 2)
        {
            // Example: with 5000 coins and a price of 3000, the tournament opens and 2000 coins
            // remain.
            if (StoreHelper.totalUserCoins >= GameConstants.Tour02Coins)
            {
                // A bought tournament is open (1); 2 is kept for a tournament won.
                PlayerPrefs.SetInt("Tournament2 Unlocked", 1);
                StoreHelper.totalUserCoins = StoreHelper.totalUserCoins - GameConstants.Tour02Coins;
                CoinScript.CallUpdate(StoreHelper.totalUserCoins);
                tournament2_Locked.SetActive(false);
                tournament2_Btn.interactable = true;
            }
            else
			{
				// "CoinsScreen" is the same name StoreVisibilityScript.Start checks to open on the
				// coin tab.
				menuscreenscript.loadShop("CoinsScreen");
				
			}
        }

        if (tournNo == 3)
        {
            if (StoreHelper.totalUserCoins >= GameConstants.Tour03Coins)
            {
                PlayerPrefs.SetInt("Tournament3 Unlocked", 1);
                StoreHelper.totalUserCoins = StoreHelper.totalUserCoins - GameConstants.Tour03Coins;
                CoinScript.CallUpdate(StoreHelper.totalUserCoins);
                tournament3_Locked.SetActive(false);
                tournament3_Btn.interactable = true;
            }
            else
			{
				menuscreenscript.loadShop("CoinsScreen");
				
			}
        }
        if (tournNo == 4)
        {
            if (StoreHelper.totalUserCoins >= GameConstants.Tour04Coins)
            {
                PlayerPrefs.SetInt("Tournament4 Unlocked", 1);
                StoreHelper.totalUserCoins = StoreHelper.totalUserCoins - GameConstants.Tour04Coins;
                CoinScript.CallUpdate(StoreHelper.totalUserCoins);
                tournament4_Locked.SetActive(false);
                tournament4_Btn.interactable = true;
            }
            else
			{
				menuscreenscript.loadShop("CoinsScreen");
				
			}
        }
    }

    /// <summary>
    /// Sets isFeedbackOn while the popup is up; both button handlers clear it.
    /// </summary>
    public void showPopUp(int tournament)
    {
        GameConstants.isFeedbackOn = true;
        tournNo = tournament;

        unlockPopup.SetActive(true);
        if (tournament == 2)
        {
            // Only −1 swaps in the OK-only message; 0 or an open value leaves the popup text and
            // buttons as they already are.
            if (PlayerPrefs.GetInt("Tournament2 Unlocked") == -1)
            {
                displayText.text = "Unlock by Winning Champions Cup";
                yesBtn.SetActive(false);
                NoBtn.SetActive(false);
                OkBtn.SetActive(true);
            }
        }

        if (tournament == 3)
        {
            if (PlayerPrefs.GetInt("Tournament3 Unlocked") == -1)
            {
                displayText.text = "Unlock by Winning Premier Knockout";
                yesBtn.SetActive(false);
                NoBtn.SetActive(false);
                OkBtn.SetActive(true);
            }
        }
        if (tournament == 4)
        {
            if (PlayerPrefs.GetInt("Tournament4 Unlocked") == -1)
            {
                displayText.text = "Unlock by Winning Tri Series Cup";
                yesBtn.SetActive(false);
                NoBtn.SetActive(false);
                OkBtn.SetActive(true);
            }
        }
    }

    public void noBtnHandler()
    {
        GameConstants.isFeedbackOn = false;
        unlockPopup.SetActive(false);
    }
}
