using System.Collections;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;

public class IntroScript : MonoBehaviour {

	public PrizesSignIn prizeSignIn;
	public GooglePlusScript googlePlusScript;
    public static bool cameFromIntro;
	public static bool cameFromStart_forPNS;
	public Image splashScreen;
	private bool bExitPopupShown = false;
	public GameObject exitPopup;

    public Button Sound_btn;

	public Sprite sound_off;
	public Sprite sound_on;

    public bool pressed;
	// Use this for initialization
	void Awake(){
		Application.targetFrameRate = 60;
		MoPubAndroid.showBanner (false);
        #if UNITY_ANDROID && !UNITY_EDITOR
        // recommended for debugging:
        PlayGamesPlatform.DebugLogEnabled = true;
		// Activate the Google Play Games platform
		PlayGamesPlatform.Activate();
		#endif
		AdMaker.CreateExitBanner ();

	}

	void Start () 
	{
		googlePlusScript.AutoAuthenticate();
		if (SplashScreen.splashShown)
			splashScreen.enabled = false;
		else
			Invoke ("DestroySplashScreen", 2f);

		GameConstants.isFinalTourneyWon = false;
		if (GameConstants.soundsEnabled)
			SoundManager.PlayMainScore ();
		pressed = !GameConstants.soundsEnabled;
		Sound_btn.image.sprite = pressed ? sound_off : sound_on;
		MoPubHelper.HideBanner ();
        

        if (!GameConstants.isIntroStarted)
        {
            Debug.Log("Fetching link please wait");
            GameConstants.currentAndPreviousScreen(ScreensEnum.IntroScreen, ScreensEnum.None);
            FlurryHelper.StartSession("FLURRY_API_KEY");
            if (PlayerPrefs.GetInt("First Time Play") == 0)
            {
                PlayerPrefs.SetInt("First Time Play", 1);
                GameConstants.isProfileScreenOn = true;
                PlayerPrefs.SetInt("Tournament1 Unlocked", 1);
                PlayerPrefs.SetInt("Tournament2 Unlocked", -1);
                PlayerPrefs.SetInt("Tournament3 Unlocked", -1);
                PlayerPrefs.SetInt("Tournament4 Unlocked", -1);
                GameConstants.isFirstTimeBatSelection = true;
            }

            StartCoroutine(FetchInterstitFreq());
        }
        cameFromIntro = true;
        if (PlayerPrefs.HasKey("PowerShotbalance"))
        {
            StoreHelper.totalPowerShots = PlayerPrefs.GetInt("PowerShotbalance");
        }
        else
        {
            StoreHelper.totalPowerShots = 25;
        }
        AdMaker.bCallExitBanner = false;
        AdMaker.bExitBannerCallLock = false;
    }

