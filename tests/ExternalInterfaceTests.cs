/*
 * Checks ExternalInterfaceHandler's dispatch of button states: purchases, links, score and share
 * calls, the price strings once billing item data has arrived, its single instance across scene
 * loads, and which callback OnReturn runs.
 */
using UnityEngine;
using Xunit;

public class ExternalInterfaceTests : GameTest
{
	[Fact]
	public void StatesActBuyAndHandBackAndButtonsShowPrices()
	{
		Application.LoadLevel(1);
		ExternalInterfaceHandler handler = ExternalInterfaceHandler.Instance;
		// Before the first frame runs no item data exists, so the price string is empty; one step
		// later it holds the price.
		Assert.Equal(string.Empty, handler.getStringForBuyButtons(4));
		FrameLoop.Run(FrameLoop.Step);
		Assert.Equal("$0.99", handler.getStringForBuyButtons(4));
		Printed();
		handler.OnExternalCallFromGame(eBUTTON_CALL_STATE.MiniPack);
		Assert.Contains("Billing: purchase of com.integer.minipack asked", Printed());
		handler.OnExternalCallFromGame(eBUTTON_CALL_STATE.MoreGames);
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer", Printed());
		handler.OnExternalCallFromGame(eBUTTON_CALL_STATE.SubmitScore, "120");
		Assert.Contains("Score To Submit  : True", Printed());
		handler.OnExternalCallFromGame(eBUTTON_CALL_STATE.ShareIt);
		Assert.Contains("String: Thank You", Printed());
	}

	[Fact]
	public void InstanceIsOnePersistentObjectThatSurvivesALoad()
	{
		ExternalInterfaceHandler handler = ExternalInterfaceHandler.Instance;
		Load(3);
		// Its bool conversion checks the object was not destroyed by the load.
		Assert.True(handler);
		Assert.Same(handler, ExternalInterfaceHandler.Instance);
	}

	[Fact]
	public void OnReturnHandsTheLastCallToTheLastCallbackOnly()
	{
		ExternalInterfaceHandler handler = ExternalInterfaceHandler.Instance;
		string first = null, last = null;
		handler.OnExternalCallFromGame(eBUTTON_CALL_STATE.SignIn, "a", (state, data) => first = state + data);
		handler.OnExternalCallFromGame(eBUTTON_CALL_STATE.PromoCode, "b", (state, data) => last = state + data);
		handler.OnReturn();
		// Only the callback of the last call is kept, so the first one never runs.
		Assert.Null(first);
		Assert.Equal("PromoCodeb", last);
		// A None call with no callback leaves the earlier result unchanged after OnReturn.
		handler.OnExternalCallFromGame(eBUTTON_CALL_STATE.None, "c");
		handler.OnReturn();
		Assert.Equal("PromoCodeb", last);
	}

	[Fact]
	public void AchievementsMapToTheirIdsAndPacksToTheirIndices()
	{
		Load(1);
		ExternalInterfaceHandler handler = ExternalInterfaceHandler.Instance;
		((string[])Field(handler, "_AchievementIDs"))[29] = "last";
		Printed();
		handler.OnExternalCallFromGame(eBUTTON_CALL_STATE.SubmitAchievement);
		// Without an achievement argument nothing is submitted.
		Assert.DoesNotContain("Submit achievemetn", Printed());
		handler.OnExternalCallFromGame(eBUTTON_CALL_STATE.SubmitAchievement, "", null, eACHIEVEMENTS_STATE.Achievement30);
		Assert.Contains("Submit achievemetn call last", Printed());
		handler.OnExternalCallFromGame(eBUTTON_CALL_STATE.MegaPack);
		Assert.Contains("purchase of com.integer.megapack asked", Printed());
		handler.OnExternalCallFromGame(eBUTTON_CALL_STATE.SuperPack);
		Assert.Contains("purchase of com.integer.superpack asked", Printed());
	}
}
