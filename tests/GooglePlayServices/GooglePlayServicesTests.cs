/*
 * Signs in to Google Play Games through GooglePlayServicesManager. It then checks that
 * achievements and leaderboard scores reach the Games records only while connected.
 */
using Android.App;
using Android.Gms.Games;
using GooglePlayServices;
using Xunit;

namespace Tests.GooglePlayServices
{
	public class GooglePlayServicesTests
	{
		[Fact]
		public void SignsInAndSubmitsAchievementAndScore()
		{
			var manager = new GooglePlayServicesManager(new Activity());
			string signedInAs = null;
			// The callback's first argument is the player ID, which is compared below with
			// GetPlayerID.
			manager.onConnected = (id, name) => signedInAs = id;
			manager.Connect();
			Assert.True(manager.IsConnected);
			Assert.Equal(manager.GetPlayerID(), signedInAs);

			manager.SubmitAchievement("achievement_first_vote");
			manager.SubmitLeaderboardScore("leaderboard_votes", 1200);
			Assert.Contains("achievement_first_vote", GamesClass.Achievements.Unlocked);
			Assert.Equal(1200, GamesClass.Leaderboards.BestScores["leaderboard_votes"]);
		}

		[Fact]
		public void SubmittingWhileSignedOutIsDroppedQuietly()
		{
			var manager = new GooglePlayServicesManager(new Activity());
			manager.Connect();
			// Connect followed by Disconnect leaves the manager signed out.
			manager.Disconnect();
			manager.SubmitAchievement("achievement_signed_out");
			manager.SubmitLeaderboardScore("leaderboard_signed_out", 5);
			// These IDs are unused by the other test, so records it leaves behind cannot hide a
			// submission made here.
			Assert.DoesNotContain("achievement_signed_out", GamesClass.Achievements.Unlocked);
			Assert.False(GamesClass.Leaderboards.BestScores.ContainsKey("leaderboard_signed_out"));
		}
	}
}
