// Stand-in for Tweetinvi's rate-limit tracking modes (002 sets TrackAndAwait); nothing is limited locally.
namespace Tweetinvi.Core
{
	public enum RateLimitTrackerMode { None, TrackOnly, TrackAndAwait }
}
