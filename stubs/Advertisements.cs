// Stand-in for the rewarded-video ads service (UnityEngine.Advertisements): a zone is ready a little game
// time after Initialize, and Show prints instead of playing a video.
using System;

namespace UnityEngine.Advertisements
{
	public class ShowOptions
	{
	}

	public static class Advertisement
	{
		const float LoadSeconds = 1f;
		internal static float? initializedAt;

		public static bool isSupported { get { return true; } }

		public static bool isInitialized { get { return initializedAt != null; } }

		public static void Initialize(string gameId)
		{
			initializedAt = Time.time;
			Console.WriteLine("Ads initialized for " + gameId);
		}

		public static bool IsReady(string zoneId)
		{
			return initializedAt != null && Time.time >= initializedAt + LoadSeconds;
		}

		public static void Show(string zoneId, ShowOptions options)
		{
			Console.WriteLine("Ads: showing video of zone " + zoneId);
		}
	}
}
