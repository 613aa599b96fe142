/*
 * Routes menu button actions to sign-in logging, sharing, more-games, achievement and in-app
 * purchase handlers, chosen by an eBUTTON_CALL_STATE value. OnExternalCallFromGame stores the
 * caller's callback, data string and button state in fields before it dispatches, and OnReturn
 * later passes those stored values to the callback, so OnReturn reports whichever call came last.
 * Purchase buttons pass a numeric string that OnInAppClick parses into an index of _InappIds, and
 * getStringForBuyButtons reads prices from the same table by index. The single instance is created
 * on first access and kept across scene loads.
 */
using UnityEngine;

public class ExternalInterfaceHandler : MonoBehaviour
{
    //============================================================
    #region Delegate

    public ExternalInterfaceCallBack OnInterfaceCallback;

    /// <summary>
    /// Signature the caller supplies to get the button state and status string back when OnReturn
    /// runs.
    /// </summary>
    public delegate void ExternalInterfaceCallBack(eBUTTON_CALL_STATE _btnState, string _status);

    #endregion
    //============================================================
    #region Variables

    eBUTTON_CALL_STATE mButtonState;
    /// <summary>
    /// Holds the _dataToPass of the latest OnExternalCallFromGame call; OnReturn hands it back
    /// unchanged.
    /// </summary>
    string _status = string.Empty;

    #endregion
    //============================================================

    //============================================================
    #region Achievements
    private string[] _AchievementIDs = new string[30]
	{
		"com.integer.noads" ,	// Ach1
		"com.integer.noads" ,	// Ach2
		"com.integer.noads" ,	// Ach3
		"com.integer.noads" ,	// Ach4
		"com.integer.noads" ,	// Ach5
		"com.integer.noads" ,	// Ach6
		"com.integer.noads" ,	// Ach7
		"com.integer.noads" ,	// Ach8
		"com.integer.noads" ,	// Ach9
		"com.integer.noads" ,	// Ach10
		"com.integer.noads" ,	// Ach11
		"com.integer.noads" ,	// Ach12
		"com.integer.noads" ,	// Ach13
		"com.integer.noads" ,	// Ach14
		"com.integer.noads" ,	// Ach15
		"com.integer.noads" ,	// Ach16
		"com.integer.noads" ,	// Ach17
		"com.integer.noads" ,	// Ach18
		"com.integer.noads" ,	// Ach19
		"com.integer.noads" ,	// Ach20
		"com.integer.noads" ,	// Ach21
		"com.integer.noads" ,	// Ach22
		"com.integer.noads" ,	// Ach23
		"com.integer.noads" ,	// Ach24
		"com.integer.noads" ,	// Ach25
		"com.integer.noads" ,	// Ach26
		"com.integer.noads" ,	// Ach27
		"com.integer.noads" ,	// Ach28
		"com.integer.noads" ,	// Ach29
		"com.integer.noads" 	// Ach30
	};
    #endregion
    //============================================================
    #region Inapps

    private string[] _InappIds = new string[10]
	{
		"com.integer.noads" ,
		"com.integer.alllevels" ,
		"com.integer.alltrains" ,
		"com.integer.alllevelsandtrains" ,
		"com.integer.minipack" ,
		"com.integer.boosterpack" ,
		"com.integer.superpack" ,
		"com.integer.propack" ,
		"com.integer.megapack" ,
		"com.integer.ultrapack" ,
	};
    #endregion
    //============================================================
    #region Instance
    static ExternalInterfaceHandler mInstance = null;
    /// <summary>
    /// Creates the instance lazily on first access: a new GameObject named
    /// ExternalInterfaceHandler, marked DontDestroyOnLoad so it survives scene changes, with this
    /// component added. The getter does not search the scene, so a component placed in a scene by
    /// hand is not the one returned here.
    /// </summary>
    public static ExternalInterfaceHandler Instance
    {
        get
        {
            if (mInstance == null)
            {
                GameObject obj = new GameObject();
                obj.name = "ExternalInterfaceHandler";
                DontDestroyOnLoad(obj);

                obj.AddComponent<ExternalInterfaceHandler>();
                mInstance = obj.GetComponent<ExternalInterfaceHandler>();
            }

            return mInstance;
        }
    }

    #endregion
    //============================================================
    #region Button Call

