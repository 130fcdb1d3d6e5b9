/*
 * Sells consumable coin and power-shot packs through Google Play billing via the Prime31 GoogleIAB
 * plugin, and keeps both balances in PlayerPrefs. BuyProduct checks connectivity, starts the
 * purchase and subscribes the static purchase handlers. On success the balance is credited through
 * ProcessPurchase, the coin and power-shot displays are refreshed, consumption is requested and
 * the consume handlers are subscribed. The purchase handlers remove the purchase pair when they
 * fire, and the consume handlers remove the consume pair. Shared static state links the steps:
 * callbackGO receives SendMessage notifications, and no_of_coins_1 to no_of_coins_5 give the power
 * shots granted per pack.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Prime31;

/* StoreHelper is core part of our in app purchase algorithm
 * Its is calling store methods from stores and do operations on callback.
 *
 */

public class StoreHelper : MonoBehaviour
{
    public static int totalUserCoins
    {
        get { return PlayerPrefs.GetInt("totalUserCoins"); }
        // Writes first and then reads back, so a negative value is replaced by 0 before Save
        // flushes it; for example, setting -50 stores 0.
        set
        {
            PlayerPrefs.SetInt("totalUserCoins", value);
            if (PlayerPrefs.GetInt("totalUserCoins") < 0)
            {
                PlayerPrefs.SetInt("totalUserCoins", 0);
            }
            PlayerPrefs.Save();
        }
    }
    /// <summary>
    /// Unlike the coin setter, this one does not clamp; the getter returns 0 while the key has
    /// never been set.
    /// </summary>
    public static int totalPowerShots { 
        get { return PlayerPrefs.GetInt("PowerShotbalance"); }
        set{
            PlayerPrefs.SetInt("PowerShotbalance",value);
            PlayerPrefs.Save();
        }
    }
    //Product IDs
    public const string ID_CONSUMABLE_PackOf10000Coins = "com.ralnovan.wccc.10000coins";
    /// <summary>
    /// Coin pack product IDs; each is sent unchanged to GoogleIAB.purchaseProduct and matched by
    /// ProcessPurchase's switch to a fixed coin amount.
    /// </summary>
    public const string ID_CONSUMABLE_PackOf30000Coins = "com.ralnovan.wccc.30000coins";
	public const string ID_CONSUMABLE_PackOf50000Coins = "com.ralnovan.wccc.50000coins";

	public const string ID_CONSUMABLE_PackOf20PowerShots = "7082c91da15c461eb4fee4d849b03863";
	public const string ID_CONSUMABLE_PackOf50PowerShots = "237ba1c946284b19b8d956153e3ddcd9";
	public const string ID_CONSUMABLE_PackOf100PowerShots = "3d0c349fc9814a7181c79feb30e4f56f";
	public const string ID_CONSUMABLE_PackOf250PowerShots = "fb975840504449b2afe382d96829ea1d";
	public const string ID_CONSUMABLE_PackOf500PowerShots = "8ae76e18ad284ede994283c8ff5533c3";

    /// <summary>
    /// Target for the NoNetwork and PurchaseCancelled messages; each BuyProduct call overwrites it,
    /// so only the latest caller is notified, and null means nobody is.
    /// </summary>
    public static GameObject callbackGO;
    public static bool isRestoring = false;

    static bool updateCoins = false;

    static Dictionary<string, int> productQuantities;

    /// <summary>
    /// Power shots credited for the 20, 50, 100, 250 and 500 packs in that order; they start at 0,
    /// so a pack adds nothing unless these are set before the purchase completes.
    /// </summary>
    public static int no_of_coins_1 = 0;
    public static int no_of_coins_2 = 0;
    public static int no_of_coins_3 = 0;
    public static int no_of_coins_4 = 0;
	public static int no_of_coins_5 = 0;

    // Use this for initialization
    IEnumerator Start()
    {
        // Only waits one second; no setup follows.
        yield return new WaitForSeconds(1f);
    }

    /*
     * Its a normal method for buying a product from store
     */

    public static void BuyProduct(string id, GameObject goToNotify = null)
    {
        isRestoring = false;
        callbackGO = goToNotify;

				// Tests only the device's own reachability, not whether the store can be reached.
				if(Application.internetReachability!=NetworkReachability.NotReachable)
        {
                    GoogleIAB.purchaseProduct(id);
                    // One subscription is added per call; it is removed only when the success or
                    // failure handler runs.
                    GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
                    GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
        }
        else
        {
            if (callbackGO != null)
                callbackGO.SendMessage("NoNetwork");           
            // Runs whether or not a callback object was given.
            GameConstants.NoNetworkAvailable();
        }
    }              


/**
 * Its a purchase success call back, on purchase success this method will handle the responce 
 * This method lets you access details of the purchased product
 */
    static void purchaseSucceededEvent(GooglePurchase purchase)  
    {
        // Credits the balance before consumption, so a later consume failure leaves the credit in
        // place.
        ProcessPurchase(purchase.productId);
        updateCoins = true;
        CoinScript.CallUpdate(totalUserCoins);
        PowerShotScript.CallUpdate(totalPowerShots);
        // Consumption runs as a second asynchronous step whose result arrives in the consume
        // handlers subscribed next.
        GoogleIAB.consumeProduct(purchase.productId);
        GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
        GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
        Debug.Log("purchaseSucceededEvent: " + purchase + purchase.productId);
        // Unsubscribing here keeps a later purchase from running this handler again for the same
        // subscription.
        GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
    }

/**
 * Its a purchase consume Success event handler
 * This method lets you access details of the consumable
 *  Once purchased we should consume it to purchase for multiple times
 */
    static void consumePurchaseSucceededEvent(GooglePurchase purchase)  
    {
        // Both consume handlers remove both subscriptions, so either outcome clears the pair.
        GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
        GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
        Debug.Log("consumePurchaseSucceededEvent: " + purchase);
    }

