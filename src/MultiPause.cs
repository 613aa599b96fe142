/*
 * Pause menu button handlers: the popup is hidden at start, shown by PauseClick and hidden by
 * Resume, while other buttons go home, toggle sound or request more games.
 */
using UnityEngine;

public class MultiPause : MonoBehaviour 
{
	
	public GameObject PausePopUp;
	// Use this for initialization
	void Start () 
	{
		PausePopUp.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void PauseClick()
	{
		PausePopUp.SetActive(true);
	}
	public void Resume()
	{
		PausePopUp.SetActive(false);
	}
	public void Home()
	{
		// Stores the destination scene name in shared GlobalVariables before GameUI loads.
		GlobalVariables.sSceneToBeLoaded="MenuScene";
		Application.LoadLevel("GameUI");
	}
	public void Sounds()
	{
		SoundController.Instance.OnButtonClick();
		SoundController.Instance.ChangeSoundState();
		GamePlayManager.Instance.CheckSoundImage();
	}
	public void MG()
	{
		SoundController.Instance.OnButtonClick();
		PixelGamesHandler.instance.RequestToMoreGames ();
	}
}
