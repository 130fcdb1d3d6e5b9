// Stand-ins for the billing SDKs (Prime31 Google IAB, InAppBilling9Games). Billing answers unpaid:
// no purchases, no SKUs, every purchase fails, each answer on a later frame. Only a test's own
// call may set paidForTest to make a purchase succeed.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
		public override string ToString() => "<GooglePurchase> " + productId;
	}

	public class GoogleSkuInfo
	{
		public string productId;
		public string price;
		public string description;
	}

	public static class GoogleIABManager
	{
		public static event Action billingSupportedEvent;
		public static event Action<string> billingNotSupportedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static event Action<string> queryInventoryFailedEvent;
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, int> purchaseFailedEvent;
		public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
		public static event Action<string> consumePurchaseFailedEvent;

		internal static void BillingSupported() => billingSupportedEvent?.Invoke();
		internal static void Inventory() => queryInventorySucceededEvent?.Invoke(new List<GooglePurchase>(), new List<GoogleSkuInfo>());
		internal static void Purchased(string id) => purchaseSucceededEvent?.Invoke(new GooglePurchase { productId = id });
		internal static void PurchaseFailed(string error) => purchaseFailedEvent?.Invoke(error, 1);
		internal static void Consumed(string id) => consumePurchaseSucceededEvent?.Invoke(new GooglePurchase { productId = id });
	}

	public static class GoogleIAB
	{
		/// <summary>Set only by a test's own call: the next purchases succeed.</summary>
		public static bool paidForTest;

		public static void init(string publicKey) { Debug.Log("GoogleIAB init"); Engine.Later(GoogleIABManager.BillingSupported); }
		public static void queryInventory(string[] skus) => Engine.Later(GoogleIABManager.Inventory);
		public static void purchaseProduct(string sku)
		{
			Debug.Log("GoogleIAB purchase " + sku);
			bool paid = paidForTest;
			Engine.Later(() => { if (paid) GoogleIABManager.Purchased(sku); else GoogleIABManager.PurchaseFailed("User canceled. (response: 1:User Canceled)"); });
		}
		public static void consumeProduct(string sku) => Engine.Later(() => GoogleIABManager.Consumed(sku));
	}
}

public class InAppBilling9Games
{
	public static readonly InAppBilling9Games instance = new InAppBilling9Games();
	/// <summary>Set only by a test's own call: the next purchases succeed.</summary>
	public static bool paidForTest;

	/// <summary>Answers through the scene's SDKUnityCallbackListener, as the Java side does.</summary>
	public void PurchaseItem(string productId)
	{
		Debug.Log("InAppBilling9Games purchase " + productId);
		bool paid = paidForTest;
		Engine.Later(() =>
		{
			var listener = Engine.Objects.FirstOrDefault(o => o.activeInHierarchy && o.SendMessageTarget("SDKUnityCallbackListener"));
			if (listener == null) return;
			if (paid)
				listener.SendMessage("onSuccessful", "{\"LISTENER_TYPE\":2,\"data\":\"{\\\"product_id\\\":\\\"" + productId + "\\\",\\\"product_name\\\":\\\"Power Shots\\\"}\"}");
			else
				listener.SendMessage("onErrorResponse", "{\"LISTENER_TYPE\":2,\"data\":\"{\\\"is_success\\\":false,\\\"message\\\":\\\"Payment cancelled\\\"}\"}");
		});
	}
}

static class GameObjectExtensions
{
	public static bool SendMessageTarget(this GameObject go, string typeName) =>
		go.GetComponents<Component>().Any(c => c.GetType().Name == typeName);
}
