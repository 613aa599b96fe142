using System.Text.RegularExpressions;
using Xunit;

public class PlayGamesTests : GameTest
{
	[Fact]
	public void LeaderboardSignsInFirstThenScoresAndAchievementsReachTheirIds()
	{
		Load(1);
		PlayGSHandler handler = PlayGSHandler.Instance;
		handler.ShowLeaderBoard();
		Assert.Contains("PlayGames: leaderboard " + GPGSIds.leaderboard_score + " shown", Printed());
		// The leaderboard was opened through a sign-in, which set the flag.
		Assert.True(GSConfig.isSignG);
		handler.SubmitScore(1200);
		handler.UnlockAchievement(1);
		// Achievement indices 1 and 10 map to the unlock-level-6 and collect-all-stars ids.
		handler.UnlockAchievement(10);
		string printed = Printed();
		Assert.Contains("score 1200 submitted to " + GPGSIds.leaderboard_score, printed);
		Assert.Contains("achievement " + GPGSIds.achievement_unlock_level_6 + " unlocked", printed);
		Assert.Contains("achievement " + GPGSIds.achievement_collect_all_stars + " unlocked", printed);
	}

	[Fact]
	public void AFailedSignInClearsThePendingViews()
	{
		Load(1);
		PlayGSHandler handler = PlayGSHandler.Instance;
		PlayGames.failSignIn = true;
		handler.ShowLeaderBoard();
		handler.ShowAchievements();
		Assert.False(GSConfig.isSignG);
		PlayGames.failSignIn = false;
		handler.AuthenticatePlayer();
		Assert.True(GSConfig.isSignG);
		// The later successful sign-in opens neither view, as the failure dropped both requests.
		Assert.DoesNotContain(" shown", Printed());
	}

	[Fact]
	public void ASuccessOpensThePendingViewOnce()
	{
		Load(1);
		PlayGSHandler handler = PlayGSHandler.Instance;
		handler.ShowAchievements();
		handler.SignInOut();
		handler.SignInOut();
		Assert.Single(Regex.Matches(Printed(), "achievements shown"));
	}

	[Fact]
	public void GsConfigSubmitsAndUnlocksAndStopsListeningWhenGone()
	{
		Load(1);
		GSConfig.SubmitScore(30);
		GSConfig.Ach_unlock(10);
		GSConfig.Ach_unlock(11);
		string printed = Printed();
		Assert.Contains("score 30 submitted to LEADERBOARD_ID", printed);
		Assert.Contains("achievement ACHIEVEMENT_ID_10 unlocked", printed);
		// Index 11 unlocks nothing and prints no id.
		Assert.DoesNotContain("ACHIEVEMENT_ID_11", printed);
		Load(3);
		// After scene 3 is loaded, a sign-in no longer sets GSConfig.isSignG.
		GSConfig.isSignG = false;
		PlayGames.Authenticate();
		Assert.False(GSConfig.isSignG);
	}
}
