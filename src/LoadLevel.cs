using UnityEngine;

public class LoadLevel : MonoBehaviour {

	void Start () {

        PlayerPrefs.SetInt("FirstTimeAd", 0);
		// After three seconds this splash scene hands over to build index 1.
		Invoke ("LoadLevelGame",3.0f);

	}
	
	void LoadLevelGame()
	{
		Application.LoadLevel (1);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
