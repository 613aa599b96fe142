using UnityEngine;

/// <summary>
/// Values shared across scenes; the menus that set most of them are not part of these scripts.
/// </summary>
public static class GlobalVariables
{
	public static string sSceneToBeLoaded = string.Empty;
	public static int i_CurrentTrainSelected = 0;
	public static bool isSinglePlayerMode = false;
	public static eGAME_STATE mGameState = eGAME_STATE.Playing;

	// PlayerPrefs key of the number of unlocked levels.
	public static string sTotalUnlockedLevels = "sTotalUnlockedLevels";
}
