// Stand-in for the banner ads service (GoogleMobileAds.Api): a banner is loaded, shown and hidden by
// printing what the service would do.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Top,
		Bottom
	}

	public class BannerView
	{
		readonly string description;

		public BannerView(string adUnitId, int width, int height, AdPosition position)
		{
			description = width + "x" + height + " banner at " + position;
		}

		public void LoadAd()
		{
			Console.WriteLine("AdMob: loaded " + description);
		}

		public void Show()
		{
			Console.WriteLine("AdMob: showing " + description);
		}

		public void Hide()
		{
			Console.WriteLine("AdMob: hiding " + description);
		}

		public void Destroy()
		{
			Console.WriteLine("AdMob: destroyed " + description);
		}
	}
}
