/*
 * Checks GoogleMobileAdsDemoScript's rewarded video: a video asked for before it is ready is
 * queued and shown when ready, only rotation 1 shows it, and the reward, paid when the game
 * resumes after the video, depends on TrainSelectionHandler.selectedVideoType and the game state.
 */
using UnityEngine;
using Xunit;

public class RewardedVideoTests : GameTest
{
	/// <summary>
	/// These values are static, so each test sets them again before it starts.
	/// </summary>
	public RewardedVideoTests()
	{
		GoogleMobileAdsDemoScript.rotationID = 1;
		GoogleMobileAdsDemoScript.VideoOpened = GoogleMobileAdsDemoScript.IwantVideoNow = false;
		TrainSelectionHandler.selectedVideoType = 1;
		GlobalVariables.mGameState = eGAME_STATE.Playing;
	}

	static int Coins()
	{
		return PlayerPrefs.GetInt("sTotalCoinsAvaliable");
	}

	/// <summary>
	/// The pause and resume stand for leaving the game for the video and coming back, which is when
	/// the reward is given.
	/// </summary>
	static void WatchVideo()
	{
		GoogleMobileAdsDemoScript.Instance.ShowRewardBasedVideo();
		FrameLoop.Pause(true);
		FrameLoop.Pause(false);
	}

	[Fact]
	public void AVideoNotReadyIsQueuedShownOnceReadyAndPaidOnResume()
	{
		Load(2);
		// Scene 2 has run no frame yet, so the video is not ready: an error is logged and the
		// request waits.
		GoogleMobileAdsDemoScript.Instance.ShowRewardBasedVideo();
		string printed = Printed();
		Assert.Contains("Analytics error: Failed To Load Video Ad", printed);
		Assert.DoesNotContain("Ads: showing", printed);
		FrameLoop.Run(1);
		Assert.Contains("Ads: showing video of zone rewardedVideo", Printed());
		FrameLoop.Pause(true);
		FrameLoop.Pause(false);
		Assert.Equal(500, Coins());
		FrameLoop.Pause(true);
		FrameLoop.Pause(false);
		// A second resume pays nothing more.
		Assert.Equal(500, Coins());
	}

	[Fact]
	public void OnlyRotationOneShowsAndOnlyAShownVideoPays()
	{
		Load(2);
		FrameLoop.Run(1);
		GoogleMobileAdsDemoScript.rotationID = 2;
		WatchVideo();
		FrameLoop.Run(1);
		Assert.DoesNotContain("Ads:", Printed());
		Assert.Equal(0, Coins());
	}

	[Fact]
	public void TrainSelectionUnlocksTheSelectedTrainForOtherTypes()
	{
		Load(2);
		FrameLoop.Run(1);
		TrainSelectionHandler.selectedVideoType = 2;
		GlobalVariables.i_CurrentTrainSelected = 1;
		WatchVideo();
		GlobalVariables.i_CurrentTrainSelected = 0;
		Assert.Equal(1, PlayerPrefs.GetInt("TrainUnlocked1"));
		Assert.Equal(0, Coins());
	}

	[Fact]
	public void ALevelPaysAtLevelCompleteElseGivesTheContinue()
	{
		Load(3);
		FrameLoop.Run(1);
		GameObject failPopUp = Named("FailPopUp");
		failPopUp.SetActive(true);
		WatchVideo();
		Assert.False(failPopUp.activeSelf);
		Assert.Equal(0, Coins());
		failPopUp.SetActive(true);
		GlobalVariables.mGameState = eGAME_STATE.LevelComplete;
		WatchVideo();
		Assert.Equal(500, Coins());
		Assert.True(failPopUp.activeSelf);
	}
}
