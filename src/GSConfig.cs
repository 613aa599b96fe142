/*
 * Holds static PlayGames configuration and state: leaderboard and achievement IDs, a sign-in flag
 * and a persisted array of collection counts. On Start it subscribes to the PlayGames
 * authentication events, which set or clear isSignG, and loads objCollectList from PlayerPrefsX;
 * when nothing is saved, it seeds storage with the default array. OnDisable removes both
 * subscriptions. Score submission and achievement unlocking are static methods that pass the
 * stored IDs to PlayGames.
 */
using UnityEngine;

public class GSConfig : MonoBehaviour {

	public static string LeaderBoardID = "LEADERBOARD_ID" ;
	
	public static string ACH_1 = "ACHIEVEMENT_ID_1" ;
	public static string ACH_2 = "ACHIEVEMENT_ID_2" ;
	public static string ACH_3 = "ACHIEVEMENT_ID_3" ;
	public static string ACH_4 = "ACHIEVEMENT_ID_4" ;
	public static string ACH_5 = "ACHIEVEMENT_ID_5" ;
	public static string ACH_6 = "ACHIEVEMENT_ID_6" ;
	public static string ACH_7 = "ACHIEVEMENT_ID_7" ;
	public static string ACH_8 = "ACHIEVEMENT_ID_8" ;
	public static string ACH_9 = "ACHIEVEMENT_ID_9" ;
	public static string ACH_10 = "ACHIEVEMENT_ID_10" ;
	public static string ACH_11 = "ACHIEVEMENT_ID_11" ;
	public static string ACH_12 = "ACHIEVEMENT_ID_12" ;
	public static string ACH_13 = "ACHIEVEMENT_ID_13" ;
	public static string ACH_14 = "ACHIEVEMENT_ID_14" ;
	public static string ACH_15 = "ACHIEVEMENT_ID_15" ;

	public static string[] Ach_all = new string[0];
	/// <summary>
	/// False at start, true after a successful authentication event and false again after a failed
	/// one.
	/// </summary>
	public static bool isSignG =false;

	/// <summary>
	/// Eighteen zeros by default; Start replaces it with the saved array when one exists, so its
	/// length then follows the stored data.
	/// </summary>
	public static int[] objCollectList = new int[18];
	public static int[] UnlockAchievementLevel = new int[] { 5, 10, 20, 40, 50, 75, 90, 101, 125, 150 };
	public static int[] UnlockAchievementPowerups = new int[] { 50, 75, 50, 5, 75 };
	public static int[] UnlockAchievementUseBoosters = new int[] { 1, 3, 4, 1, 4 };
	
    private static GSConfig instance;

    // Use this for initialization
   
	void Awake()
	{
		// Keeps the latest instance to wake; each new one overwrites it.
		instance = this;
	}

	public static void SubmitScore(int score)
	{
		PlayGames.SubmitScore(LeaderBoardID, score);
	}
	
	void Start () 
	{
		PlayGames.authenticationSucceededEvent += authenticationSucceededEvent;
		PlayGames.authenticationFailedEvent += HandleAuthenticationFailedEvent;
        Debug.Log("------- GSCOnfig start::" + objCollectList.Length);
        print("------- GSCOnfig start 11::" + objCollectList.Length);
        // An empty stored array counts as no data, so the in-memory default is written under the
        // same key and kept.
        if (PlayerPrefsX.GetIntArray("objCollectedCount").Length > 0)
        {
                        Debug.Log("--GSConfig already have data");
            objCollectList = PlayerPrefsX.GetIntArray("objCollectedCount");
        }
        else
        {
                        Debug.Log("--GSConfig don't have data");
            PlayerPrefsX.SetIntArray("objCollectedCount", objCollectList);
        }
        print("------- GSCOnfig start 22::" + objCollectList.Length);

    }

	void Update ()
	{
	}

	void OnDisable()
	{
		PlayGames.authenticationSucceededEvent -= authenticationSucceededEvent;
		PlayGames.authenticationFailedEvent -= HandleAuthenticationFailedEvent;
	}
	
	private void authenticationSucceededEvent(string param){
		isSignG=true;
    }    
	
	private void HandleAuthenticationFailedEvent(string param){
		Debug.Log("Sign in failed GPG");
		isSignG=false;
	}
	
	/// <summary>
	/// index is 1-based: values 1 to 10 unlock ACH_1 to ACH_10. Any other value only logs,
	/// including 11 to 15, whose IDs are declared above.
	/// </summary>
	public static void Ach_unlock(int index) {
		Debug.Log("INDEX VALUE "+index);
		switch(index)
		{
		case 1:
		{
			PlayGames.UnlockAchievement(ACH_1);
		}break;
		case 2:
		{
			PlayGames.UnlockAchievement(ACH_2);
		}break;
		case 3:
		{
			PlayGames.UnlockAchievement(ACH_3);
		}break;
		case 4:
		{
			PlayGames.UnlockAchievement(ACH_4);
		}break;
		case 5:
		{
			PlayGames.UnlockAchievement(ACH_5);
		}break;
		case 6:
		{
			PlayGames.UnlockAchievement(ACH_6);
		}break;
		case 7:
		{
			PlayGames.UnlockAchievement(ACH_7);
		}break;
		case 8:
		{
			PlayGames.UnlockAchievement(ACH_8);
		}break;
		case 9:
		{
			PlayGames.UnlockAchievement(ACH_9);
		}break;
		case 10:
		{
			PlayGames.UnlockAchievement(ACH_10);
		}break;
		}
	}


	public static void CheckAchievments()
	{
	}

	public static void checkResqueAndBlockersAchievements()
	{
	}
	
	public static void ShowSavedGames() {
	}

	public static void SaveMyDataSavedGames()
	{
	}
}
