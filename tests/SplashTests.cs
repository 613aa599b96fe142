/*
 * Checks the splash scene: it saves FirstTimeAd as 0 and loads scene 1 once three seconds have
 * passed.
 */
using UnityEngine;
using Xunit;

public class SplashTests : GameTest
{
	[Fact]
	public void SplashSavesFirstTimeAdAndLoadsGameUiAfterThreeSeconds()
	{
		Application.LoadLevel(0);
		FrameLoop.Run(2.9f);
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(PlayerPrefs.HasKey("FirstTimeAd"));
		Assert.Equal(0, PlayerPrefs.GetInt("FirstTimeAd", 5));
		FrameLoop.Run(0.1f);
		Assert.Equal(1, Application.loadedLevel);
	}
}
