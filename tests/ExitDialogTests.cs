/*
 * Drives ExitScript's buttons in scene 1: rate opens the store page, no hides the dialog and
 * brings the top banner back only on some levels, and yes quits, each step checked through the
 * printed log.
 */
using UnityEngine;
using Xunit;

public class ExitDialogTests : GameTest
{
	[Fact]
	public void YesQuitsNoHidesTheDialogAndRateOpensTheStorePage()
	{
		Load(1);
		ExitScript dialog = Find<ExitScript>();
		dialog.RateBtnClicked();
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.railgame", Printed());
		dialog.NoClicked();
		Assert.False(dialog.gameObject.activeSelf);
		Assert.Contains("AdMob: showing 350x50 banner at Top", Printed());
		dialog.YesClicked();
		Assert.True(Application.hasQuit);
		Assert.Contains("BackScreen / Yes Clicked", Printed());
	}

	[Fact]
	public void NoRestoresTheBannerButOnLevelsTwoFourAndFiveOrWithoutAds()
	{
		Load(1);
		GameObject dialog = Named("ExitScript");
		foreach (int level in new[] { 0, 1, 2, 3, 4, 5, -1 })
		{
			// -1 is a marker for level 1 with NoADS set to 1, so ads are off.
			Application.loadedLevel = level < 0 ? 1 : level;
			PlayerPrefs.SetInt("NoADS", level < 0 ? 1 : 0);
			dialog.SetActive(true);
			// Discards output up to here so that only this NoClicked call is checked.
			Printed();
			dialog.GetComponent<ExitScript>().NoClicked();
			string printed = Printed();
			bool banner = level == 0 || level == 1 || level == 3;
			Assert.Equal(banner, printed.Contains("AdMob: loaded 350x50 banner at Top"));
			Assert.Equal(banner, printed.Contains("AdMob: showing 350x50 banner at Top"));
			Assert.Contains("BackScreen / No Clicked", printed);
			Assert.False(dialog.activeSelf);
		}
	}
}
