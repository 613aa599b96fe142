// Stand-in for the Google Play in-app billing plugin (GoogleIAB, GoogleIABAgent's events, GoogleIABItem,
// GoogleIABReceipt). The catalogue is set by the host. No payment can be made here: a purchase answers
// cancelled, or failed for a product the catalogue lacks, unless a test's own call completes it.
using System;
using System.Collections.Generic;

public class GoogleIABItem
{
	public string description, formattedPrice;
}

public class GoogleIABReceipt
{
	public string sku, developerPayload, orderId, purchaseToken, packageName, data;
	public long purchaseTime;
	public int purchaseState;
}

public static class GoogleIABAgent
{
	public static Action<bool, string> OnBillingSupported, OnSubscriptionSupported;
	public static Action OnItemDataReady;
	public static Action<string> OnItemDataFailed, OnOwnedItemReported, OnPurchaseCancelled, OnItemConsumed, OnItemFailedToConsume, OnReceiptPosted, OnFailedToPostReceipt;
	public static Action<string, string> OnPurchaseFailed;
	public static Action<GoogleIABReceipt> OnPurchaseCompleted;
}

public class GoogleIAB
{
	static readonly GoogleIAB instance = new GoogleIAB();
	public static Dictionary<string, GoogleIABItem> catalogue = new Dictionary<string, GoogleIABItem>();
	internal static bool completeNext;
	static string completePayload;

	public static GoogleIAB Instance()
	{
		return instance;
	}

	public void Initialize(string publicKey, string[] productIds, string[] subscriptionIds, string[] ownedIds, string packageName)
	{
		Console.WriteLine("Billing: initialized for " + productIds.Length + " products");
		GoogleIABAgent.OnBillingSupported?.Invoke(true, "BILLING_RESPONSE_RESULT_OK");
		GoogleIABAgent.OnItemDataReady?.Invoke();
	}

	public GoogleIABItem GetItemInfo(string productId)
	{
		GoogleIABItem item;
		return catalogue.TryGetValue(productId, out item) ? item : null;
	}

	public void Purchase(string productId, int requestCode, string developerPayload)
	{
		Console.WriteLine("Billing: purchase of " + productId + " asked");
		if (completeNext)
		{
			completeNext = false;
			GoogleIABAgent.OnPurchaseCompleted?.Invoke(new GoogleIABReceipt { sku = productId, developerPayload = completePayload ?? developerPayload });
		}
		else if (catalogue.ContainsKey(productId))
			GoogleIABAgent.OnPurchaseCancelled?.Invoke(productId);
		else
			GoogleIABAgent.OnPurchaseFailed?.Invoke(productId, "BILLING_RESPONSE_RESULT_ITEM_UNAVAILABLE");
	}

	/// <summary>For tests only: the next purchase completes, with its own payload or the one given here.</summary>
	public static void CompleteNextPurchase(string payload = null)
	{
		completeNext = true;
		completePayload = payload;
	}
}
