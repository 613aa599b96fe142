/*
 * Wraps PlayGames sign-in, leaderboard, score and achievement calls, using IDs set in the
 * Inspector. Showing the leaderboard or achievements while signed out records a pending request
 * and starts authentication. The success handler opens each pending view and clears both flags,
 * while the failure handler clears them without opening anything. Event handlers are attached in
 * OnEnable and detached in OnDisable.
 */
using UnityEngine;

public class PlayGSHandler : MonoBehaviour {

    [SerializeField]
    string ClientID, LeaderBoardID;

    /// <summary>
    /// Achievement IDs in unlock order; UnlockAchievement index 1 reads element 0.
    /// </summary>
    public string[] AchievementIDs;

    /// <summary>
    /// Pending-request flags, not sign-in state: each is set only when its view was asked for while
    /// signed out.
    /// </summary>
    bool isLeaderBoardLoggedIn, isAchievementsLoggedIn;
    private static PlayGSHandler _instance = null;
    /// <summary>
    /// Finds an active PlayGSHandler on first use and caches it, returning null when none exists.
    /// Start also assigns the cache, so the last instance to start is the one held.
    /// </summary>
    public static PlayGSHandler Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(PlayGSHandler)) as PlayGSHandler;
            }

            return _instance;
        }
        set
        {
            _instance = value;
        }
    }

    void Start ()
    {
        _instance = this;
    }
	
    void OnEnable()
    {
        PlayGames.authenticationSucceededEvent += HandleAuthenticationSucceededEvent;
        PlayGames.authenticationFailedEvent += HandleAuthenticationFailedEvent;
    }
    void HandleAuthenticationFailedEvent(string obj)
    {
        Debug.Log("PlayGames Authentication failed");
        isLeaderBoardLoggedIn = false;
        isAchievementsLoggedIn = false;

    }
    void HandleAuthenticationSucceededEvent(string obj)
    {
        Debug.Log("PlayGames Authentication successful");

        // The flags are read before they are cleared, so a view requested while signed out opens
        // once sign-in completes. Clearing both afterwards stops a later success from reopening
        // it.
        if (isLeaderBoardLoggedIn)
            ShowLeaderBoard();

        if (isAchievementsLoggedIn)
            ShowAchievements();

        isLeaderBoardLoggedIn = false;
        isAchievementsLoggedIn = false;
    }
    void OnDisable()
    {
        PlayGames.authenticationSucceededEvent -= HandleAuthenticationSucceededEvent;
        PlayGames.authenticationFailedEvent -= HandleAuthenticationFailedEvent;
    }
    public void AuthenticatePlayer()
    {
        PlayGames.Authenticate();
    }    
    public void SignInOut()
    {
        // Signs out when signed in; otherwise it starts authentication without setting any pending
        // flag, so no view opens afterwards.
        if (PlayGames.IsSignedIn)
            PlayGames.SignOut();
        else
            AuthenticatePlayer();
    }
    void ShowLeaderBoards()
    {
    }
    /// <summary>
    /// Signed out, this sets its pending flag and signs in; the success handler then opens the view.
    /// </summary>
    public void ShowLeaderBoard()
    {
        if (PlayGames.IsSignedIn)
            PlayGames.ShowLeaderboard(LeaderBoardID);
        else
        {
            isLeaderBoardLoggedIn = true;
            AuthenticatePlayer();
        }
    }
    public void SubmitScore(long score)
    {
        PlayGames.SubmitScore(LeaderBoardID, score);
    }

    public void ShowAchievements()
    {
        if (PlayGames.IsSignedIn)
            PlayGames.ShowAchievements();
        else
        {
            isAchievementsLoggedIn = true;
            AuthenticatePlayer();
        }
    }
    public void UnlockAchievement(int index)
    {
        Debug.Log("Unlocking Achievement " + index);
        // Cases 1 to 10 map to AchievementIDs[index - 1], and other values do nothing. An
        // Inspector array shorter than index throws IndexOutOfRangeException.
        switch (index)
        {
            case 1:
                {
                    PlayGames.UnlockAchievement(AchievementIDs[0]);
                }
                break;
            case 2:
                {
                    PlayGames.UnlockAchievement(AchievementIDs[1]);
                }
                break;
            case 3:
                {
                    PlayGames.UnlockAchievement(AchievementIDs[2]);
                }
                break;
            case 4:
                {
                    PlayGames.UnlockAchievement(AchievementIDs[3]);
                }
                break;
            case 5:
                {
                    PlayGames.UnlockAchievement(AchievementIDs[4]);
                }
                break;
            case 6:
                {
                    PlayGames.UnlockAchievement(AchievementIDs[5]);
                }
                break;
            case 7:
                {
                    PlayGames.UnlockAchievement(AchievementIDs[6]);
                }
                break;
            case 8:
                {
                    PlayGames.UnlockAchievement(AchievementIDs[7]);
                }
                break;
            case 9:
                {
                    PlayGames.UnlockAchievement(AchievementIDs[8]);
                }
                break;
            case 10:
                {
                    PlayGames.UnlockAchievement(AchievementIDs[9]);
                }
                break;
        }
    }
    

    public void UnlockAchievements()
    {
        Debug.Log("UnlockAchievements");
    }
}
