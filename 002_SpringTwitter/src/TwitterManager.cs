/*
 * Static coordinator that keeps one FeedHolder per screen name, sets the Tweetinvi credentials,
 * and tracks busy flags and status for retrieval, publishing and login. Initialize must run first
 * because it creates Feeds; until then GetFeedOfUser refuses every request. Each holder that
 * GetFeedOfUser creates gets two callbacks. The completion callback clears the busy flag and sets
 * RetrievalStatus, and the keep-alive restarts a 30-second timeout. Update counts that timeout
 * down.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SpringTwitter
{
	/// <summary>
	/// None is the starting value, Processing marks a started operation, and the other values are
	/// outcomes.
	/// </summary>
	public enum OperationStatus
    {
        Processing,
        Cancelled,
        Success,
        Error,
        CredentialsFailed,
        TimedOut,
        None
    }
	
    public class TwitterManager
    {		
		/// <summary>
		/// Null until Initialize runs. Holders are never removed, so one is reused for every later
		/// request with the same trimmed name.
		/// </summary>
		public static List<FeedHolder> Feeds;
		
		public static OperationStatus SubmissionStatus = OperationStatus.None;
		
        public static OperationStatus RetrievalStatus = OperationStatus.None;
        
		public static bool IsLoggingIn = false;
		
		public static bool IsPublishingTweet = false;
		
		public static bool IsGettingTweets = false;
		
		public static bool HasNewTweets = false;
		
		private static bool IsLoggedInToTwitter = false;
		
		private static long CurrentUserID;
		
		private static string CurrentUserScreenName;
		
		/// <summary>
		/// One counter is shared by all three operations; it is reset only when a retrieval is
		/// accepted and on each keep-alive.
		/// </summary>
		private static float SecondsToTimeout = 30;
		
		private static System.Random Rndm = new System.Random();

        public static void Initialize(string ConsumerKey, string ConsumerSecret, string AccessKey, string AccessSecret)
        {
			Feeds = new List<FeedHolder>();
			
			// Credentials are set only when all four keys are non-empty. TrackAndAwait makes
			// Tweetinvi wait for the rate-limit window instead of failing the call.
			if (!string.IsNullOrEmpty(ConsumerKey) &&!string.IsNullOrEmpty(ConsumerSecret) && !string.IsNullOrEmpty(AccessKey) &&!string.IsNullOrEmpty(AccessSecret))
            {				
				Tweetinvi.Auth.SetUserCredentials(ConsumerKey, ConsumerSecret, AccessKey, AccessSecret);
				Tweetinvi.Auth.ApplicationCredentials = new Tweetinvi.Core.Authentication.TwitterCredentials(ConsumerKey, ConsumerSecret, AccessKey, AccessSecret); 
				Tweetinvi.RateLimit.RateLimitTrackerMode = Tweetinvi.Core.RateLimitTrackerMode.TrackAndAwait;
            }
            else
            {
                Utils.DebugBreak("Invalid keys");
            }
        }
		
		/// <summary>
		/// The counter keeps falling below zero, and every later call clears whatever flags are
		/// set. With 0.016-second frames it runs out after about 1875 calls. The holder's own flag
		/// is left alone, so a task that finishes later still overwrites RetrievalStatus.
		/// </summary>
		public static void Update(float deltatimeInSeconds)
        {
			SecondsToTimeout -= deltatimeInSeconds;
			if(SecondsToTimeout < 0)
			{
				if(IsGettingTweets)
				{
					IsGettingTweets = false;
					RetrievalStatus = OperationStatus.TimedOut;
				}
				
				if(IsPublishingTweet)
				{
					IsPublishingTweet = false;
					SubmissionStatus = OperationStatus.TimedOut;
				}
				
				if(IsLoggingIn)
				{
					IsLoggingIn = false;
				}
			}
        }
		
		// returns null if not informatioin is available
		public static FeedHolder GetLocallyStoredFeedOfUser(string inScreenName)
        {
			FeedHolder matchingFeed = null;
			
            if(Feeds != null)
			{
				// Leading and trailing '@' are removed, so "@name" and "name" find the same
				// holder.
				string TrimmedScreenName = inScreenName.Trim('@');
				if(Feeds.Exists(x => x.ScreenName.Equals(TrimmedScreenName)))
				{
					matchingFeed = Feeds.Find(x => x.ScreenName.Equals(TrimmedScreenName));
				}
			}
			
			return matchingFeed;
        }
		
		// inScreenName is the screenname of that user 
		// IsRequestAccepted is true when the request will be processed, or false when the request is denied. This will change based on whether or not TwitterManager is busy ocess operation or not, there should be only **ONE** call active at a time
		public static FeedHolder GetFeedOfUser(string inScreenName, out bool IsRequestAccepted, long? optionalLowestTweetID, long? optionalHighestTweetID, DateTime? optionalEarliestTimestamp, int MaxNumTweetsToGet = 100)
        {
			FeedHolder matchingFeed = null;
			
			if(Feeds != null)
			{
				string TrimmedScreenName = inScreenName.Trim('@');
				if(Feeds.Exists(x => x.ScreenName.Equals(TrimmedScreenName)))
				{
					matchingFeed = Feeds.Find(x => x.ScreenName.Equals(TrimmedScreenName));
				}
				else
				{
                    // New holders are the Android type, with callbacks attached so their results
                    // come back to the static state here.
                    matchingFeed = new FeedHolder_Android(TrimmedScreenName);
					matchingFeed.OnGetOperationFinished = OnGetFeedOperationComplete;
					matchingFeed.OnPassedFetchMilestones = OnReceivedKeepAliveSignal;
					Feeds.Add(matchingFeed);
				}
            
				// make sure we are not busy with other operations 
				if(IsLoggingIn || IsPublishingTweet || IsGettingTweets)
				{
					IsRequestAccepted = false;
				}
				else if(matchingFeed.GetTweets(optionalLowestTweetID, optionalHighestTweetID, optionalEarliestTimestamp, MaxNumTweetsToGet))
				{
					IsRequestAccepted = true;
					IsGettingTweets = true;
					RetrievalStatus = OperationStatus.Processing;
					
					SecondsToTimeout = 30;
				}
				else
				{
					IsRequestAccepted = false;
				}
			}
            else
			{
				IsRequestAccepted = false;
			}
			
			return matchingFeed;
        }
		
		public static void LoginToUserAccount(string inScreenName)
		{
            inScreenName.Trim('@');
			
			IsLoggingIn = true;
            
			IsLoggingIn = false;
		}
		
		public static bool PostTweetToUserAccount(string TextToPost, Texture2D ImageToPost = null)
		{
			bool RequestSucceeded = false;
			
			if(IsLoggedInToTwitter)
			{
				IsPublishingTweet = true;
				SubmissionStatus = OperationStatus.Processing;
				
				// simulate tweeting
				IsPublishingTweet = false;
				SubmissionStatus = OperationStatus.Success;
			}
			
			return RequestSucceeded;
		}
		
		/// <summary>
		/// Called from inside the holder's task, both on completion and on a fault. HasNewTweets is
		/// only ever raised here, never cleared.
		/// </summary>
		private static void OnGetFeedOperationComplete(bool operationSucceeded, bool inHasNewTweets)
        {
			IsGettingTweets = false;
			RetrievalStatus = operationSucceeded ? OperationStatus.Success : OperationStatus.Error;
			
			if(inHasNewTweets)
			{
				HasNewTweets = true;
			}
        }
		
		/// <summary>
		/// This fires once per fetched page, so a long fetch avoids timing out as long as each page
		/// arrives within 30 seconds of Update time.
		/// </summary>
		private static void OnReceivedKeepAliveSignal()
        {
			SecondsToTimeout = 30;
        }
    }
}
