/*
 * Starts OneSignal push handling and schedules randomly worded local reminder notifications. Push
 * payloads opened while the app is not active can add coins to the total saved in PlayerPrefs.
 * Reminder ids are persisted in PlayerPrefs and incremented per schedule, so ids keep rising
 * across sessions.
 */
using UnityEngine;
using System.Collections.Generic;

public class PushNotificator : MonoBehaviour
{
	public static string PushTag = string.Empty;
	
	string notificationText = "Pushwoosh is not initialized";
	
	public string appID = string.Empty;
	public string googlePojectNumber = string.Empty;
	
	private static int wklyNotificationID;
	private static string localNotifText = "Lives full - Come back to Pastry Mania..!";
	private static string[] localNotifList = {"Yummy, Tasty, Delicious Pastries awaits you!", "Come back to Pastry Mania and play the next level!", "We miss you @ Pastry Mania", "Get ready to conquer Pastry World! Play Now!"};
	
	// Use this for initialization
	void Start () 
	{

		OneSignal.StartInit(appID, googlePojectNumber).HandleNotification(HandleNotification).EndInit();
		OneSignal.EnableVibrate(false);
		
	}
	
	void imtester(bool iam)
	{
		if(iam==true) 
		{
			setPushTag("testertimuz", "1");
		}
		else {
			setPushTag("testertimuz", "0");
		}
	}
	
	static void HandleNotification(string message, Dictionary<string, object> additionalData, bool isActive)
	{

		print("GameControllerExample:HandleNotification:message" + message);
		if (additionalData != null)
		{
			if (additionalData.ContainsKey("discount")) 
			{
		
			} 
			else 
				if (additionalData.ContainsKey("actionSelected")) 
			{
				
			}
			
		}
		
		
		
		if (additionalData != null && !isActive) {
			if (additionalData.ContainsKey ("coins")) {
				// The coins value must parse as an integer, or int.Parse throws before anything is
				// saved.
				int coins = int.Parse (additionalData ["coins"].ToString ());
				// An absent total counts as 20 before the pushed coins are added.
				int coinsOld = PlayerPrefs.GetInt ("sTotalCoinsAvaliable", 20);
				coinsOld += coins;
				PlayerPrefs.SetInt ("sTotalCoinsAvaliable", coinsOld);
			}
			
			if (additionalData.ContainsKey ("train")) {
				int train = int.Parse (additionalData ["train"].ToString ());
				Debug.Log ("trains push data ");
			}
			
		} else {
			Debug.Log ("Push Opened=additiondataw=" + additionalData + " isActive=" + isActive);
		}
	}
	
	public static void setPushTag(string key, string value)
	{
		OneSignal.SendTag(key, value);
	}
	
	public static void ShowLocalNotification(int seconds)
	{
		// Cancelling first keeps repeated calls from stacking duplicate reminders.
		ClearLocalNotifications();

		//show weekly
		for(int i=1;i<6;i++){
			// i runs 1 to 5, giving delays of 3, 6, 9, 12 and 15 days (259200 seconds per step).
			ShowWeeklyNotification(i*3*24*60*60);
		}
	}
	
	public static void ClearLocalNotifications()
	{
		LocalNotifications.CancelAll();
	}
	
	public static void ShowWeeklyNotification(int seconds)
	{
		// The integer Range excludes its upper bound, so the index stays within localNotifList.
		int rnd = Random.Range(0, localNotifList.Length);
		Debug.Log("----wklyNotification rnd::"+rnd);

		// Without a saved id, the static field's current value is used, 0 on first run.
		if(PlayerPrefs.HasKey("wklyNotificationID"))
			wklyNotificationID = PlayerPrefs.GetInt("wklyNotificationID");

		LocalNotifications.Schedule(wklyNotificationID, seconds, localNotifList[rnd]);
		// Pre-increment saves the next free id, not the one just used.
		PlayerPrefs.SetInt("wklyNotificationID", ++wklyNotificationID);
	}
}
