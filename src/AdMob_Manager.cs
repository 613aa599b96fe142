using UnityEngine;
using GoogleMobileAds.Api;

public class AdMob_Manager : MonoBehaviour
{
	public string BannerID = "ca-app-pub-EXAMPLE/BANNER_ID";

	BannerView bannerView;

	private static AdMob_Manager _instance = null;
	public static AdMob_Manager Instance
	{
		get {
			if (_instance == null) {
				_instance = FindObjectOfType (typeof(AdMob_Manager)) as AdMob_Manager;
			}

			return _instance;
		}
		set {
			_instance = value;
		}
	}

	/// <summary>
	/// Replaces the banner with a new one; none once ads are removed (PlayerPrefs "NoADS" is 1).
	/// </summary>
	public void LoadBanner(int width, int height, AdPosition position, bool showOnLoad)
	{
		if (bannerView != null)
			bannerView.Destroy();
		bannerView = null;

		if (PlayerPrefs.GetInt("NoADS") == 1)
			return;

		bannerView = new BannerView(BannerID, width, height, position);
		bannerView.LoadAd();
		if (showOnLoad)
			bannerView.Show();
	}

	public void ShowBanner(bool show)
	{
		if (bannerView == null)
			return;

		if (show)
			bannerView.Show();
		else
			bannerView.Hide();
	}
}
