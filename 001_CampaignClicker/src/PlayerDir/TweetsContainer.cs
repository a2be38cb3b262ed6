using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


using CampaignClicker.MainCandidateSelect;
using CampaignClicker.GameWindow.Characters.King;
using SpringAdvert;
using SpringTwitter;
using GalvoVio;


namespace CampaignClicker.PlayerDir
{
    /// <summary>
    /// Holds CSV and live tweet sources per candidate and runs a polling cycle: the player's party
    /// candidate, then the opposing candidate, then the audience feed.
    /// </summary>
    class TweetsContainer
    {

       
        TweetHolderForFactionFromCSV[] CsvTweetsByCnadidate;

        TweetHolderForFactionFromCSV[] CsvAudienceTweetsByCandidate;

        /// <summary>
        /// THTis is what you have targeted
        /// </summary>
        TweetHolderForFactionFromCSV GenericAudienceTweets;

        TweetListContainer[] LiveTweetsbyCandidate;

        int[] TwitterGets;

        float DelayBeforePollibng = 15f;

        /// <summary>
        /// This is retweets to non candidate words. 
        /// </summary>
        TweetListContainer LiveTweetsFromCampaignClickerAudience;

        /// <summary>
        /// This is sorted by candidate
        /// </summary>
        TweetHolderForFactionFromCSV LiveTweetsFromAudienceForDonald_DoNotSave;
        TweetHolderForFactionFromCSV LiveTweetsFromAudienceForHillary_DoNotSave;



        int CurrentCandidate = 0;
        int tweetGetState = 0;

        public TweetsContainer()
        {
            DelayBeforePollibng = 15f;
            CurrentCandidate = 0;


            // Every per-candidate array is indexed by (int)Candidate and must share one length,
            // because the loop below uses CsvTweetsByCnadidate.Length for all of them.
            CsvTweetsByCnadidate = new TweetHolderForFactionFromCSV[29];
            CsvAudienceTweetsByCandidate = new TweetHolderForFactionFromCSV[29];

            LiveTweetsbyCandidate = new TweetListContainer[29];
            TwitterGets = new int[29];

            for (int i = 0; i < CsvTweetsByCnadidate.Length; i++)
            {
                CsvAudienceTweetsByCandidate[i] = new TweetHolderForFactionFromCSV();

                CsvTweetsByCnadidate[i] = new TweetHolderForFactionFromCSV();

                LiveTweetsbyCandidate[i] = new TweetListContainer(CandidateData.GetCondidateToTwitterID((Candidate)i), false);
            }

            GenericAudienceTweets = new TweetHolderForFactionFromCSV();

            LiveTweetsFromCampaignClickerAudience = new TweetListContainer("CampaignCLicker", true);

            LiveTweetsFromAudienceForDonald_DoNotSave = new TweetHolderForFactionFromCSV();
            LiveTweetsFromAudienceForHillary_DoNotSave = new TweetHolderForFactionFromCSV();
        }

        /// <summary>
        /// Counts both the stored and the newly fetched lists for every candidate. The audience
        /// container is not included.
        /// </summary>
        public int GetTotalTweetsDownloaded()
        {
            int count = 0;
            for (int i = 0; i < LiveTweetsbyCandidate.Length; i++)
			{
                count += LiveTweetsbyCandidate[i].Tweets.Count;
                count += LiveTweetsbyCandidate[i].HotTweetsJustInFromTwitter.Count;
			}
            return count; 
        }