    /**
 * Its a purchase consume Failure event handler
 * This method lets you know the reason for not consuming a product
 */
    static void consumePurchaseFailedEvent(string error)  
    {
        GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
        GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
        Debug.Log("consumePurchaseFailedEvent: " + error);
    }

/**
 * Its a purchase failure event handler
 * This method lets you know the reason for the failure purchase process
 */
    static void purchaseFailedEvent(string error, int response)  
    {
        Debug.Log("purchaseFailedEvent: " + error);
        // Sends PurchaseCancelled for every failure, whatever the error text or response code.
        if (callbackGO != null)
            callbackGO.SendMessage("PurchaseCancelled");        
        GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
    }

    /**
 * Common process for coins and power shots
 */
    public static void ProcessPurchase(string productIdentifier)
    {

		// Prices are used only in the power-shot analytics events at indexes 0 to 4, so the stored
		// array needs at least five entries whenever a power-shot pack is processed.
		string[] PriceArray = PlayerPrefsX.GetStringArray ("Item Prices");
        // An unrecognised ID matches no case and changes nothing.
        switch (productIdentifier)
        {
            case ID_CONSUMABLE_PackOf10000Coins:
                // Goes through the clamping setter, so with 1200 coins the stored total becomes
                // 11200 and is saved.
                totalUserCoins = totalUserCoins + 10000;
                CoinScript.CallUpdate(totalUserCoins);
                updateCoins = true;
                break;

            case ID_CONSUMABLE_PackOf30000Coins:
                totalUserCoins = totalUserCoins + 30000;
                CoinScript.CallUpdate(totalUserCoins);
                updateCoins = true;
                break;

            case ID_CONSUMABLE_PackOf50000Coins:
                totalUserCoins = totalUserCoins + 50000;
                CoinScript.CallUpdate(totalUserCoins);
                updateCoins = true;
                break;

            

            case ID_CONSUMABLE_PackOf20PowerShots:
                // Adds no_of_coins_1, not a fixed 20; with no_of_coins_1 = 20 and a balance of 5,
                // the new balance is 25.
                totalPowerShots = totalPowerShots + no_of_coins_1;
                PowerShotScript.CallUpdate(totalPowerShots);
                Debug.Log("No_Of_Coins: " + no_of_coins_1);
				// The logged value pairs the new total balance, not the pack size, with the price
				// string.
				FlurryHelper.LogEvent("Buy Power Shots 20", new string[] { "Count of Power Shots & Price", totalPowerShots.ToString () + " & " + PriceArray [0] });
				break;

            case ID_CONSUMABLE_PackOf50PowerShots:
                totalPowerShots = totalPowerShots + no_of_coins_2;
                PowerShotScript.CallUpdate(totalPowerShots);
				FlurryHelper.LogEvent("Buy Power Shots 50", new string[] { "Count of Power Shots & Price", totalPowerShots.ToString () + " & " + PriceArray [1] });
				break;

            case ID_CONSUMABLE_PackOf100PowerShots:
                totalPowerShots = totalPowerShots + no_of_coins_3;
                PowerShotScript.CallUpdate(totalPowerShots);
				FlurryHelper.LogEvent("Buy Power Shots 100", new string[] { "Count of Power Shots & Price", totalPowerShots.ToString () + " & " + PriceArray [2] });
				break;

            case ID_CONSUMABLE_PackOf250PowerShots:
                totalPowerShots = totalPowerShots + no_of_coins_4;
                PowerShotScript.CallUpdate(totalPowerShots);
				FlurryHelper.LogEvent("Buy Power Shots 250", new string[] { "Count of Power Shots & Price", totalPowerShots.ToString () + " & " + PriceArray [3] });
				break;

            case ID_CONSUMABLE_PackOf500PowerShots:
                totalPowerShots = totalPowerShots + no_of_coins_5;
                PowerShotScript.CallUpdate(totalPowerShots);
				FlurryHelper.LogEvent("Buy Power Shots 500", new string[] { "Count of Power Shots & Price", totalPowerShots.ToString () + " & " + PriceArray [4] });
				break;
        }
    }  

    void update()
    {       

    }

}
