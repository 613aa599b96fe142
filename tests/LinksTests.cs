/*
 * Checks that AdsManager's rate, YouTube and download requests open their store or channel pages
 * and that a share prints its text.
 */
using Xunit;

public class LinksTests : GameTest
{
	[Fact]
	public void LinksOpenAndShareIsLogged()
	{
		Load(1);
		AdsManager ads = AdsManager.Instance;
		ads.RequestToRateMe();
		ads.RequestToYouTube();
		ads.RequestToDownload();
		ads.RequestToFBShare("Thanks");
		// Read once, because Printed clears what it returns.
		string printed = Printed();
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.trainracingmultiplayer", printed);
		Assert.Contains("OpenURL https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID", printed);
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.jetskidriver", printed);
		Assert.Contains("String: Thanks", printed);
	}
}