        /// <summary>
        /// This does all the updating
        /// </summary>
        /// <param name="DeltaTime"></param>
        /// <param name="player"></param>
        public void UpdateTweetsContainer(float DeltaTime, Player player)
        {
            if(FlagSettings.IsSteamVersion)
            {
                return;
            }

            TwitterManager.Update(DeltaTime);


            // With the flag set, the delay is reset to 10000 on each call while it is still
            // positive. It never reaches zero, so no request is made.
            if(DelayBeforePollibng > 0)
            {
                if(FlagSettings.DisableTwitterSoTheThingDoesntCrash)
                {
                    DelayBeforePollibng = 10000f;
                }

                DelayBeforePollibng -= DeltaTime;
              return;
            }

            // No new step starts while a request is in flight. This makes state 1 validate only
            // after the state 0 request has finished.
            if(TwitterManager.IsGettingTweets || player.GetPartySelected(false) == Faction.None)
            {
                return;
            }

            Candidate candidate =  player.candidateinfo.GetCurrentlySelectedCandidate(player.GetPartySelected(false), true);

            // CurrentCandidate is the step in the cycle: 0 is the player's party candidate, 1 is
            // the opposing one and 2 is the audience feed.
            if(CurrentCandidate == 1) //do the opposing party's candidate
            {
                Faction otherfaction = Faction.Democrat_Clinton_Left;

                if (player.GetPartySelected(false) == Faction.Democrat_Clinton_Left)
                {
                    otherfaction = Faction.Republican_Trump_Right;
                }

                candidate = player.candidateinfo.GetCurrentlySelectedCandidate(otherfaction, true);
            }

            // State 0 issues a request and state 1 reads the result on a later call. The delay
            // stays at or below zero between the two, so state 1 runs as soon as the request ends.
            if(tweetGetState == 0)
            {
                if(CurrentCandidate < 2) //do live candidate words
                {
                    
                    // An empty container gets a first fetch, then older pages until history is
                    // complete, and after that only recent tweets.
                    if(LiveTweetsbyCandidate[(int)candidate].HotTweetsJustInFromTwitter.Count == 0 
                        && LiveTweetsbyCandidate[(int)candidate].Tweets.Count == 0) 
                    {
                        DoFirstGet(LiveTweetsbyCandidate[(int)candidate]);
                    }
                    else if (!LiveTweetsbyCandidate[(int)candidate].HasGotAllHistoricalTweets)
                    {
                        GetHistoricalTweets(LiveTweetsbyCandidate[(int)candidate]);
                    }
                    else
                    {
                        getRecentTweets(LiveTweetsbyCandidate[(int)candidate]);
                    }
                }
                else //do audience
                {
                    // The audience feed only gets the first fetch. Nothing here requests its older
                    // or newer pages.
                    if (!LiveTweetsFromCampaignClickerAudience.HasGotAllHistoricalTweets)
                    {
                        DoFirstGet(LiveTweetsFromCampaignClickerAudience);
                    }
                }

                tweetGetState++;
                return;
            }
            if(tweetGetState == 1)
            {
                if (CurrentCandidate == 2) //do audience retweets
                {
                    VallidateTweets(LiveTweetsFromCampaignClickerAudience, true);
                }
                else
                {
                    VallidateTweets(LiveTweetsbyCandidate[(int)candidate], false);
                }

                tweetGetState = 0;

                CurrentCandidate++;

                // There are 15 seconds between steps, and 120 seconds after the audience step
                // before the cycle restarts.
                DelayBeforePollibng = 15f;
                if (CurrentCandidate > 2)
                {
                    CurrentCandidate = 0; //reset cycle
                    DelayBeforePollibng = 120f;
                }
            }
        }