    // Update is called once per frame
    void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (!bExitPopupShown) {
				exitPopup.SetActive (true);
				bExitPopupShown = true;
			} else {
				bExitPopupShown = false;
                AdMaker.bCallExitBanner = false;
                AdMaker.bExitBannerCallLock = false;
                exitPopup.SetActive (false);
			}
		}
	}

	public void ExitYes(){
		Application.Quit ();
	}

	public void ExitNo(){
		bExitPopupShown = false;
        AdMaker.bCallExitBanner = false;
        AdMaker.bExitBannerCallLock = false;
        exitPopup.SetActive (false);
	}

	public void OpenStaticExitAd()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.ralnovan.worldcupcricketchamp&referrer=utm_source%3Dexit%26utm_campaign%3Dwcc_android_exit");
	}


    IEnumerator FetchInterstitFreq()
    {
        Debug.Log("Fetching DATA");
        WWW req = new WWW(GameConstants.INTERS_FREQUENCY_LINK);

        yield return req;
        if (req.error == null)
        {
            Debug.LogError("AxS --> WWW text was " + req.text);
            System.Collections.Hashtable reqData = (System.Collections.Hashtable)MiniJSONModified.jsonDecode(req.text);
            System.Collections.Hashtable result = reqData["result"] as System.Collections.Hashtable;
            System.Collections.Hashtable extras = result != null ? result["extras"] as System.Collections.Hashtable : null;
            System.Collections.Hashtable prizes = result != null ? result["prizes"] as System.Collections.Hashtable : null;

            if (result != null)
            {
                int newFreq = GameConstants.InterstitFreq;
                int newFreq_tour = GameConstants.InterstitFreq_Tour;
                int newFreq_super = GameConstants.InterstitFreq_superover;

                    int coins_Tour02 = GameConstants.Tour02Coins;
                    int coins_Tour03 = GameConstants.Tour03Coins;
                    int coins_Tour04 = GameConstants.Tour04Coins;
                    int coins_NetPractice = GameConstants.Net_CoinMultiplier;
                    int newFreq02 = GameConstants.InterstitFreq_Tour;

                        if (result["interstitial_freq "] != null)
                        {
                            bool isInt = int.TryParse(result["interstitial_freq "].ToString().Trim(), out newFreq);
                            if (isInt)
                            {
                                GameConstants.InterstitFreq = newFreq;
                                Debug.Log("New Freq is " + GameConstants.InterstitFreq);
                            }
                            
                            if (prizes != null)
                            {
                                if ((prizes["prize_popup"] as string) != "")
                                    GameConstants.prizesActive = true;
                                else
                                    GameConstants.prizesActive = false;
                            }
                            else
                                Debug.LogError("AxS --> Prizes is NULL!");

                        if (result["extras"] != null)
                        {
                            Debug.LogError("AxS --> Extras was not null. Trying to pick up tour_freq");
                            bool isInt_tour = int.TryParse(extras["tour_freq"].ToString().Trim(), out newFreq_tour);
                            Debug.LogError("AxS --> Parsing tour_freq was success? "+isInt_tour);
                            if (isInt_tour)
                            {
                                GameConstants.InterstitFreq_Tour = newFreq_tour;
                                print("gameconstants tour : " + GameConstants.InterstitFreq_Tour);
                                Debug.LogError("AxS --> SUCCESS ASSIGN! InterstitFreq_Tour! " + GameConstants.InterstitFreq_Tour);
                            }
                            else
                            {
                                Debug.LogError("AxS --> COULD NOT ASSIGN InterstitFreq_Tour!"); ;
                            }
                            
                        }
                        else
                        {
                            Debug.LogError("Extras is null!");
                        }

                        if (result["extras"] != null)
                        {
                            Debug.LogError("AxS --> Extras was not null. Trying to pick up super_ovr_freq");
                            bool isInt_super = int.TryParse(extras["super_ovr_freq"].ToString().Trim(), out newFreq_super);
                            Debug.LogError("AxS --> Parsing super_ovr_freq was success? " + isInt_super);
                            if (isInt_super)
                            {
                                GameConstants.InterstitFreq_superover = newFreq_super;
                                print("gameconstants super : " + GameConstants.InterstitFreq_superover);
                                Debug.LogError("AxS --> SUCCESS ASSIGN! InterstitFreq_superover! " + GameConstants.InterstitFreq_superover);
                            }
                            else
                            {
                                Debug.LogError("AxS --> COULD NOT ASSIGN InterstitFreq_superover!"); ;
                            }

                        }
                        else
                        {
                            Debug.LogError("Extras is null!");
                        }




                }
            }
        }

       prizeSignIn.ActivatePrizes();
       googlePlusScript.AutoAuthenticate();
        
    }

	public void StartGame()
	{
        GameConstants.currentAndPreviousScreen(ScreensEnum.ModeSelectionScreen, ScreensEnum.IntroScreen);
        MoPub.showBanner(false);
        Debug.Log(AdMaker.bCallExitBanner + ", " + AdMaker.bExitBannerCallLock);
		cameFromStart_forPNS= true;

		New_Challenge_manager.Challenge_lost = false;
		New_Challenge_manager.Challenge_won = false;

		FlurryHelper.LogEvent ("Start Game");
		StartCoroutine (_MenuScene ());
	}

	IEnumerator _MenuScene()
	{
		AsyncOperation async = Application.LoadLevelAsync ("MenuScene");
		AdMaker.CreateBanner ();
		yield return async;
	}

	public void Sound_Play_Stop()
	{
		if(!pressed)
		{
            pressed = true;
			Sound_btn.image.sprite = sound_off;
			CareerScript.SoundOFFInIntroScreen++;
			FlurryHelper.LogEvent ("Sound OFF", new string[]{ "Source", "Intro Screen", "SoundOFFInIntroScreen", CareerScript.SoundOFFInIntroScreen.ToString ()});

		}
		else
		{
            pressed = false;
            CareerScript.SoundONInIntroScreen++;
			FlurryHelper.LogEvent ("Sound ON", new string[]{ "Source", "Intro Screen", "SoundONInIntroScreen", CareerScript.SoundONInIntroScreen.ToString () });
			Sound_btn.image.sprite = sound_on;

		}
		SoundManager.ToggleSound ();

	}



	void DestroySplashScreen()
	{
		splashScreen.enabled = false;

		if (SplashScreen.instance != null) {
			SplashScreen.splashShown = true;
		}


    }
}
