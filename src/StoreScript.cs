/*
 * Runs the in-game shop: coin and power-shot purchases through the billing helpers, coin-priced
 * trainers, a free-coins button on a cooldown, rewarded video ads and a shared message popup.
 * Start sets the free-coin button state and fills the power-shot price labels from saved prefs.
 * The three OpenStore entry points each count and log their source, then share one coroutine that
 * loads the stored power-shot amounts before showing the shop. Ad rewards are not paid in the show
 * call: Update polls UnityAdsHelper.adIsCompleted, grants the shot and shows the popup.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;

public class StoreScript : MonoBehaviour {
	public GameObject Btn_Free, TimeKeeper;
	public Text _10kprice, _30kprice, _50kprice,_20psprice,_50psprice,_100psprice;
	private StoreVisibilityScript storevisiblity;
	public Transform ShopScreen;
	public Text[] power_shot__blue,power_shot_white,power_shot_price;
	/// <summary>
	/// The five-slot default is replaced by the saved "Item Prices" array in Start.
	/// </summary>
	public string[]	power_shot_string=new string[5];
	/// <summary>
	/// Holds the first StoreScript to wake; later instances leave it pointing at that first one.
	/// </summary>
	public static StoreScript _inst;
	public GameObject AdPopUp;
	public Text PopUpText;

	void Awake(){
		if (_inst == null) {
			_inst = this;
		}
	}

	/// <summary>
	/// Runs as a coroutine, so the free-coin check happens at once and the price labels are filled
	/// half a second later.
	/// </summary>
	IEnumerator Start () {
		// The visibility script must sit on this same GameObject; buyTrainers uses it to switch to
		// the coin tab.
		storevisiblity = GetComponent<StoreVisibilityScript> ();
		CheckTime ();
		yield return new WaitForSeconds (.5f);
		power_shot_string = PlayerPrefsX.GetStringArray ("Item Prices");

		// The saved price array must have at least as many entries as there are price labels, or
		// indexing it throws.
		for (int i=0; i<power_shot_price.Length; i++) {
			power_shot_price[i].text=power_shot_string[i];
		}
			}

	

	/// <summary>
	/// Network is checked before billing support, so with no connection the no-network message
	/// wins. A coins string other than the three cases does nothing.
	/// </summary>
	public void buyCoins(string coins)
	{
		if (Application.internetReachability != NetworkReachability.NotReachable) {
						if (GameConstants.isBillingSupported == true) {

								switch (coins) {
								case "10000":
										StoreHelper.BuyProduct ("com.ralnovan.wccc.10000coins", gameObject);
										break;
				
		
								case "30000":
										StoreHelper.BuyProduct ("com.ralnovan.wccc.30000coins", gameObject);
										
										break;
				
								case "50000":
										StoreHelper.BuyProduct ("com.ralnovan.wccc.50000coins", gameObject);
										
										break;
								}
						} else {
								GameConstants.BillingNotSupported ();
						}
		
				} else {
						GameConstants.NoNetworkAvailable ();
				}
		}
	/// <summary>
	/// Shows the free-coins button when the stored FreeCoins time is old enough, otherwise the
	/// timer. Checks run in order: at least 4 hours later on the clock, then a later day, month or
	/// year. Example: stored 9:xx, now 13:xx on the same day gives 13 − 9 = 4, so the button shows.
	/// </summary>
	private void CheckTime(){
		// A missing key reads as 0, so on first run either the hour passes or Day (at least 1)
		// exceeds 0, and the button shows.
		if (((DateTime.Now.Hour - PlayerPrefs.GetInt ("CurrentHour")) >= 4)) {
			Btn_Free.gameObject.SetActive (true);
			TimeKeeper.gameObject.SetActive (false);
			PlayerPrefsX.SetBool ("VideoTimer", false);
			
		} 
		else if ((DateTime.Now.Day > PlayerPrefs.GetInt ("CurrentDay"))) {
			Btn_Free.gameObject.SetActive (true);
			TimeKeeper.gameObject.SetActive (false);
			PlayerPrefsX.SetBool ("VideoTimer", false);
		}
		else if ((DateTime.Now.Month > PlayerPrefs.GetInt ("CurrentMonth"))) {
			Btn_Free.gameObject.SetActive (true);
			TimeKeeper.gameObject.SetActive (false);
			PlayerPrefsX.SetBool ("VideoTimer", false);
		}
		else if ((DateTime.Now.Year > PlayerPrefs.GetInt ("CurrentYear"))) {
			Btn_Free.gameObject.SetActive (true);
			TimeKeeper.gameObject.SetActive (false);
			PlayerPrefsX.SetBool ("VideoTimer", false);
		}
		else {
			Btn_Free.gameObject.SetActive (false);
			TimeKeeper.gameObject.SetActive (true);
			PlayerPrefsX.SetBool ("VideoTimer", true);
		}
	}


	/// <summary>
	/// Grants 100 coins and starts the cooldown that CheckTime later tests against the saved hour,
	/// day, month and year.
	/// </summary>
	public void FreeCoins() {
		StoreHelper.totalUserCoins = StoreHelper.totalUserCoins + 100;
		CoinScript.CallUpdate (StoreHelper.totalUserCoins);
		Btn_Free.gameObject.SetActive (false);
		TimeKeeper.gameObject.SetActive (true);
		PlayerPrefs.SetInt ("CurrentHour", DateTime.Now.Hour);
		PlayerPrefs.SetInt ("CurrentMinute", DateTime.Now.Minute);
		PlayerPrefs.SetInt ("CurrentSeconds", DateTime.Now.Second);
		PlayerPrefs.SetInt ("CurrentDay", DateTime.Now.Day);
		PlayerPrefs.SetInt ("CurrentMonth", DateTime.Now.Month);
		PlayerPrefs.SetInt ("CurrentYear", DateTime.Now.Year);
		PlayerPrefsX.SetBool ("VideoTimer", true);
		}

	

    /// <summary>
    /// Each known amount is logged as an event before its purchase is started. Unknown amounts fall
    /// through with no purchase and no event.
    /// </summary>
    public void buyPowerShots(string powershots)
    {
		Debug.Log("Buying PowerShots = " + powershots);
		if (Application.internetReachability != NetworkReachability.NotReachable) {
						if (GameConstants.isBillingSupported == true) {

								switch (powershots) {
								case "20":
				FlurryHelper.LogEvent ("Get Power Shots 20");
										InAppBilling9Games.instance.PurchaseItem ("7082c91da15c461eb4fee4d849b03863");
										
										break;
				
								case "50":
					FlurryHelper.LogEvent ("Get Power Shots 50");
										InAppBilling9Games.instance.PurchaseItem ("237ba1c946284b19b8d956153e3ddcd9");
					
										
										break;
				
								case "100":
					FlurryHelper.LogEvent ("Get Power Shots 100");
										InAppBilling9Games.instance.PurchaseItem ("3d0c349fc9814a7181c79feb30e4f56f");
					
					
										break;
				
								case "250":
					FlurryHelper.LogEvent ("Get Power Shots 250");
										InAppBilling9Games.instance.PurchaseItem ("fb975840504449b2afe382d96829ea1d");
					
					
										break;
				
								case "500":
					FlurryHelper.LogEvent ("Get Power Shots 500");

										InAppBilling9Games.instance.PurchaseItem ("8ae76e18ad284ede994283c8ff5533c3");
										break;
								}
						} else {
								GameConstants.BillingNotSupported ();
						}
		
				} else {
						GameConstants.NoNetworkAvailable ();
				}
    }

    /// <summary>
    /// Trainers cost coins only (300, 400, 500), yet a connection is still required. A trainer that
    /// is already on costs nothing and changes nothing. Example: with 350 coins, Batting leaves 50,
    /// while Bowling switches to the coin tab instead.
    /// </summary>
    public void buyTrainers(string trainers)
    {
		if (Application.internetReachability != NetworkReachability.NotReachable) {
						switch (trainers) {
						case "Batting":
								if (StoreHelper.totalUserCoins >= 300) {
										if (!GameConstants.isBattingCoachOn) {
												GameConstants.isBattingCoachOn = true;
												StoreHelper.totalUserCoins = StoreHelper.totalUserCoins - 300;
										}
								} else {
						storevisiblity.showCoinScreen();
								}
								break;
				
						case "Bowling":
								if (StoreHelper.totalUserCoins >= 400) {
										if (!GameConstants.isBowlingCoachOn) {
												GameConstants.isBowlingCoachOn = true;
												StoreHelper.totalUserCoins = StoreHelper.totalUserCoins - 400;
										}
								} else {
						storevisiblity.showCoinScreen();
								}
								break;
			
						case "Bookie":
								if (StoreHelper.totalUserCoins >= 500) {
										if (!GameConstants.isBookieOn) {
												GameConstants.isBookieOn = true;
												StoreHelper.totalUserCoins = StoreHelper.totalUserCoins - 500;
										}
								} else {
						storevisiblity.showCoinScreen();
								}
								break;
						}
				} else {
						GameConstants.NoNetworkAvailable ();
				}
    }


	/// <summary>
	/// The three OpenStore variants differ only in which counter they increment and the source they
	/// log. All of them open the shop through the same coroutine.
	/// </summary>
	public void OpenStore(){
		CareerScript.ShopFromPowerShotExhaust++;

		FlurryHelper.LogEvent ("Open Store","Source","Power Shot Exhaust","CounterPowerShotExhaust",CareerScript.ShopFromPowerShotExhaust.ToString());
		  StartCoroutine(Open_ShopScreen());
	}

	public void OpenStore_PauseScreen(){
		FlurryHelper.LogEvent ("PS - Shop");
		CareerScript.ShopFromPauseScreen++;
		FlurryHelper.LogEvent ("Open Store","Source","Pause screen","CounterPauseSceen",CareerScript.ShopFromPauseScreen.ToString());
		 StartCoroutine(Open_ShopScreen());
	}

	public void OpenStore_EndScreen(){
		FlurryHelper.LogEvent ("ES - Shop");
		CareerScript.ShopFromEndSceen++;
		FlurryHelper.LogEvent ("Open Store","Source","End Screen","CounterEndScreen",CareerScript.ShopFromEndSceen.ToString());
		StartCoroutine(Open_ShopScreen());
	}

   /// <summary>
   /// Copies the saved "Store_values" into StoreHelper, shows the shop at the end of the frame,
   /// then writes the amounts to both label sets one frame end later.
   /// </summary>
   private IEnumerator Open_ShopScreen(){
		
		// The saved array must hold at least five values for the reads below.
		load_challenge_scores._values = PlayerPrefsX.GetIntArray ("Store_values");
		StoreHelper.no_of_coins_1 = load_challenge_scores._values [0];
		StoreHelper.no_of_coins_2 = load_challenge_scores._values [1];
		StoreHelper.no_of_coins_3 = load_challenge_scores._values [2];
		StoreHelper.no_of_coins_4 = load_challenge_scores._values [3];
		StoreHelper.no_of_coins_5 = load_challenge_scores._values [4];
	 
	  yield return new WaitForEndOfFrame ();
	 
	  ShopScreen.gameObject.SetActive (true);
		
	  yield return new WaitForEndOfFrame ();
	  	 	
		for(int i=0;i<5;i++){ 
			 power_shot__blue [i].text = load_challenge_scores._values [i].ToString ();
			 power_shot_white [i].text = load_challenge_scores._values [i].ToString ();
		}

	
   }
 

   public void CloseStore ()
  	 {
	StartCoroutine(Close_ShopScreen());
  	 }
	
	/// <summary>
	/// Hides the shop at the end of the current frame instead of at once.
	/// </summary>
	private IEnumerator Close_ShopScreen(){
	
	  yield return new WaitForEndOfFrame ();
	
	  ShopScreen.gameObject.SetActive (false);
	
	}


    public void No_ads()
    {
 
    }

    public void Restore_Purchase()
    {

    }

	/// <summary>
	/// StoreHelper tells the shop that a purchase failed or that there is no network.
	/// </summary>
	void PurchaseCancelled(){
		PopUpText.text = "Purchase failed. Please try again later.";
		AdPopUp.SetActive (true);
	}

	/// <summary>
	/// Reuses the ad popup as a general message box; Ad_ok_button hides it again.
	/// </summary>
	void NoNetwork(){
		PopUpText.text = "Not Connected. Please check your internet connection and try again.";
		AdPopUp.SetActive (true);
	}

	/// <summary>
	/// Only starts the ad. The reward is paid by Update once the helper sets adIsCompleted. This
	/// and ShowAds_store differ only in the logged source.
	/// </summary>
	public void  ShowAds_lose_win(){
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			if (UnityAdsHelper.IsReady ()) {
				
				FlurryHelper.LogEvent ("Rewarded Video","Source","End Screen");
				
				UnityAdsHelper.ShowAd ("powerCricketT20_2016_ixriMexAndroidVideoReward", UnityAdsHelper._handleFinished);
			} else {
				PopUpText.text="No videos available currently. Please try again later.";
				AdPopUp.SetActive (true);
				
				
				
			}
		} else {
			PopUpText.text="Not Connected. Please check your internet connection and try again.";
			AdPopUp.SetActive (true);
			
			
		}


	}

	public void  ShowAds_store(){
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			if (UnityAdsHelper.IsReady ()) {
				
				FlurryHelper.LogEvent ("Rewarded Video","Source","Store");
				
				UnityAdsHelper.ShowAd ("powerCricketT20_2016_ixriMexAndroidVideoReward", UnityAdsHelper._handleFinished);
			} else {
				PopUpText.text="No videos available currently. Please try again later.";
				AdPopUp.SetActive (true);
				
				
				
			}
		} else {
			PopUpText.text="Not Connected. Please check your internet connection and try again.";
			AdPopUp.SetActive (true);
			
			
		}
	}

	public void Ad_ok_button(){
		AdPopUp.SetActive (false);
	}

	void Update()
	{
		// The flag is cleared before the popup is shown, so one finished ad gives one power shot and
		// one popup.
		if (UnityAdsHelper.adIsCompleted) {
			print("calling showing pop up"); 
			
			UnityAdsHelper.adIsCompleted = false;
			StoreHelper.totalPowerShots++;
			PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
		
			 ShowingPopUp();
			
		}
	
		// Escape closes the shop only while it is active in the hierarchy.
		if (Input.GetKeyUp(KeyCode.Escape) && ShopScreen.gameObject.activeInHierarchy) {
			CloseStore();
		}
	}

	void ShowingPopUp(){
		
		print("closed unity ads button pressed");
		PopUpText.text = "GREAT! You have earned a FREE Power Shot";
		AdPopUp.SetActive (true);
	}
}
