using UnityEngine;

public class GamePlayManager : MonoBehaviour
{
	public static GamePlayManager Instance;

	public GameObject SoundOnImage;
	public GameObject SoundOffImage;
	public GameObject FailPopUp;

	void Awake()
	{
		Instance = this;
	}

	public void CheckSoundImage()
	{
		bool isSoundOn = PlayerPrefs.GetInt("Sound", 1) == 1;
		SoundOnImage.SetActive(isSoundOn);
		SoundOffImage.SetActive(!isSoundOn);
	}

	// The rewarded video gives a continue: the fail popup closes and play resumes.
	public void VWatchedContinue()
	{
		FailPopUp.SetActive(false);
		GlobalVariables.mGameState = eGAME_STATE.Playing;
	}
}
