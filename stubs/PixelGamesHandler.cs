// Stand-in for the publisher's cross-promotion handler: opens the more-games store page.
using UnityEngine;

public class PixelGamesHandler
{
	public static PixelGamesHandler instance = new PixelGamesHandler();

	public string moreGamesLink = "https://play.google.com/store/apps/developer?id=EXAMPLE_DEVELOPER";

	public void RequestToMoreGames()
	{
		Application.OpenURL(moreGamesLink);
	}
}