        /// <summary>
        /// Verifys the pulled tweeets
        /// </summary>
        /// <param name="LiveTweets"></param>
        private void VallidateTweets(TweetListContainer LiveTweets, bool IsCampaignCLickerRetweets = false)
        {
            // Feeds are looked up by display name, so this must be the same name that
            // GetFeedOfUser was called with.
            SpringTwitter.FeedHolder feederholder = SpringTwitter.TwitterManager.GetLocallyStoredFeedOfUser(LiveTweets.DisplayName);

            if(feederholder != null)
            {
                if(feederholder.HasNewTweets) //do we have new tweets?
                {

                    // The audience container keeps only retweets, while candidate containers keep
                    // only original tweets.
                    if(IsCampaignCLickerRetweets)
                    {
                        for (int i = 0; i < feederholder.Tweets.Count; i++)
                        {
                            if (feederholder.Tweets[i].IsRetweet)
                            {
                                LiveTweets.AddTweetFromTwitter(feederholder.Tweets[i].TextBody, feederholder.Tweets[i].TweetID);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < feederholder.Tweets.Count; i++)
                        {
                            if (!feederholder.Tweets[i].IsRetweet) //only use original tweets 
                            {
                                LiveTweets.AddTweetFromTwitter(feederholder.Tweets[i].TextBody, feederholder.Tweets[i].TweetID);
                            }
                        }
                    }


                    // Buffered tweets are cleared only when no fetch is running on this feed.
                    if(!feederholder.IsGettingTweets)
                    {
                        feederholder.Tweets = new List<RetrievedTweet>();
                    }
                    
                    // Cleared so this batch is not copied again until the feed reports new tweets.
                    feederholder.HasNewTweets = false;

                    // History counts as complete when the feed has nothing earlier, or when the
                    // furthest poll back is before the fixed cutoff.
                    if (feederholder.NoEarlierTweetsAvailableinUserFeed
                        || feederholder.TimestampOfPollFurthestBackInTime < new DateTime(2016,01,05))
                    {
                        LiveTweets.HasGotAllHistoricalTweets = true;
                    }
                }
            }

        }

        /// <summary>
        /// This takes our retweets and extracts them into a format that we can use
        /// </summary>
        private void SortCampaignClickerRetweetsInToGroups()
        {
            for (int i = 0; i < LiveTweetsFromCampaignClickerAudience.Tweets.Count; i++)
            {
                if (LiveTweetsFromCampaignClickerAudience.Tweets[i].TweetText != "v")
                {
                    LiveTweetsFromAudienceForDonald_DoNotSave.AddTweetFromLive(LiveTweetsFromCampaignClickerAudience.Tweets[i]);
                }
                else
                {
                    LiveTweetsFromAudienceForHillary_DoNotSave.AddTweetFromLive(LiveTweetsFromCampaignClickerAudience.Tweets[i]);
                }
            }

        }

        /// <summary>
        /// Requests up to 100 of the newest tweets, and only when nothing is stored yet.
        /// </summary>
        private void DoFirstGet(TweetListContainer tweetcontainer)
        {
            if(string.IsNullOrEmpty(tweetcontainer.DisplayName)) //do we have a proper username here?
            {
                tweetcontainer.HasGotAllHistoricalTweets = true; //we dont but we return true to complete the circle. 
                return;
            }

            if (tweetcontainer.Tweets.Count == 0)
            {
                bool NeedToTryAgain = false;
                SpringTwitter.TwitterManager.GetFeedOfUser(tweetcontainer.DisplayName, out NeedToTryAgain, null, null, null, 100);
            }
        }

        /// <summary>
        /// This logic is a little bit hazzy but the idea is to keep calling SpringTwitter.TwitterManager.GetFeedOfUser(User)
        /// take its max count request per call times 29.
        /// on the 30th call we get an accurate total id to call for a sepecific twitter for the tweet count of tweets after that 30th historical tweet
        /// if we request a historical tweet with a tweet id and the max count we get the max_count of tweets after the ID fued into the request. 
        /// 
        /// so if we have a bug that we don't receive tweets switch back to the default request of the twitter and keep repeating it until historical tweets exist
        /// 
        /// This also means that we have like a 30 call delay to set up a person, so maybe instead since this is a steam only feature we could request as much 
        /// as we can off the bat
        /// </summary>
        private bool GetHistoricalTweets(TweetListContainer tweetcontainer)
        {
            bool NeedToTryAgain = true; 

            if (string.IsNullOrEmpty(tweetcontainer.DisplayName)) //do we have a proper username here?
            {
                tweetcontainer.HasGotAllHistoricalTweets = true; //we dont but we return true to complete the circle. 
                return true; 
            }

            if(tweetcontainer.HasGotAllHistoricalTweets == false)// make sure
            {
                // Holding more than 100 tweets in total is treated as complete history.
                if(tweetcontainer.Tweets.Count + tweetcontainer.HotTweetsJustInFromTwitter.Count > 100) //this is about where twitter tells you it's acctully over. It might still have more tweets.
                {
                    tweetcontainer.HasGotAllHistoricalTweets = true;
                }
                else
                {
                    // A result of -1 means no ID is stored, so the request goes out without one.
                    long LowestID = tweetcontainer.GetLowestID(); //may be a 1 to 1 correlation to index.

                    if (LowestID > -1)
                    {
                        SpringTwitter.TwitterManager.GetFeedOfUser(tweetcontainer.DisplayName, out NeedToTryAgain, null, LowestID, null, 100);
                    }
                    else
                    {
                        SpringTwitter.TwitterManager.GetFeedOfUser(tweetcontainer.DisplayName, out NeedToTryAgain, null, null, null, 100);
                    }
                }
            }

            // Also true when nothing was requested. Callers in this class ignore the result.
            return NeedToTryAgain; 
        }

        public void getRecentTweets(TweetListContainer tweetcontainer)
        {
            if (string.IsNullOrEmpty(tweetcontainer.DisplayName)) //do we have a proper username here?
            {
                tweetcontainer.HasGotAllHistoricalTweets = true; //we dont but we return true to complete the circle. 
                return;
            }

            bool Success = false;
            DateTime now = Game1.datetimemanager.GetDateTimeNow(out Success, false);

            bool NeedToTryAgainMaybe = false; //throw away we don't need this here.

            // Recent polling for a container runs at most once every 10 minutes by
            // datetimemanager's clock.
            if (now > tweetcontainer.LastTimePolledForRecentTweets.AddMinutes(10))
            {
                tweetcontainer.LastTimePolledForRecentTweets = now;

                // With a stored highest ID the request passes it along; otherwise it asks for up
                // to 20 without one.
                long highestID = tweetcontainer.GetHighestID();

                if (highestID > -1)
                {
                    SpringTwitter.TwitterManager.GetFeedOfUser(tweetcontainer.DisplayName, out NeedToTryAgainMaybe, highestID, null, null, 20); //get most recent tweets
                }
                else
                {
                    SpringTwitter.TwitterManager.GetFeedOfUser(tweetcontainer.DisplayName, out NeedToTryAgainMaybe, null, null, null, 20);
                }
            }
        }

        public string GetTweet(Player player, ref bool TryForAudience)
        {
            bool UseCSV = true;
            bool OverRideCSVForLiveTweets = false;
            // UseCSV gates the live branch below. CSVOnly sets it false so that only CSV lines are
            // returned, and JustTwitter forces that branch.
            if(player.settings.GetTwitterEnabled() == TwitterState.CSVOnly)
            {
                UseCSV = false;
            }
            if (player.settings.GetTwitterEnabled() == TwitterState.JustTwitter)
            {
                OverRideCSVForLiveTweets = true;
            }


            Candidate candidate = player.candidateinfo.GetCurrentlySelectedCandidate(Gameflags.GetCurrentlyOnScreenFaction(), true);
            int csvcounter = player.candidateinfo.GetCSVCount(candidate);
            bool JustUseTwitter = false;
            // JustUseTwitter being true blocks the live branch below. Candidates with fewer than
            // 50 CSV lines therefore stay on CSV lines unless the JustTwitter setting clears the
            // flag.
            if (csvcounter < 50)
            {
                JustUseTwitter = true;
            }
            if(OverRideCSVForLiveTweets)
            {
                JustUseTwitter = false;
            }



            //--------------------------------
            //overide audience for donald if theres live tweets
            if (Gameflags.GetCurrentlyOnScreenFaction() == Faction.Republican_Trump_Right)
            {
                // A Republican on screen with fresh live tweets gets no audience line.
                if (LiveTweetsbyCandidate[(int)candidate].HotTweetsJustInFromTwitter.Count > 0)
                {
                        TryForAudience = false;
                }
            }
          



            //overide audience request if we want to have no audience speech
            if (Gameflags.DisableAudienceSPeech)
            {
                TryForAudience = false;
            }

            // Audience order: the live retweet list first, then a CSV audience line on a 1 in 5
            // roll. Otherwise it falls through with TryForAudience cleared for the caller.
            if (TryForAudience)
            {
                string tweet = "";
                //if audience tweets are desired lets try for it.

                if (Gameflags.GetCurrentlyOnScreenFaction() == Faction.Democrat_Clinton_Left
                    && candidate == Candidate.Hillary_Democrat)
                {
                    tweet = LiveTweetsFromAudienceForDonald_DoNotSave.GetTweetForAudience();
                }
                else if(Gameflags.GetCurrentlyOnScreenFaction() == Faction.Republican_Trump_Right
                    && candidate == Candidate.Donald_republican)
                {
                    tweet = LiveTweetsFromAudienceForHillary_DoNotSave.GetTweetForAudience();

                }
       

                if (tweet != TweetListContainer.AudienceDefault  
                    && tweet != "") //if I get back a tweet. then use it, if not default will be defined. its more complicated than that but that is more or less. 
                {
                    return tweet;
                }

                

                //otherwise get a csv based audience
                if(Game1.Rnd.Next(0, 5) == 0)
                {
                    tweet = CsvAudienceTweetsByCandidate[(int)candidate].GetTweetForAudience();
                }


                if (tweet != TweetListContainer.AudienceDefault
                    && tweet != "") //if I get back a tweet. then use it, if not default will be defined.
                {
                    return tweet;
                }


                //otherwise do not requets audience and move on
               TryForAudience = false;

            }

            // The | binds tighter than &&, so it pairs only with the >25 check. Live tweets are
            // tried when UseCSV is set, JustUseTwitter is clear, and either more than 25 CSV lines
            // were shown or the JustTwitter override is on.
            if (UseCSV && !JustUseTwitter
                && player.candidateinfo.CSVMessagesShownForEachPerson[(int)candidate] > 25
                 | OverRideCSVForLiveTweets) //once we use all the csv tweets fall back on the live one
            {
                bool Success = false;
                string tweetlive = LiveTweetsbyCandidate[(int)candidate].getLiveTweet(out Success, OverRideCSVForLiveTweets);
                if (Success)
                {
                    return tweetlive;
                }
            }


            csvcounter++;
            // This per-candidate count is kept on the player. Once it passes 25, the live branch
            // above opens.
            player.candidateinfo.CSVMessagesShownForEachPerson[(int)candidate]++;
            // The flag passed is true when the on-screen faction is the player's own party.
            return CsvTweetsByCnadidate[(int)candidate].GetTweet(Gameflags.GetCurrentlyOnScreenFaction() == player.GetPartySelected(false));
        }


     



        public void AddAudienceTweetFromCSV(DialogueEntry dialogueentry, Candidate candidate)
        {
            // Candidate.All copies the line into every candidate's audience list.
            if (candidate == Candidate.All)
            {
                for (int i = 0; i < CsvAudienceTweetsByCandidate.Length; i++)
                {
                    CsvAudienceTweetsByCandidate[i].AddTweetFromCSV(dialogueentry);
                }
            }
            else
            {
                //audience tweet
                CsvAudienceTweetsByCandidate[(int)candidate].AddTweetFromCSV(dialogueentry);
            }
        }

        /// <summary>
        /// Adds a tweet baseed on candidaate to our list to pull from
        /// </summary>
        /// <param name="dialogueentry"></param>
        /// <param name="candidate"></param>
        public void AddTweetFromCSV(DialogueEntry dialogueentry, Candidate candidate)
        {
            CsvTweetsByCnadidate[(int)candidate].AddTweetFromCSV(dialogueentry);
        }

        public void FinishedLoadingCSV()
        {
            // Call this once the CSV load has added every line to both arrays.
            for (int i = 0; i < CsvTweetsByCnadidate.Length; i++)
            {
                CsvTweetsByCnadidate[i].SetRandomizer();
            }
            for (int i = 0; i < CsvAudienceTweetsByCandidate.Length; i++)
            {
                CsvAudienceTweetsByCandidate[i].SetRandomizer();
            }
        }

        public void SaveTweets(Writer writer)
        {
            // The length prefix tells LoadTweets how many containers follow.
            writer.WriteInt("t", LiveTweetsbyCandidate.Length);
            for (int i = 0; i < LiveTweetsbyCandidate.Length; i++)
            {
                LiveTweetsbyCandidate[i].SaveTweets(writer);
            }
        }

        public void LoadTweets(Reader reader, int VersionNumberForLoad)
        {
            int count = 0;

            // The stored count indexes straight into the fixed array, so a count above its length
            // runs past the end.
            reader.ReadInt("t", ref count);

            for (int i = 0; i < count; i++)
            {
                LiveTweetsbyCandidate[i].LoadTweets(reader);
            }
        }
    }
}