    public void OnExternalCallFromGame(eBUTTON_CALL_STATE _touchState, string _dataToPass = "", ExternalInterfaceCallBack onCallBack = null, eACHIEVEMENTS_STATE _achievementId = eACHIEVEMENTS_STATE.None, eADS_STATE mAdsState = eADS_STATE.None)
    {
        // Each call replaces the stored callback, so leaving onCallBack out sets it to null and a
        // later OnReturn then does nothing; these three fields are what OnReturn reads.
        OnInterfaceCallback = onCallBack;
        _status = _dataToPass;
        mButtonState = _touchState;

        // SignOut, Rateit, ShowAchievement, ShowLeaderboard, ShowPopUpAds and ShowFullScreenAds
        // have empty bodies and only leave the fields above updated; any state with no case also
        // falls through with no action.
        switch (_touchState)
        {
            case eBUTTON_CALL_STATE.None:
                {
                    print("Test call");
                }
                break;


            case eBUTTON_CALL_STATE.SignIn:
                {
                    print("Sign in");
                }
                break;

            case eBUTTON_CALL_STATE.SignOut:
                {

                }
                break;

            case eBUTTON_CALL_STATE.Rateit:
                {
                }
                break;

            case eBUTTON_CALL_STATE.ShowAchievement:
                {
                }
                break;

            case eBUTTON_CALL_STATE.ShowLeaderboard:
                {
                }
                break;

            case eBUTTON_CALL_STATE.ShareIt:
                {
                    // The UnityEngine.Object bool check skips sharing when no AdsManager is in the
                    // scene, because Instance returns null after FindObjectOfType finds none.
                    if (AdsManager.Instance)
                    {
                        AdsManager.Instance.RequestToFBShare("Thank You");
                    }
                }
                break;

            case eBUTTON_CALL_STATE.MoreGames:
                {
                    PixelGamesHandler.instance.RequestToMoreGames();
                }
                break;

            case eBUTTON_CALL_STATE.ShowPopUpAds:
                {
                }
                break;

            case eBUTTON_CALL_STATE.PromoCode:
                {
                    print("Promo Code");
                }
                break;

            case eBUTTON_CALL_STATE.ShowFullScreenAds:
                {
                    
             }
                break;

            case eBUTTON_CALL_STATE.SubmitScore:
                {
                    int iscore = 0;
                    // TryParse writes the parsed number into iscore, or 0 on failure, while the
                    // logged value is its success result: "12" logs True, "abc" logs False.
                    print("Score To Submit  : " + int.TryParse(_dataToPass, out iscore));
                }
                break;
            case eBUTTON_CALL_STATE.SubmitAchievement:
                {
                    // _achievementId defaults to None, which submitAchievementCall ignores.
                    submitAchievementCall(_achievementId);
                }
                break;
            case eBUTTON_CALL_STATE.RemoveAds:
                {
                    // Purchase cases pass the _InappIds index as a string, and the order differs
                    // from the case order: SuperPack passes "6" and BoosterPack "5". Each string
                    // must therefore match the table position of its product.
                    OnInAppClick("0");
                }
                break;
            case eBUTTON_CALL_STATE.UnlockAllLevels:
                {
                    OnInAppClick("1");
                }
                break;
            case eBUTTON_CALL_STATE.UnlockAllVehicles:
                {
                    OnInAppClick("2");
                }
                break;
            case eBUTTON_CALL_STATE.UnlockAllLevelsAndVehicles:
                {
                    OnInAppClick("3");
                }
                break;
            case eBUTTON_CALL_STATE.MiniPack:
                {
                    OnInAppClick("4");
                }
                break;
            case eBUTTON_CALL_STATE.MegaPack:
                {
                    // "8" parses to 8 and selects the ninth of the ten entries in _InappIds.
                    OnInAppClick("8");
                }
                break;
            case eBUTTON_CALL_STATE.SuperPack:
                {
                    OnInAppClick("6");
                }
                break;
            case eBUTTON_CALL_STATE.BoosterPack:
                {
                    OnInAppClick("5");
                }
                break;
            case eBUTTON_CALL_STATE.ProPack:
                {
                    OnInAppClick("7");
                }
                break;
            case eBUTTON_CALL_STATE.UltraPack:
                {
                    OnInAppClick("9");
                }
                break;
        }
    }
    #endregion
    //============================================================
    #region Inapp & Achievements

