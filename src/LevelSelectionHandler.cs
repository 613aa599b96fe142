using UnityEngine;

/// <summary>
/// Locks[i] is the lock image of level i + 1. PlayerPrefs GlobalVariables.sTotalUnlockedLevels holds the
/// number of unlocked levels, 1 by default.
/// </summary>
public class LevelSelectionHandler : MonoBehaviour
{
	public static LevelSelectionHandler Instance;

	public GameObject[] Locks;

	void Awake()
	{
		Instance = this;
	}

	public void SetLockForImages()
	{
		int unlocked = PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels, 1);
		for (int i = 0; i < Locks.Length; i++)
		{
			Locks[i].SetActive(i >= unlocked);
		}
	}

	public void RemoveLock()
	{
		int unlocked = PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels, 1);
		for (int i = 0; i < unlocked && i < Locks.Length; i++)
		{
			Locks[i].SetActive(false);
		}
	}
}
