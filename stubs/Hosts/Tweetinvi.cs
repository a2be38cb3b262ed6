// Stand-in for the Tweetinvi Twitter library (Auth, RateLimit, User, Timeline) used by 002.
// The service is local: credentials are kept, any screen name is a user (ids given in order of
// first lookup), and every timeline holds no tweets.
using System;
using System.Collections.Generic;
using Tweetinvi.Core.Authentication;
using Tweetinvi.Core.Parameters;

namespace Tweetinvi
{
	public static partial class Auth
	{
		public static TwitterCredentials ApplicationCredentials { get; set; }
		public static TwitterCredentials Credentials { get; private set; }

		public static void SetUserCredentials(string consumerKey, string consumerSecret, string accessKey, string accessSecret)
		{
			Credentials = new TwitterCredentials(consumerKey, consumerSecret, accessKey, accessSecret);
		}
	}

	public static partial class RateLimit
	{
		public static Core.RateLimitTrackerMode RateLimitTrackerMode { get; set; }
	}

	public partial interface IUser { long Id { get; } string ScreenName { get; } }

	public partial interface ITweet
	{
		long Id { get; }
		DateTime CreatedAt { get; }
		string Text { get; }
		int FavoriteCount { get; }
		int RetweetCount { get; }
		bool IsRetweet { get; }
	}

	public static partial class User
	{
		partial class LocalUser : IUser { public long Id { get; set; } public string ScreenName { get; set; } }
		static readonly Dictionary<string, IUser> users = new Dictionary<string, IUser>(StringComparer.OrdinalIgnoreCase);

		public static IUser GetUserFromScreenName(string screenName)
		{
			lock (users)
			{
				if (!users.TryGetValue(screenName, out IUser user))
					users[screenName] = user = new LocalUser { Id = users.Count + 1, ScreenName = screenName };
				return user;
			}
		}
	}

	public static partial class Timeline
	{
		public static IEnumerable<ITweet> GetUserTimeline(string screenName, UserTimelineParameters parameters)
		{
			// Always empty, and the parameters are ignored; Tweetinvi fetches the user's tweets
			// from Twitter.
			return new List<ITweet>();
		}
	}
}

namespace Tweetinvi.Core.Authentication
{
	public partial class TwitterCredentials
	{
		public string ConsumerKey, ConsumerSecret, AccessToken, AccessTokenSecret;

		public TwitterCredentials(string consumerKey, string consumerSecret, string accessToken, string accessTokenSecret)
		{
			ConsumerKey = consumerKey; ConsumerSecret = consumerSecret; AccessToken = accessToken; AccessTokenSecret = accessTokenSecret;
		}
	}
}

namespace Tweetinvi.Core.Parameters
{
	public partial class UserTimelineParameters
	{
		public long SinceId { get; set; }
		public long MaxId { get; set; }
		public int MaximumNumberOfTweetsToRetrieve { get; set; }
	}
}
