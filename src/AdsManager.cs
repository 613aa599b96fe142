/*
 * Opens the rate, channel and download pages through Application.OpenURL, using URLs held in
 * private fields; the sharing entry point only logs its text, and the remaining request methods
 * have empty bodies.
 */
using UnityEngine;
using System;

public class AdsManager : MonoBehaviour 
{
	private string rateLink = "https://play.google.com/store/apps/details?id=com.example.trainracingmultiplayer";

	private string youtubeLink = "https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID";
	private string downloadLink = "https://play.google.com/store/apps/details?id=com.example.jetskidriver";


	static bool isAuthenticatePlayer = false;

	private static AdsManager _instance = null;
	/// <summary>
	/// Finds an AdsManager in the loaded scenes on first use and caches it; the getter returns null
	/// when none exists, and the setter replaces the cached reference.
	/// </summary>
	public static AdsManager Instance
	{
		get {                            
			if (_instance == null) {
				_instance = FindObjectOfType (typeof(AdsManager)) as AdsManager;
			}

			return _instance;
		}
		set {
			_instance = value;
		}
	}

  

	public void RequestToRateMe(int amount)
	{
	}

	public void RequestToRateMe()
	{
		Application.OpenURL(rateLink);
    }

    public void RequestToYouTube()
	{
		Application.OpenURL(youtubeLink);
	}
	
	public void RequestToDownload()
	{
		Application.OpenURL(downloadLink);
	}
	
	public void RequestToFBShare(string _description)
	{
		Debug.Log ("String: " + _description);
	}

	public void RequestToShare()
	{
	}

	public void RequestToMoreGames()
	{
	}

	public void RequestToInApp(int purchasedIndex)
	{
	}

}
