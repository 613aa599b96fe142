using UnityEngine;

public class GameManager : MonoBehaviour
{
	public static GameManager Instance;

	public int TotalTrains = 2;

	void Awake()
	{
		Instance = this;
	}

	// Train i is unlocked when PlayerPrefs "TrainUnlocked" + i is 1.
	public void UnlockAllTrains()
	{
		for (int i = 0; i < TotalTrains; i++)
		{
			PlayerPrefs.SetInt("TrainUnlocked" + i, 1);
		}
	}
}
