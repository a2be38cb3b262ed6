using System;
using System.Collections.Generic;
using System.Runtime;

namespace SpringTwitter
{
    // holds the tweets retrieved for a single user, identified by screen name
    public class FeedHolder
    {
		// This object must be provided with one unique display name
        public string ScreenName = null;
        /// <summary>
        /// -1 means the ID is not yet known; FeedHolder_Android looks it up whenever the value is
        /// below zero.
        /// </summary>
        public long UserID = -1;
				
		// when did the most recent retrieving operation took place
		public DateTime TimestampOfPollFurthestBackInTime = DateTime.Now;
		
        public List<RetrievedTweet> Tweets;
		
		// this flag is set to true when the latest retrieving operation didnt result in more results being added to the tweet feed, which is the case when you run out of tweets
        public bool NoEarlierTweetsAvailableinUserFeed = false;
		
		// this flag is set to true while we are communicating with twitter to retrieve the available tweets
		public bool IsGettingTweets;
		
		// this flag is set to true when the most recent operation resulted in new tweets being added
		public bool HasNewTweets;
				
		/// <summary>
		/// The first argument reports whether the fetch ended without an exception. The second
		/// reports whether any tweet has been added.
		/// </summary>
		internal Action<bool , bool> OnGetOperationFinished;
		
		/// <summary>
		/// Raised once per page of results, so a listener can treat it as a keep-alive.
		/// </summary>
		internal Action OnPassedFetchMilestones;

        // constructor. In order to create a tweetfeed it requires at least one unique twitter identifier
        public FeedHolder(string inScreenName)
        {
            ScreenName = inScreenName;
            Tweets = new List<RetrievedTweet>();
        }
		
		// Returns a bool indicating whether or not the operation was accepted
        public virtual bool GetTweets(long? optionalLowestTweetID, long? optionalHighestTweetID, DateTime? optionalEarliestTimestamp, int MaxNumTweetsToGet = 100)
        {
            bool RequestSucceeded = false;
            if (!string.IsNullOrEmpty(ScreenName))
            {
                if (!IsGettingTweets)
                {
					IsGettingTweets = true;
					RequestSucceeded = true;
					
					// This base version never contacts a server. It adds one locally built tweet
					// and calls OnGetOperationFinished before returning.
					RetrievedTweet NewTweet = new RetrievedTweet();
					NewTweet.Date = DateTime.Now;
					NewTweet.TweetID = 666;
					NewTweet.TextBody = "THIS IS A NEW TWEET BY " + ScreenName;
					Tweets.Add(NewTweet);
					
					TimestampOfPollFurthestBackInTime = NewTweet.Date;
					NoEarlierTweetsAvailableinUserFeed = true;
					IsGettingTweets = false;
					if(OnGetOperationFinished != null)
					{
						OnGetOperationFinished.Invoke(true, true);
					}
                }
                else
                {
                    RequestSucceeded = false;
                }
            }
            else
            {
                Utils.DebugBreak("Display name is null or empty");
            }
            return RequestSucceeded;
        }
		
		public void MergeWithHolder(FeedHolder OtherHolder)
        {
            // Merges only holders with the same non-empty screen name. IDs already present are
            // skipped, so repeated merges add no duplicates.
            if (!string.IsNullOrEmpty(this.ScreenName) && ScreenName.Equals(OtherHolder.ScreenName))
            {
                foreach(RetrievedTweet tweetToAdd in OtherHolder.Tweets)
				{
					if(!Tweets.Exists(x => x.TweetID == tweetToAdd.TweetID))
					{
						Tweets.Add(tweetToAdd);
					}
				}
            }
        }
		
		/// <summary>
		/// Skips IDs already held, including repeats inside TweetsToAdd itself, because each add is
		/// visible to the next check.
		/// </summary>
		public void AddTweets(List<RetrievedTweet> TweetsToAdd)
        {
			foreach(RetrievedTweet tweetToAdd in TweetsToAdd)
			{
				if(!Tweets.Exists(x => x.TweetID == tweetToAdd.TweetID))
				{
					Tweets.Add(tweetToAdd);
				}
			}
        }
		
		/// <summary>
		/// Matches by TweetID rather than by reference, so every stored tweet with that ID is
		/// removed.
		/// </summary>
		public void RemoveTweets(List<RetrievedTweet> TweetsToRemove)
        {
			foreach(RetrievedTweet tweetToRemove in TweetsToRemove)
			{
				Tweets.RemoveAll(x => x.TweetID == tweetToRemove.TweetID);
			}
        }

        internal virtual void RetrieveUserID()
        {
            Console.WriteLine("SpringTwitter.FeedHolder.RetrieveUserID: Fetching user id from twitter server");
        }
    }

	public class RetrievedTweet
    {
        public DateTime Date;
		/// <summary>
		/// Stays -1 until an ID is assigned.
		/// </summary>
		public long TweetID = -1;
        public string TextBody;
        public int NumberOfLikes;
        public int NumberOfRetweets;
		public bool IsRetweet;
    }
}
