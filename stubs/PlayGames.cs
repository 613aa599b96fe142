// Stand-in for the Play Games sign-in service: sign-in succeeds unless a test asks it to fail, and the
// leaderboard and achievements views, scores and achievements are printed.
using System;

public static class PlayGames
{
	public static event Action<string> authenticationSucceededEvent, authenticationFailedEvent;
	internal static bool signedIn;
	/// <summary>For tests only: the sign-ins that follow fail.</summary>
	public static bool failSignIn;

	public static bool IsSignedIn { get { return signedIn; } }

	public static void Authenticate()
	{
		signedIn = !failSignIn;
		Console.WriteLine("PlayGames: sign-in " + (signedIn ? "succeeded" : "failed"));
		if (signedIn)
			authenticationSucceededEvent?.Invoke("player");
		else
			authenticationFailedEvent?.Invoke("sign-in failed");
	}

	public static void SignOut()
	{
		signedIn = false;
		Console.WriteLine("PlayGames: signed out");
	}

	public static void ShowLeaderboard(string leaderboardId)
	{
		Console.WriteLine("PlayGames: leaderboard " + leaderboardId + " shown");
	}

	public static void ShowAchievements()
	{
		Console.WriteLine("PlayGames: achievements shown");
	}

	public static void SubmitScore(string leaderboardId, long score)
	{
		Console.WriteLine("PlayGames: score " + score + " submitted to " + leaderboardId);
	}

	public static void UnlockAchievement(string achievementId)
	{
		Console.WriteLine("PlayGames: achievement " + achievementId + " unlocked");
	}
}
