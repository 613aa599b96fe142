using System.Linq;
using UnityEngine;
using Xunit;

public class StoreTests : GameTest
{
	static void Buy(string sku, string payload = null)
	{
		// Queues a completing answer with this payload for the next purchase; without it a
		// purchase is answered as cancelled.
		GoogleIAB.CompleteNextPurchase(payload);
		IAB_Manager.Instance.PurchaseItem(sku);
	}

	[Fact]
	public void PurchasesAreRefusedBeforeItemDataThenAskedAndAnsweredUnpaid()
	{
		Application.LoadLevel(1);
		string message;
		Assert.False(IAB_Manager.Instance.PurchaseItem("pack1", out message));
		Assert.Equal("You need an active internet connection to purchase items!", message);
		// Before the first frame no item data exists, so the purchase is refused with a message
		// and never sent to billing.
		Assert.DoesNotContain("Billing: purchase", Printed());
		FrameLoop.Run(FrameLoop.Step);
		Assert.Equal("$0.99", IAB_Manager.Instance.GetItem("pack1").FormattedPrices);
		Assert.True(IAB_Manager.Instance.PurchaseItem("pack1", out message));
		Assert.Equal(string.Empty, message);
		Assert.Contains("IAB / Cancelled Purchases / pack1", Printed());
		IAB_Manager.Instance.PurchaseItem("ghost");
		Assert.Contains("IAB / Purchase Errors / (ghost) BILLING_RESPONSE_RESULT_ITEM_UNAVAILABLE", Printed());
		// Neither the cancelled nor the failed purchase granted coins.
		Assert.Equal(0, PlayerPrefs.GetInt("sTotalCoinsAvaliable"));
	}

	[Fact]
	public void EachSkuGivesItsReward()
	{
		Load(1);
		foreach (var pack in new[] { new { sku = "pack1", coins = 10000 }, new { sku = "pack2", coins = 25000 },
			new { sku = "pack3", coins = 55000 }, new { sku = "pack4", coins = 125000 }, new { sku = "pack5", coins = 300000 } })
		{
			PlayerPrefs.SetInt("sTotalCoinsAvaliable", 0);
			PlayerPrefs.SetInt("NoADS", 0);
			Buy(pack.sku);
			Assert.Equal(pack.coins, PlayerPrefs.GetInt("sTotalCoinsAvaliable"));
			// Every coin pack also turns ads off.
			Assert.Equal(1, PlayerPrefs.GetInt("NoADS"));
			Assert.Contains("IAB / Completed Purchases / " + pack.sku, Printed());
		}
		PlayerPrefs.SetInt("NoADS", 0);
		Buy("noadss");
		Assert.Equal(1, PlayerPrefs.GetInt("NoADS"));
		Buy("unlockalltrains");
		Assert.Equal(1, PlayerPrefs.GetInt("TrainUnlocked0"));
		Assert.Equal(1, PlayerPrefs.GetInt("TrainUnlocked1"));
		Buy("unlockalllevels");
		Assert.Equal(30, PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels));
		// Unlocking all levels also hides every scene object whose name starts with Lock.
		Assert.All(GameObject.Scene().Where(g => g.name.StartsWith("Lock")), g => Assert.False(g.activeSelf));
	}

	[Fact]
	public void UnknownSkusAndForeignPayloadsAreLogged()
	{
		Load(1);
		Buy("com.integer.minipack");
		string printed = Printed();
		// A sku the manager has no reward for is logged as an error although the user was charged,
		// and is still listed as completed.
		Assert.Contains("Purchases / error(user was charged) / com.integer.minipack", printed);
		Assert.Contains("IAB / Completed Purchases / com.integer.minipack", printed);
		Buy("ghost");
		Assert.Contains("IAB / Purchase Errors / Invalid item purchase attempt (ghost)", Printed());
		Buy("pack1", "someone else's");
		Assert.Contains("Payload did not match original sent with purchase pack1", Printed());
		Assert.Equal(0, PlayerPrefs.GetInt("sTotalCoinsAvaliable"));
	}

	[Fact]
	public void ItemsAreFoundIgnoringCaseAndLogsBelowTheMinimumAreDropped()
	{
		Application.LoadLevel(1);
		Assert.Equal("pack1", IAB_Manager.Instance.GetItemByProductID("PACK1").ProductID);
		IAB_Manager.Instance.MinLogLevel = LogType.Error;
		FrameLoop.Run(FrameLoop.Step);
		// With the minimum at Error the item-data message is dropped, yet billing is ready.
		Assert.DoesNotContain("Item data ready!", Printed());
		Assert.True(IAB_Manager.Instance.IsBillingReady());
	}

	[Fact]
	public void PriceLabelShowsItsItemsPriceAfterItemData()
	{
		Application.LoadLevel(1);
		IAB_PriceHandler label = Find<IAB_PriceHandler>();
		Assert.Equal(string.Empty, label.SelfUILabel.text);
		// Set before item data arrives, so the label text is built from that item's price once it
		// does.
		label.DiscountPriceId = 7;
		FrameLoop.Run(FrameLoop.Step);
		Assert.Equal("All trains for $14.99 only", label.SelfUILabel.text);
	}
}
