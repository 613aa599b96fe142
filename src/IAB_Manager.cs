/*
 * Wraps Google in-app billing for the game. On Start it collects the product IDs from ItemList and
 * initializes GoogleIAB, then reacts to the static GoogleIABAgent events it subscribes to while
 * enabled. When item data arrives, each ItemList entry gets its description and formatted price,
 * ItemDataReady turns true, and every registered IAB_PriceHandler and then OnPriceUpdate is
 * refreshed. A purchase stores a fresh developer payload in ActiveDeveloperPayload. The completion
 * handler grants goods only if the receipt carries that same payload, and completion, failure and
 * cancellation all clear it. The first instance to wake becomes the static Instance that other
 * scripts use.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

//------------------------------------------------------------------

/// <summary>
/// Mobile IAB manager.
/// </summary>

//------------------------------------------------------------------

public class IAB_Manager : MonoBehaviour
{
	/// <summary>
	/// Set in Awake to the first IAB_Manager that wakes; later instances leave it unchanged, so
	/// IAB_PriceHandler and other callers read that first one.
	/// </summary>
	public static IAB_Manager Instance;

	// Public Keys
	public string PublicKey;

	//Billing Responses
	public enum BillingResponses
	{
		BILLING_RESPONSE_RESULT_OK = 0,				//Success
		BILLING_RESPONSE_RESULT_USER_CANCELED,		//User pressed back or canceled a dialog
		BILLING_RESPONSE_RESULT_BILLING_UNAVAILABLE,	//Billing API version is not supported for the type requested
		BILLING_RESPONSE_RESULT_ITEM_UNAVAILABLE,	//Requested product is not available for purchase
		BILLING_RESPONSE_RESULT_DEVELOPER_ERROR,		//Invalid arguments provided to the API
		BILLING_RESPONSE_RESULT_ERROR,				//Fatal error during the API action
		BILLING_RESPONSE_RESULT_ITEM_ALREADY_OWNED,	//Failure to purchase since item is already owned
		BILLING_RESPONSE_RESULT_ITEM_NOT_OWNED,		//Failure to consume since item is not owned
	}

	/// <summary>
	/// Mirrors BillingResponses value for value, both counting from 0 in the same order, so an int
	/// parsed from a BillingResponses name can be compared against these codes.
	/// </summary>
	public enum BillingCodes
	{
		OK = 0,						//Success
		CANCELED,					//User pressed back or canceled a dialog
		NOT_SUPPORTED,				//Billing API version is not supported for the type requested
		UNAVAILABLE,				//Requested product is not available for purchase
		DEVELOPER_ERROR,			//Invalid arguments provided to the API
		ERROR,						//Fatal error during the API action
		ALREADY_OWNED,				//Failure to purchase since item is already owned
		NOT_OWNED,					//Failure to consume since item is not owned
	}

	private bool IsCachedDataReady = false;
	/// <summary>
	/// Becomes true once item info has been loaded; it gates IsBillingReady and the checked
	/// PurchaseItem overload.
	/// </summary>
	private bool ItemDataReady = false;
	private bool BillingSupported = false;
	private bool SubscriptionsSupported = false;
	/// <summary>
	/// Payload of the purchase in flight; it is matched against the receipt in OnPurchaseCompleted
	/// and reset to empty when a purchase ends.
	/// </summary>
	private string ActiveDeveloperPayload = String.Empty;

	/// <summary>
	/// Filled in the inspector; its order sets the product IDs sent in Start, and IAB_PriceHandler
	/// indexes into it directly.
	/// </summary>
	public List<IABInventory> ItemList = new List<IABInventory>();
	public LogType MinLogLevel = LogType.Log;

	/// <summary>
	/// Starts with an empty handler so it can be raised without a null check.
	/// </summary>
	public event Action OnPriceUpdate = () => { };

	public List<IAB_PriceHandler> PriceHandlers = new List<IAB_PriceHandler>();
	//--------------------------------------
	// Debugger
	//--------------------------------------

	private void DebugLog(string Message, LogType MessageLogType = LogType.Log)
	{
		//Check if we the log type is high enough
		if (MessageLogType > this.MinLogLevel)
			return;

		// Unity's LogType puts Error (0) below Warning (2) and Log (3), so the check above drops
		// anything more verbose than MinLogLevel: with MinLogLevel = Warning, a Log message (3 >
		// 2) is skipped while Errors and Warnings print. Assert and Exception have no case here
		// and are never printed.
		switch (MessageLogType)
		{
			case LogType.Log:
				Debug.Log(Message, this.gameObject);
				break;
			case LogType.Warning:
				Debug.LogWarning(Message, this.gameObject);
				break;
			case LogType.Error:
				Debug.LogError(Message, this.gameObject);
				break;
		}
	}

	//--------------------------------------
	// Initialisation
	//--------------------------------------

	void Awake()
	{
		// Keeps the existing singleton if one is set, so a second manager in the scene does not
		// replace the first.
		IAB_Manager.Instance = (IAB_Manager.Instance == null) ? this : IAB_Manager.Instance;
	}

	void Start()
	{
		// Product IDs are passed in ItemList order; an empty list still initializes billing, but
		// OnItemDataReady then leaves ItemDataReady false.
		string[] ProductIDs = new string[ItemList.Count];

		for (int i = 0; i < ItemList.Count; i++)
		{
			ProductIDs[i] = ItemList[i].ProductID;
		}

		//Initialize our singleton with our parameters
		GoogleIAB.Instance().Initialize(PublicKey,
			ProductIDs,
			new string[0],
			new string[0],
			string.Empty);
	}

	public bool IsBillingReady()
	{
		return this.ItemDataReady;
	}

	/// <summary>
	/// Linear search that returns the first entry whose IsProductID accepts the ID as given, or
	/// null; GetItemByProductID differs only in lowercasing the ID first.
	/// </summary>
	public IABInventory GetItem(string ProductID)
	{
		for (int ItemIndex = 0; ItemIndex < this.ItemList.Count; ItemIndex++)
		{
			if (this.ItemList[ItemIndex].IsProductID(ProductID))
			{
				return this.ItemList[ItemIndex];
			}
		}

		return null;
	}

	/// <summary>
	/// Refreshes each price handler in list order before raising OnPriceUpdate, so listeners see
	/// labels that are already updated.
	/// </summary>
	public void UpdateIABPrices()
	{
		foreach (IAB_PriceHandler PriceHandler in PriceHandlers)
		{
			PriceHandler.UpdateIABPrices();
		}

		this.OnPriceUpdate();
	}

	//--------------------------------------
	// Event Handlers
	//--------------------------------------

	void OnEnable()
	{
		//Listen to all events for illustration purposes
		GoogleIABAgent.OnBillingSupported += this.OnBillingSupported;
		GoogleIABAgent.OnSubscriptionSupported += this.OnSubscriptionSupported;
		GoogleIABAgent.OnItemDataReady += this.OnItemDataReady;
		GoogleIABAgent.OnItemDataFailed += this.OnItemDataFailed;
		GoogleIABAgent.OnOwnedItemReported += this.OnOwnedItemReported;
		GoogleIABAgent.OnPurchaseCompleted += this.OnPurchaseCompleted;
		GoogleIABAgent.OnPurchaseFailed += this.OnPurchaseFailed;
		GoogleIABAgent.OnPurchaseCancelled += this.OnPurchaseCancelled;
		GoogleIABAgent.OnItemConsumed += this.OnItemConsumed;
		GoogleIABAgent.OnItemFailedToConsume += this.OnItemFailedToConsume;
		GoogleIABAgent.OnReceiptPosted += this.OnReceiptPosted;
		GoogleIABAgent.OnFailedToPostReceipt += this.OnFailedToPostReceipt;
	}

	/// <summary>
	/// The agent events are static, so each subscription made in OnEnable is removed here; without
	/// this a disabled or destroyed manager would still receive billing callbacks.
	/// </summary>
	void OnDisable()
	{
		GoogleIABAgent.OnBillingSupported -= this.OnBillingSupported;
		GoogleIABAgent.OnSubscriptionSupported -= this.OnSubscriptionSupported;
		GoogleIABAgent.OnItemDataReady -= this.OnItemDataReady;
		GoogleIABAgent.OnItemDataFailed -= this.OnItemDataFailed;
		GoogleIABAgent.OnOwnedItemReported -= this.OnOwnedItemReported;
		GoogleIABAgent.OnPurchaseCompleted -= this.OnPurchaseCompleted;
		GoogleIABAgent.OnPurchaseFailed -= this.OnPurchaseFailed;
		GoogleIABAgent.OnPurchaseCancelled -= this.OnPurchaseCancelled;
		GoogleIABAgent.OnItemConsumed -= this.OnItemConsumed;
		GoogleIABAgent.OnItemFailedToConsume -= this.OnItemFailedToConsume;
		GoogleIABAgent.OnReceiptPosted -= this.OnReceiptPosted;
		GoogleIABAgent.OnFailedToPostReceipt -= this.OnFailedToPostReceipt;
	}

	//--------------------------------------
	// User Methods
	//--------------------------------------

	public void PurchaseItem(string ProductID)
	{
		// This variant starts the purchase even before item data is ready. A new payload replaces
		// any earlier one, so only the latest purchase's receipt will match.
		this.ActiveDeveloperPayload = this.GenerateUniqueID();
		//Initiate the purchase
		GoogleIAB.Instance().Purchase(ProductID, 0, this.ActiveDeveloperPayload);
	}

	/// <summary>
	/// Returns false with a message for the user when item data has not loaded; ErrorMessage is
	/// assigned on both paths, as an out parameter requires.
	/// </summary>
	public bool PurchaseItem(string ProductID, out string ErrorMessage)
	{
		if (this.ItemDataReady)
		{
			this.ActiveDeveloperPayload = this.GenerateUniqueID();
			//Initiate the purchase
			GoogleIAB.Instance().Purchase(ProductID, 0, this.ActiveDeveloperPayload);
		}
		else
		{
			ErrorMessage = "You need an active internet connection to purchase items!";
			return false;
		}

		ErrorMessage = string.Empty;
		return true;
	}

	public string GenerateUniqueID()
	{
		byte[] RandomBytes = new byte[4];
		using (System.Security.Cryptography.RNGCryptoServiceProvider Rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
		{
			Rng.GetBytes(RandomBytes);
		}
		// Four random bytes are read as a signed int, so the prefix may be negative, and the
		// current tick count follows: for example, bytes giving -1234 and a tick count of 5000
		// yield "-12345000".
		return BitConverter.ToInt32(RandomBytes, 0).ToString() + System.DateTime.Now.Ticks.ToString();
	}

	public IABInventory GetItemByProductID(string ProductID)
	{
		//Loop through list
		foreach (IABInventory Item in ItemList)
		{
			// Lowercases the incoming ID, so "Pack1" is checked as "pack1"; a null ProductID
			// throws here.
			if (Item.IsProductID(ProductID.ToLowerInvariant()))
				return Item;
		}

		return null;
	}

	//--------------------------------------
	// Events
	//--------------------------------------

	void OnBillingSupported(bool IsSupported, string ResponseCodeString)
	{
		this.BillingSupported = IsSupported;

		//What is the code?
		int ResponseCode = (int)Enum.Parse(typeof(BillingResponses), ResponseCodeString);
		// Enum.Parse maps the name to its BillingResponses value and throws on a name that is not
		// a member; for example, "BILLING_RESPONSE_RESULT_USER_CANCELED" yields 1, which matches
		// the CANCELED case.
		switch (ResponseCode)
		{
			case (int)IAB_Manager.BillingCodes.OK:

				break;
			case (int)IAB_Manager.BillingCodes.CANCELED:

				break;
			case (int)IAB_Manager.BillingCodes.NOT_SUPPORTED:

				break;
			case (int)IAB_Manager.BillingCodes.UNAVAILABLE:

				break;
			case (int)IAB_Manager.BillingCodes.DEVELOPER_ERROR:

				break;
			case (int)IAB_Manager.BillingCodes.ERROR:

				break;
			case (int)IAB_Manager.BillingCodes.ALREADY_OWNED:

				break;
			case (int)IAB_Manager.BillingCodes.NOT_OWNED:

				break;
		}
	}

	void OnSubscriptionSupported(bool IsSupported, string ResponseCodeString)
	{
		this.SubscriptionsSupported = IsSupported;

		//What is the code?
		int ResponseCode = (int)Enum.Parse(typeof(BillingResponses), ResponseCodeString);
		// The code is parsed the same way as in OnBillingSupported; only the supported flag is
		// kept.
		switch (ResponseCode)
		{
			case (int)IAB_Manager.BillingCodes.OK:

				break;
			case (int)IAB_Manager.BillingCodes.CANCELED:

				break;
			case (int)IAB_Manager.BillingCodes.NOT_SUPPORTED:

				break;
			case (int)IAB_Manager.BillingCodes.UNAVAILABLE:

				break;
			case (int)IAB_Manager.BillingCodes.DEVELOPER_ERROR:

				break;
			case (int)IAB_Manager.BillingCodes.ERROR:

				break;
			case (int)IAB_Manager.BillingCodes.ALREADY_OWNED:

				break;
			case (int)IAB_Manager.BillingCodes.NOT_OWNED:

				break;
		}
	}

	void OnItemDataReady()
	{
		DebugLog("Item data ready!", LogType.Log);

		// With an empty catalogue nothing is filled and ItemDataReady stays false.
		if (ItemList.Count > 0)
		{
			for (int ItemIndex = 0; ItemIndex < ItemList.Count; ItemIndex++)
			{
				DebugLog("Item " + ItemIndex, LogType.Log);

				if (GoogleIAB.Instance() != null)
				{
					DebugLog("Getting SKU info for " + ItemList[ItemIndex].ProductID, LogType.Log);

					// An entry whose info comes back null keeps its existing description and
					// price, yet the loop continues and readiness is still set afterwards.
					GoogleIABItem IABItem = GoogleIAB.Instance().GetItemInfo(ItemList[ItemIndex].ProductID);

					DebugLog("Product ID: " + ItemList[ItemIndex].ProductID, LogType.Log);

					//Get the details
					if (IABItem != null)
					{
						ItemList[ItemIndex].ProductDescription = IABItem.description;
						ItemList[ItemIndex].FormattedPrices = IABItem.formattedPrice;
					}
					else
					{
						DebugLog("IABItem is null!", LogType.Log);
					}
				}
				else
				{
					DebugLog("Google IAB is null!", LogType.Error);
				}
			}
			DebugLog("Item data done!", LogType.Log);

			// Set only after the whole list is processed; the prices are then pushed to the
			// handlers.
			this.ItemDataReady = true;

			this.UpdateIABPrices();
		}
		else
		{
			DebugLog("ItemDetailsList is empty!", LogType.Log);
		}
	}

	void OnItemDataFailed(string Error)
	{
		DebugLog("ItemDataFailed! " + Error, LogType.Log);

		// A failed item-data load marks billing ready only when IsCachedDataReady is true, reusing
		// whatever prices ItemList already holds.
		if (IsCachedDataReady)
		{
			this.ItemDataReady = true;

			this.UpdateIABPrices();
		}
	}

	void OnOwnedItemReported(string ProductID)
	{
		DebugLog("Owned item reported: " + ProductID, LogType.Log);
	}

	void OnPurchaseCompleted(GoogleIABReceipt Receipt)
	{
		// A receipt whose payload differs from the stored one grants nothing and is only logged as
		// an error.
		if (Receipt.developerPayload == this.ActiveDeveloperPayload)
		{
			DebugLog("Product ID: " + Receipt.sku, LogType.Log);
			DebugLog("PurchaseTime: " + Receipt.purchaseTime.ToString(), LogType.Log);
			DebugLog("Order ID: " + Receipt.orderId, LogType.Log);
			DebugLog("Purchase Token: " + Receipt.purchaseToken, LogType.Log);
			DebugLog("Purchase State: " + Receipt.purchaseState, LogType.Log);
			DebugLog("Package Name: " + Receipt.packageName, LogType.Log);
			DebugLog("JSON Data: " + Receipt.packageName, LogType.Log);
			DebugLog("Developer Payload: " + Receipt.developerPayload, LogType.Log);
			DebugLog("Data: " + Receipt.data, LogType.Log);

			IABInventory PurchaseItem = this.GetItemByProductID(Receipt.sku);

			//Assign our item.
			switch(Receipt.sku)
			{
			// Each recognised SKU grants its goods and also sets the NoADS flag to 1. The match is
			// exact and case-sensitive, and any other SKU grants nothing and is logged to
			// analytics.
			case("noadss"):
				PlayerPrefs.SetInt("NoADS",1);
				break;
			case("unlockalltrains"):
				GameManager.Instance.UnlockAllTrains();
				PlayerPrefs.SetInt("NoADS",1);
				break;
			case("unlockalllevels"):
				RequestToUnlockAllLevels();
				PlayerPrefs.SetInt("NoADS",1);
				break;
			case("pack1"):
				// For example, a player with 500 coins who buys pack1 ends with 10500.
				purchasedAmount(10000);
				PlayerPrefs.SetInt("NoADS",1);
				break;
			case("pack2"):
				purchasedAmount(25000);
				PlayerPrefs.SetInt("NoADS",1);
				break;
			case("pack3"):
				purchasedAmount(55000);
				PlayerPrefs.SetInt("NoADS",1);
				break;
			case("pack4"):
				purchasedAmount(125000);
				PlayerPrefs.SetInt("NoADS",1);
				break;
			case("pack5"):
				purchasedAmount(300000);
				PlayerPrefs.SetInt("NoADS",1);
				break;
			//Something has gone wrong.
			default:
				GoogleAnalytics.Instance.LogEvent("Purchases", "error(user was charged)", Receipt.sku, 0);
				break;
			}

			//Tell the user about the purchase.
			if (PurchaseItem != null)
			{
				// Logged separately from the grant above: a SKU can grant goods yet be absent from
				// ItemList, and it then counts as an invalid purchase here.
				GoogleAnalytics.Instance.LogEvent("IAB", "Completed Purchases", PurchaseItem.ProductID, 0);
			}
			//Tell the user there was a problem with the purchase.
			else
			{
				GoogleAnalytics.Instance.LogEvent("IAB", "Purchase Errors", "Invalid item purchase attempt (" + Receipt.sku + ")", 0);
			}
		}
		else
		{
			GoogleAnalytics.Instance.LogEvent("IAB", "Purchase Errors", "Payload did not match original sent with purchase " + Receipt.sku, 0);
		}

		// Cleared on every path, so a second receipt carrying the same payload no longer matches.
		this.ActiveDeveloperPayload = String.Empty;
	}

	private void purchasedAmount(int _amount){
		// PlayerPrefs.GetInt returns 0 for a missing key, so the first purchase starts from zero;
		// for example, 500 coins plus pack2's 25000 stores 25500.
		PlayerPrefs.SetInt("sTotalCoinsAvaliable",PlayerPrefs.GetInt("sTotalCoinsAvaliable")+_amount);
	}

	private void RequestToUnlockAllLevels(){
		// Stores 30 as the unlocked level count, then asks the LevelSelectionHandler singleton to
		// refresh through SetLockForImages followed by RemoveLock.
		PlayerPrefs.SetInt(GlobalVariables.sTotalUnlockedLevels, 30);
		LevelSelectionHandler.Instance.SetLockForImages ();
		LevelSelectionHandler.Instance.RemoveLock ();

	}

	void OnPurchaseFailed(string ProductID, string Error)
	{
		// Clearing the payload means a late completion for this purchase would not be granted.
		this.ActiveDeveloperPayload = String.Empty;
		GoogleAnalytics.Instance.LogEvent("IAB", "Purchase Errors", "(" + ProductID + ") " + Error, 0);
	}

	void OnPurchaseCancelled(string ProductID)
	{
		this.ActiveDeveloperPayload = String.Empty;
		GoogleAnalytics.Instance.LogEvent("IAB", "Cancelled Purchases", ProductID, 0);
	}

	void OnItemAlreadyOwned(string ProductID)
	{
		this.ActiveDeveloperPayload = String.Empty;
		GoogleAnalytics.Instance.LogEvent("IAB", "Purchase Errors", "(" + ProductID + ") Item already owned", 0);
	}

	void OnPurchaseCancelledByGoogle(string ProductID)
	{
		this.ActiveDeveloperPayload = String.Empty;
		GoogleAnalytics.Instance.LogEvent("IAB", "Purchase Errors", "(" + ProductID + ") Refused by Google", 0);
	}

	void OnItemConsumed(string ProductID)
	{
		DebugLog("OnItemConsumed (" + ProductID + ")", LogType.Log);
	}

	void OnItemFailedToConsume(string ProductID)
	{
		GoogleAnalytics.Instance.LogEvent("IAB", "Purchase Errors", "(" + ProductID + ") Failed to consume item", 0);
	}

	void OnReceiptPosted(string ResponseCode)
	{
		DebugLog("Receipt posted! Server said: " + ResponseCode, LogType.Log);
	}

	void OnFailedToPostReceipt(string Error)
	{
		// Also clears the pending payload, so a receipt that arrives after this is ignored.
		this.ActiveDeveloperPayload = String.Empty;
		GoogleAnalytics.Instance.LogEvent("IAB", "Purchase Errors", "Failed to send validation receipt to server - " + Error, 0);
	}
}
