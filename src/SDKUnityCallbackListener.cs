/*
 * Turns JSON results from an SDK's success and error callbacks into game effects. onSuccessful
 * decodes an outer object whose type field picks the listener kind. For a payment, it shows an
 * Android toast, decodes the nested data string, and passes the product id to UpdatePowerShots.
 * That method adds the matching pack size to the shared StoreHelper.totalPowerShots and refreshes
 * the count through PowerShotScript. onErrorResponse only logs the raw string and shows it as a
 * toast.
 */
using System.Collections.Generic;
using MiniJSON;
using UnityEngine;

public class SDKUnityCallbackListener : MonoBehaviour {


    void Start() {

    }

    void Update() {

    }

    void onSuccessful(string jsonString) {
        Debug.Log("Getting Callback");
        Debug.Log("Calling from android onSuccessful callback result:" + jsonString);

        //{"LISTENER_TYPE":1,"data":"{ \"is_success\": true, \"message\": \"SDK Init Success!\" }"}

        Dictionary<string, object> response =
                       Json.Deserialize(jsonString) as Dictionary<string, object>;

        // MiniJSON decodes whole numbers as long, so the outer example's "LISTENER_TYPE":1 arrives
        // as a boxed long 1 and must be unboxed as long, not int.
        if (response.ContainsKey(Response.TYPE)) {

            long type = (long)response[Response.TYPE];

            // An init result matches this branch but triggers no action.
            if (type == Response.LISTENER_TYPE_INIT) {
            }

            if (type == Response.LISTENER_TYPE_PAY) {
                showToast("Payment Successful!");
                if (response.ContainsKey(Response.DATA)) {
                    // The data field is itself a JSON string with escaped quotes, as in the
                    // example above, so it needs a second Deserialize to become a dictionary.
                    string Data = (string) response[Response.DATA];

                    Dictionary<string, object> payResponse =
                       Json.Deserialize (Data) as Dictionary<string, object>;

                    Debug.Log ("PRODUCT ID + " + payResponse[PayResponse.PRO_ID]);

                    string Powershots_id = (string)payResponse[PayResponse.PRO_ID];
                    UpdatePowerShots (Powershots_id);
                }

                // Decodes the same data string again to read the product name.
                if (response.ContainsKey(Response.DATA)) {
                    Debug.Log ("Response DATA + " + Response.DATA);
                    string Data = (string) response[Response.DATA];

                    Dictionary<string, object> payResponse =
                        Json.Deserialize (Data) as Dictionary<string, object>;

                    string itemName = (string)payResponse [PayResponse.PRO_NAME];
                }
            }
        }
    }

    void onErrorResponse(string jsonString) {
        Debug.Log("Calling from android onErrorResponse callback result:" + jsonString);
        
        showToast(jsonString);
    }

    /// <summary>
    /// Android only lets a Toast be created and shown on the UI thread. The call is therefore
    /// posted through runOnUiThread on Unity's current activity. The duration argument 1 is
    /// Toast.LENGTH_LONG.
    /// </summary>
    public void showToast(string msg) {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject mContext = jc.GetStatic<AndroidJavaObject>("currentActivity");
        mContext.Call("runOnUiThread", new AndroidJavaRunnable(() => {
            using (AndroidJavaClass cls = new AndroidJavaClass("android.widget.Toast")) {
                AndroidJavaObject objJava = cls.CallStatic<AndroidJavaObject>("makeText", mContext, msg, 1);
                objJava.Call("show");
            }
        }));
    }

    private void UpdatePowerShots(string productID)
    {
        // Price strings saved under "Item Prices". Indexes 0 to 4 line up with packs 1 to 5 and
        // are used only in the analytics events.
        string[] couponkeys = PlayerPrefsX.GetStringArray ("Item Prices");
        Debug.Log ("No_Of_Coins1: " + StoreHelper.no_of_coins_1);
        Debug.Log ("No_Of_Coins2: " + StoreHelper.no_of_coins_2);
        Debug.Log ("No_Of_Coins3: " + StoreHelper.no_of_coins_3);
        Debug.Log ("No_Of_Coins4: " + StoreHelper.no_of_coins_4);
        Debug.Log ("No_Of_Coins5: " + StoreHelper.no_of_coins_5);

        // Each of the five known product ids maps to one StoreHelper pack size, and an unknown id
        // matches no case and changes nothing. For example, if the total is 25 and no_of_coins_2
        // is 50, the second case makes it 75. It then logs "75 & " followed by the second price.
        switch (productID)
        {
            case "7082c91da15c461eb4fee4d849b03863":	
                StoreHelper.totalPowerShots += StoreHelper.no_of_coins_1 ;
                // Passes the new total so the shown power-shot count matches the stored one.
                PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
                Debug.Log ("No_Of_Coins: " + StoreHelper.no_of_coins_1);
                FlurryHelper.LogEvent("Buy Power Shots 20",new string[] { "Count of Power Shots & Price", StoreHelper.totalPowerShots+" & " +couponkeys[0]});
                break;
            case "237ba1c946284b19b8d956153e3ddcd9":	
                StoreHelper.totalPowerShots += StoreHelper.no_of_coins_2 ;
                PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
                Debug.Log ("No_Of_Coins: " + StoreHelper.no_of_coins_2);
                FlurryHelper.LogEvent("Buy Power Shots 50",new string[] { "Count of Power Shots & Price", StoreHelper.totalPowerShots+" & " +couponkeys[1]});

                break;
            case "3d0c349fc9814a7181c79feb30e4f56f":	
                StoreHelper.totalPowerShots += StoreHelper.no_of_coins_3 ;
                PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
                Debug.Log ("No_Of_Coins: " + StoreHelper.no_of_coins_3);
                FlurryHelper.LogEvent("Buy Power Shots 100",new string[] { "Count of Power Shots & Price", StoreHelper.totalPowerShots+" & " +couponkeys[2]});

                break;
            case "fb975840504449b2afe382d96829ea1d":	
                StoreHelper.totalPowerShots += StoreHelper.no_of_coins_4 ;
                PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
                Debug.Log ("No_Of_Coins: " + StoreHelper.no_of_coins_4);
                FlurryHelper.LogEvent("Buy Power Shots 250",new string[] { "Count of Power Shots & Price", StoreHelper.totalPowerShots+" & " +couponkeys[3]});

                break;
            case "8ae76e18ad284ede994283c8ff5533c3":	
                StoreHelper.totalPowerShots += StoreHelper.no_of_coins_5 ;
                PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
                Debug.Log ("No_Of_Coins: " + StoreHelper.no_of_coins_5);
                FlurryHelper.LogEvent("Buy Power Shots 500",new string[] { "Count of Power Shots & Price", StoreHelper.totalPowerShots+" & " +couponkeys[4]});

                break;
        }
    }
}
