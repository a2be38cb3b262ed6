/*
 * Subclass of FeedHolder that fetches a user's timeline through Tweetinvi on a background task
 * instead of producing a sample tweet. GetTweets sets the busy flag and starts a Task that runs
 * DoGetTweets, with a continuation that runs only if that task faults. DoGetTweets looks up the
 * user ID if needed, then requests pages of up to 100 tweets, each page ending just below the
 * oldest tweet received so far, and appends them to Tweets. It invokes OnPassedFetchMilestones
 * after each page and OnGetOperationFinished at the end. IsGettingTweets is the state both paths
 * share: while it is true, further GetTweets calls return false.
 */
using System;
using System.Threading.Tasks;

using SpringTwitter;
using Tweetinvi;

namespace SpringTwitter
{
    public class FeedHolder_Android : FeedHolder
    {
        /// <summary>
        /// Only forwards the screen name; the callbacks are attached by the owner after
        /// construction, as TwitterManager does.
        /// </summary>
        public FeedHolder_Android(string inScreenName) : base(inScreenName)
        {
        }

        // Returns a bool indicating whether or not the operation was accepted
        public override bool GetTweets(long? inOptionalLowestTweetID, long? inOptionalHighestTweetID, DateTime? inOptionalEarliestTimestamp, int inMaxNumTweetsToGet = 100)
        {
            bool RequestSucceeded = false;
            // An empty name starts no task and returns false; the DebugBreak call here has an
            // empty body.
            if (!string.IsNullOrEmpty(ScreenName))
            {
                if (!IsGettingTweets)
                {
                    // Set before the task starts so a second call made while this one runs is
                    // refused; it is cleared at the end of DoGetTweets or in the fault handler.
                    IsGettingTweets = true;
                    RequestSucceeded = true;

                    // Create a new task
                    var tsk = new Task(() => DoGetTweets(inOptionalLowestTweetID, inOptionalHighestTweetID, inOptionalEarliestTimestamp, inMaxNumTweetsToGet));
                    // The task is created unstarted so this continuation is attached before it can
                    // run; OnlyOnFaulted means the handler runs only when DoGetTweets throws.
                    tsk.ContinueWith(TweetInviExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
                    tsk.Start();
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

            // True means only that the task was started; the outcome arrives later through
            // OnGetOperationFinished.
            return RequestSucceeded;
        }

        private void DoGetTweets(long? inOptionalLowestTweetID, long? inOptionalHighestTweetID, DateTime? inOptionalEarliestTimestamp, int inMaxNumTweetsToGet = 100)
        {
            // The lookup runs once per holder. If it returns null, UserID stays -1 and is tried
            // again on the next call, while the timeline request below still goes by screen name.
            if (UserID < 0)
            {
                var user = Tweetinvi.User.GetUserFromScreenName(ScreenName);
                if (user != null)
                {
                    UserID = user.Id;
                }
            }

            Tweetinvi.Core.Parameters.UserTimelineParameters  timelineParameters = new Tweetinvi.Core.Parameters.UserTimelineParameters();
            
            // Twitter returns only tweets with IDs above SinceId and at or below MaxId.
            if (inOptionalLowestTweetID.HasValue)
            {
                timelineParameters.SinceId = inOptionalLowestTweetID.Value;
            }
            if (inOptionalHighestTweetID.HasValue)
            {
                timelineParameters.MaxId = inOptionalHighestTweetID.Value;
            }

            if (inOptionalEarliestTimestamp.HasValue)
            {
                // This only moves the stored timestamp earlier: with 10:00 stored, a request for
                // 09:00 stores 09:00, while 11:00 leaves 10:00.
                if (inOptionalEarliestTimestamp.Value.CompareTo(TimestampOfPollFurthestBackInTime) < 0)
                {
                    TimestampOfPollFurthestBackInTime = inOptionalEarliestTimestamp.Value;
                }
            }

            // These are extreme starting values so the first kept tweet replaces both; the lowest
            // one sets MaxId for later pages.
            long highestTweetIDAcrossAllReceivedTweets = long.MinValue;
            long lowestTweetIDAcrossAllReceivedTweets = long.MaxValue;

            bool ShouldRetrieveAllTweets = false;
            // A negative count means keep paging until the timeline runs out or the timestamp
            // cutoff is reached.
            if (inMaxNumTweetsToGet < 0)
            {
                ShouldRetrieveAllTweets = true;
            }

            bool ShouldContinueGettingTweets = true;
            int numberOfIteration = 0;
            // For 250 tweets the pages are 100, 100 and 50, and this count drops to 150, 50 and
            // then 0.
            int maxNumberOfTweetsToGetLeftToDo = inMaxNumTweetsToGet;
            while (ShouldContinueGettingTweets)
            {
                int numberOfTweetsRetrievedThisIteration = 0;

                if (ShouldRetrieveAllTweets)
                {
                    timelineParameters.MaximumNumberOfTweetsToRetrieve = 100;
                }
                else
                {
                    timelineParameters.MaximumNumberOfTweetsToRetrieve = Math.Min(100, maxNumberOfTweetsToGetLeftToDo); 
                }

                // numberOfIteration is incremented once per received tweet, not once per pass, so
                // it is nonzero after the first page that returned anything. From then on MaxId is
                // one below the oldest tweet kept, so the next page continues further back without
                // repeating it.
                if (!inOptionalHighestTweetID.HasValue || numberOfIteration > 0)
                {
                    // override max ID once tweets have been retrieved
                    if (numberOfIteration > 0)
                    {
                        timelineParameters.MaxId = lowestTweetIDAcrossAllReceivedTweets - 1;
                    }
                }


                // Received tweets are appended without the TweetID check that AddTweets performs.
                foreach (var receivedTweet in Tweetinvi.Timeline.GetUserTimeline(ScreenName, timelineParameters))
                {
                    RetrievedTweet newTweet = new RetrievedTweet();
                    newTweet.TweetID = receivedTweet.Id;
                    newTweet.Date = receivedTweet.CreatedAt;
                    newTweet.TextBody = receivedTweet.Text;
                    newTweet.NumberOfLikes = receivedTweet.FavoriteCount;
                    newTweet.NumberOfRetweets = receivedTweet.RetweetCount;
                    newTweet.IsRetweet = receivedTweet.IsRetweet;

                    numberOfTweetsRetrievedThisIteration++;
                    numberOfIteration++;

                    if (inOptionalEarliestTimestamp.HasValue)
                    {
                        // Tweets at or after the cutoff are kept. The first older tweet ends the
                        // paging after this page, but the rest of this page is still read, and its
                        // older tweets are skipped.
                        if (receivedTweet.CreatedAt.CompareTo(inOptionalEarliestTimestamp.Value) >= 0)
                        {
                            Tweets.Add(newTweet);
                            HasNewTweets = true;
                            if (receivedTweet.Id < lowestTweetIDAcrossAllReceivedTweets)
                            {
                                lowestTweetIDAcrossAllReceivedTweets = receivedTweet.Id;
                            }
                            if (receivedTweet.Id > highestTweetIDAcrossAllReceivedTweets)
                            {
                                highestTweetIDAcrossAllReceivedTweets = receivedTweet.Id;
                            }
                        }
                        else
                        {
                            // we passed our latest feed's timestamp, we must have retrieved all necessary tweets
                            ShouldContinueGettingTweets = false;
                        }
                    }
                    else
                    {
                        Tweets.Add(newTweet);
                        HasNewTweets = true;
                        if (receivedTweet.Id < lowestTweetIDAcrossAllReceivedTweets)
                        {
                            lowestTweetIDAcrossAllReceivedTweets = receivedTweet.Id;
                        }
                        if (receivedTweet.Id > highestTweetIDAcrossAllReceivedTweets)
                        {
                            highestTweetIDAcrossAllReceivedTweets = receivedTweet.Id;
                        }
                    }

                }

                // A page shorter than requested, such as 40 tweets when 100 were asked for, means
                // the timeline has no more tweets.
                if (numberOfTweetsRetrievedThisIteration < timelineParameters.MaximumNumberOfTweetsToRetrieve)
                {
                    NoEarlierTweetsAvailableinUserFeed = true;
                }

                // In retrieve-all mode, an empty page and the timestamp cutoff are the only ways
                // out of the loop.
                if (numberOfTweetsRetrievedThisIteration == 0)
                {
                    ShouldContinueGettingTweets = false;
                }

                maxNumberOfTweetsToGetLeftToDo = maxNumberOfTweetsToGetLeftToDo - numberOfTweetsRetrievedThisIteration;

                if (maxNumberOfTweetsToGetLeftToDo <= 0)
                {
                    if (!ShouldRetrieveAllTweets) 
                    {
                        ShouldContinueGettingTweets = false;
                    }
                }

                // This fires once per page, including the last one; TwitterManager uses it to
                // restart its timeout.
                if (OnPassedFetchMilestones != null)
                {
                    OnPassedFetchMilestones.Invoke();
                }
            }

            // Cleared before the callback so that a handler can start a new request on this
            // holder.
            IsGettingTweets = false;

            if (OnGetOperationFinished != null)
            {
                // HasNewTweets is set here but never cleared, so it stays true after any earlier
                // fetch that added tweets.
                OnGetOperationFinished.Invoke(true, HasNewTweets);
            }
        }

        // Exception handler
        private void TweetInviExceptionHandler(Task task)
        {
            // Tweets added from earlier pages before the exception stay in Tweets. The flag is
            // cleared so the holder accepts requests again, and the failure is reported.
            IsGettingTweets = false;

            if (OnGetOperationFinished != null)
            {
                OnGetOperationFinished.Invoke(false, HasNewTweets);
            }

            var ex = task.Exception;
        }
    }
}
