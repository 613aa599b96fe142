/*
 * Shows a Unity Ads rewarded video and grants its reward when the app resumes afterward. If no ad
 * is ready when one is requested, a pending flag is set, and Update polls it each frame to show
 * the ad once it is ready. Showing an ad sets VideoOpened. The next resume clears that flag and
 * pays out by scene, either adding 500 coins or calling the train-selection or gameplay handlers.
 * The show and retry paths run only while rotationID is 1.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System;

public class GoogleMobileAdsDemoScript : MonoBehaviour {
	public static GoogleMobileAdsDemoScript Instance;
	public static int rotationID=1;
	/// <summary>
	/// Marks a pending request: set when no ad was ready, and cleared once Update shows one.
	/// </summary>
	public static bool IwantVideoNow;
	public static bool VideoOpened;
	public static string tempss;

	public static string zoneId = "rewardedVideo";
	void Start(){
		Instance = this;
		if (Advertisement.isSupported) {
			if (!Advertisement.isInitialized) {
								Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
						}
				}
	}

	public void ShowRewardBasedVideo(){
		Debug.Log ("--# RotationID:" + GoogleMobileAdsDemoScript.rotationID);
		if (GoogleMobileAdsDemoScript.rotationID == 1) {
						if (Advertisement.IsReady (zoneId)) {
								Advertisement.Show (zoneId,new ShowOptions ());
							VideoOpened = true;
							IwantVideoNow = false;
						} else {
								IwantVideoNow = true;
								GoogleAnalytics.Instance.LogError ("Failed To Load Video Ad", false);
						}
				}

	}

	void Update(){
		if (GoogleMobileAdsDemoScript.rotationID == 1) {
						if (IwantVideoNow && Advertisement.IsReady (zoneId)) {
				print("VideoLoaded Unity received");
				ShowRewardBasedVideo();
				IwantVideoNow=false;
						}
				}
	}
	
	public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
	{
		VideoOpened = true;
		print("HandleRewardBasedVideoOpened event received");
	}

	void OnApplicationPause(bool IsPaused){
		// Any resume after a shown video counts as a completed view, and the flag is cleared first
		// so the reward is paid only once.
		if (!IsPaused && VideoOpened) {
						VideoOpened = false;
						if (Application.loadedLevelName == "TrainSelectionPage") {
							VideoRewardedForcefully();
						}

      if (Application.loadedLevelName.Contains("Level"))
      {
          // A finished level pays 500 coins; otherwise the video buys a continue.
          if (GlobalVariables.mGameState == eGAME_STATE.LevelComplete)
          {
              PlayerPrefs.SetInt("sTotalCoinsAvaliable", PlayerPrefs.GetInt("sTotalCoinsAvaliable") + 500);
          }
          else if (GamePlayManager.Instance != null)
          {
              GamePlayManager.Instance.VWatchedContinue();
          }
      }
		}
	}

	public void VideoRewardedForcefully(){
		print ("VideoRewarded ForceFully..Tomas");
		// Type 1 pays 500 coins directly; any other type goes to the train-selection handler if
		// one exists.
		if (TrainSelectionHandler.selectedVideoType == 1) {
				PlayerPrefs.SetInt ("sTotalCoinsAvaliable", PlayerPrefs.GetInt ("sTotalCoinsAvaliable") + 500);
		} else {
			if(TrainSelectionHandler.Instance!=null){
				TrainSelectionHandler.Instance.watchSuccess();
			}
		}

	}

}
