/*
 * Handles the buttons of an exit confirmation panel: Yes quits the application, No hides the panel
 * and restores a top banner ad outside three scenes, and Rate opens the store page. Each button
 * logs an analytics event under the BackScreen category.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;

public class ExitScript : MonoBehaviour {

	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void YesClicked()
    {
        Application.Quit();

        GoogleAnalytics.Instance.LogEvent("BackScreen", "Yes Clicked", string.Empty, 0);
    }

    public void NoClicked()
     {
       

        // Scenes with build index 2, 4 or 5 get no banner back when the panel closes; every other
        // scene reloads and shows it.
        if (Application.loadedLevel != 2 && Application.loadedLevel != 4 && Application.loadedLevel != 5)
        {
            AdMob_Manager.Instance.LoadBanner(350, 50, AdPosition.Top, false);

            AdMob_Manager.Instance.ShowBanner(true);

        }
        


        this.gameObject.SetActive(false);

        GoogleAnalytics.Instance.LogEvent("BackScreen", "No Clicked", string.Empty, 0);

    }

    #region UI Functionality
    public void RateBtnClicked()
    {
		GoogleAnalytics.Instance.LogEvent("BackScreen", "Rate Clicked", string.Empty, 0);
		string url = "https://play.google.com/store/apps/details?id=com.example.railgame";
		Application.OpenURL(url);
    }
    #endregion
}
