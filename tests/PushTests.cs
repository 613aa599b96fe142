/*
 * Checks OneSignal pushes that carry coins, push tags and the weekly local notifications scheduled
 * by PushNotificator.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PushTests : GameTest
{
	static void Push(string coins, bool isActive)
	{
		OneSignal.Deliver("push", new Dictionary<string, object> { { "coins", coins } }, isActive);
	}

	[Fact]
	public void CoinsTagsAndWeeklyReminders()
	{
		Load(1);
		Push("100", false);
		Assert.Equal(120, PlayerPrefs.GetInt("sTotalCoinsAvaliable"));
		Push("100", true);
		// A push received while the game is active adds no coins.
		Assert.Equal(120, PlayerPrefs.GetInt("sTotalCoinsAvaliable"));
		PushNotificator.setPushTag("level", "5");
		Assert.Contains("OneSignal: tag level=5", Printed());
		PlayerPrefs.SetInt("wklyNotificationID", 7);
		PushNotificator.ShowLocalNotification(0);
		string printed = Printed();
		Assert.StartsWith("Local notifications cancelled", printed);
		// From saved id 7 the ids run to 11, from 259200 s (3 days) up to 1296000 s (15 days), and
		// the next id, 12, is saved.
		Assert.Contains("Local notification 7 in 259200 s", printed);
		Assert.Contains("Local notification 11 in 1296000 s", printed);
		Assert.Equal(12, PlayerPrefs.GetInt("wklyNotificationID"));
	}

	[Fact]
	public void SavedCoinsAreTheBaseAndANonIntegerThrows()
	{
		Load(1);
		PlayerPrefs.SetInt("sTotalCoinsAvaliable", 50);
		Push("100", false);
		Assert.Equal(150, PlayerPrefs.GetInt("sTotalCoinsAvaliable"));
		// The coins value is parsed as an integer, so text that is not a number throws.
		Assert.Throws<FormatException>(() => Push("many", false));
	}
}