    void submitAchievementCall(eACHIEVEMENTS_STATE _state)
    {
        // Stays empty for None or any value outside Achievement1 to Achievement30, so the check
        // below skips the log.
        string _achievementId = string.Empty;

        // AchievementN maps to _AchievementIDs[N - 1]; for example, Achievement20 reads index 19.
        switch (_state)
        {
            case eACHIEVEMENTS_STATE.Achievement1:
                {
                    _achievementId = _AchievementIDs[0];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement2:
                {
                    _achievementId = _AchievementIDs[1];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement3:
                {
                    _achievementId = _AchievementIDs[2];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement4:
                {
                    _achievementId = _AchievementIDs[3];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement5:
                {
                    _achievementId = _AchievementIDs[4];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement6:
                {
                    _achievementId = _AchievementIDs[5];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement7:
                {
                    _achievementId = _AchievementIDs[6];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement8:
                {
                    _achievementId = _AchievementIDs[7];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement9:
                {
                    _achievementId = _AchievementIDs[8];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement10:
                {
                    _achievementId = _AchievementIDs[9];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement11:
                {
                    _achievementId = _AchievementIDs[10];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement12:
                {
                    _achievementId = _AchievementIDs[11];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement13:
                {
                    _achievementId = _AchievementIDs[12];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement14:
                {
                    _achievementId = _AchievementIDs[13];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement15:
                {
                    _achievementId = _AchievementIDs[14];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement16:
                {
                    _achievementId = _AchievementIDs[15];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement17:
                {
                    _achievementId = _AchievementIDs[16];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement18:
                {
                    _achievementId = _AchievementIDs[17];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement19:
                {
                    _achievementId = _AchievementIDs[18];
                }
                break;

            case eACHIEVEMENTS_STATE.Achievement20:
                {
                    _achievementId = _AchievementIDs[19];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement21:
                {
                    _achievementId = _AchievementIDs[20];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement22:
                {
                    _achievementId = _AchievementIDs[21];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement23:
                {
                    _achievementId = _AchievementIDs[22];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement24:
                {
                    _achievementId = _AchievementIDs[23];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement25:
                {
                    _achievementId = _AchievementIDs[24];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement26:
                {
                    _achievementId = _AchievementIDs[25];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement27:
                {
                    _achievementId = _AchievementIDs[26];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement28:
                {
                    _achievementId = _AchievementIDs[27];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement29:
                {
                    _achievementId = _AchievementIDs[28];
                }
                break;
            case eACHIEVEMENTS_STATE.Achievement30:
                {
                    _achievementId = _AchievementIDs[29];
                }
                break;
        }

        // Only logs the resolved ID; no PlayGames or other platform call is made here.
        if (_achievementId != string.Empty)
        {
            print("Submit achievemetn call " + _achievementId);
            print("Submit achievemetn call ");
        }
    }

    void OnInAppClick(string _InAppID)
    {
        // int.Parse throws FormatException for a non-numeric string. An index outside 0 to 9
        // throws IndexOutOfRangeException, because _InappIds has ten entries.
        IAB_Manager.Instance.PurchaseItem(_InappIds[int.Parse(_InAppID)]);
    }
    #endregion
    //============================================================
    #region Functions 

    public void OnReturn()
    {
        // Replays the state saved by the latest OnExternalCallFromGame and does nothing if that
        // call supplied no callback.
        if (OnInterfaceCallback != null)
        {
            OnInterfaceCallback(mButtonState, _status);
        }
    }

    public void OnAuthenticationSuccess()
    {
    }

    public string getStringForBuyButtons(int buttonId)
    {
        string _Price = string.Empty;
        // buttonId indexes _InappIds directly, 0 to 9, using the same numbering as the strings
        // passed to OnInAppClick; for example, 0 is the RemoveAds product.
        IABInventory _Item = IAB_Manager.Instance.GetItemByProductID(_InappIds[buttonId]);
        // If the manager finds no item for that product ID, _Price stays the empty string and that
        // is returned.
        if (_Item != null)
            _Price = _Item.FormattedPrices;

        return _Price;

    }
    #endregion
    //============================================================

}
