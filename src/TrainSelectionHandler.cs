using UnityEngine;

public class TrainSelectionHandler : MonoBehaviour
{
	public static TrainSelectionHandler Instance;

	/// <summary>
	/// The reward of the next rewarded video: 1 pays coins, any other value unlocks the selected train.
	/// </summary>
	public static int selectedVideoType;

	public GameObject StorePage;

	void Awake()
	{
		Instance = this;
	}

	public void CallStorePage()
	{
		StorePage.SetActive(true);
	}

	public void watchSuccess()
	{
		PlayerPrefs.SetInt("TrainUnlocked" + GlobalVariables.i_CurrentTrainSelected, 1);
	}
}
