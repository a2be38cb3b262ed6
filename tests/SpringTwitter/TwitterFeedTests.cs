/*
 * Requests a screen name's feed through TwitterManager and waits up to five seconds for fetching
 * to stop. It then checks the result and the locally stored copy.
 */
using System.Diagnostics;
using System.Threading;
using SpringTwitter;
using Xunit;

namespace Tests.SpringTwitter
{
	public class TwitterFeedTests
	{
		[Fact]
		public void FeedOfScreenNameIsFetchedEmptyWithoutError()
		{
			TwitterManager.Initialize("consumer", "consumerSecret", "access", "accessSecret");
			FeedHolder feed = TwitterManager.GetFeedOfUser("@CampaignHQ", out bool accepted, null, null, null);
			Assert.True(accepted);
			var clock = Stopwatch.StartNew();
			while (feed.IsGettingTweets && clock.ElapsedMilliseconds < 5000) Thread.Sleep(10);
			Assert.False(feed.IsGettingTweets);
			// The leading @ is dropped from the stored screen name.
			Assert.Equal("CampaignHQ", feed.ScreenName);
			Assert.True(feed.UserID > 0);
			Assert.Empty(feed.Tweets);
			Assert.True(feed.NoEarlierTweetsAvailableinUserFeed);
			Assert.Same(feed, TwitterManager.GetLocallyStoredFeedOfUser("@CampaignHQ"));
		}
	}
}
