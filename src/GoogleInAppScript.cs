/*
 * Starts Google Play billing, but only while the intro has not yet started, and caches the store
 * prices of five shot packs. Start initialises the plugin and subscribes to the billing-support
 * events. The supported handler sets GameConstants.isBillingSupported, queries five SKUs and
 * subscribes to the inventory events. The success handler copies each returned price into the slot
 * for its SKU, fills empty slots with fallback prices, and stores the array under "Item Prices".
 */
using UnityEngine;
using System.Linq;

public class GoogleInAppScript : MonoBehaviour {
	
	/// <summary>
	/// The five slots follow the order of the SKU list queried in billingSupportedEvent, from index
	/// 0 for the smallest pack to index 4 for the largest.
	/// </summary>
	public string[] itemPrices=new string[5];
	void Start () {
		if (!GameConstants.isIntroStarted) {
			var key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
			
			Prime31.GoogleIAB.init (key);
		
			Prime31.GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
			Prime31.GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		}
	}
	
	private void billingSupportedEvent()
	{
		GameConstants.isBillingSupported = true;
		Debug.Log( "billingSupportedEvent" );
		// when billing is successfully supported we can query our inventory
		string[] skus = new string[] { "com.ralnovan.powercrickett20.20powershot","com.ralnovan.powercrickett20.50powershot","com.ralnovan.powercrickett20.100powershot","com.ralnovan.powercrickett20.250powershot","com.ralnovan.powercrickett20.500powershotnew" };
		Prime31.GoogleIAB.queryInventory( skus );
		Prime31.GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		Prime31.GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
	}

	private void billingNotSupportedEvent( string error )
	{
		GameConstants.isBillingSupported = false;
		Debug.Log( "billingNotSupportedEvent: " + error );
	}
	
	private void queryInventorySucceededEvent( System.Collections.Generic.List<Prime31.GooglePurchase> purchases, System.Collections.Generic.List<Prime31.GoogleSkuInfo> skus )
	{
		Prime31.Utils.logObject( skus );
		
		// The loop stops at five entries or at skus.Count, whichever is smaller. A slot whose SKU
		// does not come back keeps its previous value, which is null if nothing was ever set.
		for (int x=0; x<5 && x<skus.Count; x++) {
			if (skus.ElementAt(x).productId == "com.ralnovan.powercrickett20.20powershot") {
				itemPrices[0]=skus.ElementAt(x).price;
				Debug.Log ("PRICES 1 IN RS" + skus.ElementAt(x).price+skus.ElementAt(x).description);
			}
			if (skus.ElementAt(x).productId == "com.ralnovan.powercrickett20.50powershot") {
				itemPrices[1]=skus.ElementAt(x).price;
				Debug.Log ("PRICES 2 IN RS" + skus.ElementAt(x).price+skus.ElementAt(x).description);
			}
			if (skus.ElementAt(x).productId == "com.ralnovan.powercrickett20.100powershot") {
				itemPrices[2]=skus.ElementAt(x).price;
				Debug.Log ("PRICES 3 IN RS" + skus.ElementAt(x).price+skus.ElementAt(x).description);
			}
			if (skus.ElementAt(x).productId == "com.ralnovan.powercrickett20.250powershot") {
				itemPrices[3]=skus.ElementAt(x).price;
				Debug.Log ("PRICES 4 IN RS" + skus.ElementAt(x).price+skus.ElementAt(x).description);
			}
			if (skus.ElementAt(x).productId == "com.ralnovan.powercrickett20.500powershotnew") {
				itemPrices[4]=skus.ElementAt(x).price;
				Debug.Log ("PRICES  5  IN RS" + skus.ElementAt(x).price+skus.ElementAt(x).description);
			}
		}
		// This first save stores the prices exactly as received from the store. The save after the
		// fallbacks below replaces it with the filled-in array.
		PlayerPrefsX.SetStringArray ("Item Prices", itemPrices);
		for (int x=0; x<itemPrices.Length; x++) {
			print ( "items : "+itemPrices[x]);
		}
		// Each slot that holds null or "0" gets a fixed fallback price string, so all five slots
		// have text before the second save.
		if (itemPrices[0]=="0"||itemPrices[0]==null) {
			itemPrices[0]="Rs. 3";
		}
		if (itemPrices[1]=="0"||itemPrices[1]==null) {
			itemPrices[1]="Rs. 5";
		}
		if (itemPrices[2]=="0"||itemPrices[2]==null) {
			itemPrices[2]="Rs. 10";
		}
		if (itemPrices[3]=="0"||itemPrices[3]==null) {
			itemPrices[3]="Rs. 20";
		}
		if (itemPrices[4]=="0"||itemPrices[4]==null) {
			itemPrices[4]="Rs. 30";
		}
		PlayerPrefsX.SetStringArray ("Item Prices", itemPrices);
		
	}
	
	private void queryInventoryFailedEvent( string error )
	{
		Debug.Log( "queryInventoryFailedEvent: " + error );
	}
	
}
