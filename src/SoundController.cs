using UnityEngine;

/// <summary>
/// Keeps the sound state in PlayerPrefs "Sound": 1 (the default) is on, 0 is off.
/// </summary>
public class SoundController : MonoBehaviour
{
	public static SoundController Instance;

	void Awake()
	{
		Instance = this;
	}

	public void ChangeSoundState()
	{
		PlayerPrefs.SetInt("Sound", PlayerPrefs.GetInt("Sound", 1) == 1 ? 0 : 1);
	}

	public void OnButtonClick()
	{
		if (PlayerPrefs.GetInt("Sound", 1) == 1)
			print("Button click sound");
	}
}
