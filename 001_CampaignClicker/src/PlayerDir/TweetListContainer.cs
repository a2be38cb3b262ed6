/*
 * Holds the tweet texts for one display: Tweets, which are shown, and HotTweetsJustInFromTwitter,
 * a queue of fetched tweets that getLiveTweet moves into Tweets one at a time. Random picks go
 * through a RandomizeRepeatLimiter, which is sized from Tweets.Count only when SetRandomizer or
 * LoadTweets rebuilds it. GetIncrementalTweet walks Tweets in order instead. SaveTweets and
 * LoadTweets write and read both lists, each capped at 100, plus the history flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GalvoVio.Text;


namespace CampaignClicker.PlayerDir
{
    class TweetListContainer
    {
        public List<TweetToSave> Tweets;
        public List<TweetToSave> HotTweetsJustInFromTwitter;

        /// <summary>
        /// Built with 0 and 0 here. Its indexes are used directly on Tweets, so its range follows
        /// the count at its last rebuild.
        /// </summary>
        private GalvoVio.Objects.RandomizeRepeatLimiter randomizer;
        public bool HasGotAllHistoricalTweets;
        public string DisplayName;

        bool IsCampaignClickerSet;
        public DateTime LastTimePolledForRecentTweets;

        int IncrementalIndex;

        internal static string AudienceDefault = "YOU'RE THE BEST!";

        /// <summary>
        /// Static, so every container shares it; any constructor call clears it, and queuing or
        /// moving a live tweet sets it.
        /// </summary>
        internal static bool HasTweetsToSave = false;

        public int Cycles;

        public TweetListContainer(string _DisplayName, bool _IsCampaignClickerSet = false)
        {
            IncrementalIndex = 0;
            HasTweetsToSave = false;
            DisplayName = _DisplayName;
            IsCampaignClickerSet = _IsCampaignClickerSet;
            HasGotAllHistoricalTweets = false;
            randomizer = new GalvoVio.Objects.RandomizeRepeatLimiter(0, 0);
            Tweets = new List<TweetToSave>();
            HotTweetsJustInFromTwitter = new List<TweetToSave>();
        }

        /// <summary>
        /// Returns -1 for an empty list. Because -1 also restarts the search, a UID of -1, as CSV
        /// tweets have, is replaced by the next one: UIDs -1, 50, 20 give 20.
        /// </summary>
        public long GetLowestID()
        {
            long lowestValue = -1;
            for (int i = 0; i < Tweets.Count; i++)
            {
                if (Tweets[i].TweetUID < lowestValue || lowestValue == -1)
                {
                    lowestValue = Tweets[i].TweetUID;
                }
            }
            return lowestValue;
        }
        /// <summary>
        /// Returns -1 when the list is empty or holds only CSV tweets, since they carry UID -1.
        /// </summary>
        public long GetHighestID()
        {
            long highestValue = -1;
            for (int i = 0; i < Tweets.Count; i++)
            {
                if (Tweets[i].TweetUID > highestValue)
                {
                    highestValue = Tweets[i].TweetUID;
                }
            }
            return highestValue;
        }

        public void AddTweetFromLocalCSVFile(string TextToSay)
        {
            TweetToSave toSave = new TweetToSave(TextToSay, -1);
            Tweets.Add(toSave);
        }

        public void SetRandomizer()
        {
            randomizer = new GalvoVio.Objects.RandomizeRepeatLimiter(Tweets.Count, Tweets.Count);
        }

        /// <summary>
        /// Adds a tweet received from Twitter after stripping links and unusual characters.
        /// It is queued unless a tweet with the same id is already stored.
        /// </summary>
        public void AddTweetFromTwitter(string TextToSay, long UID)
        {
            List<string> stripedoutlinks;
            TextToSay = StringUtils.StripURLSFromString(TextToSay, "", out stripedoutlinks);
            TextToSay = StringUtils.StripWeridStuffFromTwitter(TextToSay);
            TextToSay = StringUtils.RemoveNonAscii(TextToSay);
            TweetToSave toSave = new TweetToSave(TextToSay, UID);
            bool hasTweet = false;
            for (int i = 0; i < Tweets.Count; i++)
            {
                if (Tweets[i].TweetUID == UID)
                {
                    hasTweet = true;
                }
            }
            if (!hasTweet)
            {
                HotTweetsJustInFromTwitter.Add(toSave);
                HasTweetsToSave = true;
            }
        }
        /// <summary>
        /// With 1 to 10 queued tweets the oldest is always taken and moved into Tweets. Otherwise a
        /// roll of 0 to 10, forced to 0 by TryToNotUseCSV, that is below 5 takes the oldest queued
        /// tweet, or a random stored one when the queue is empty. Any other case sets UseThisTweet
        /// false and returns "Support Me!". E.g. with 12 queued, a roll of 3 takes one and a roll
        /// of 8 takes none.
        /// </summary>
        public string getLiveTweet(out bool UseThisTweet,bool TryToNotUseCSV)
        {
            string tweetFromCSVOnly = "Support Me!";
            if (HotTweetsJustInFromTwitter.Count > 0 && HotTweetsJustInFromTwitter.Count < 11)
            {
                tweetFromCSVOnly = HotTweetsJustInFromTwitter[0].TweetText;
                UseThisTweet = true;
                Tweets.Add(HotTweetsJustInFromTwitter[0]);
                HotTweetsJustInFromTwitter.RemoveAt(0);
                HasTweetsToSave = true;
            }
            else
            {
                int times = Game1.Rnd.Next(0, 11);
                if(TryToNotUseCSV)
                {
                    times = 0;
                }

                if (HotTweetsJustInFromTwitter.Count > 0 && times<5)
                {
                    tweetFromCSVOnly = HotTweetsJustInFromTwitter[0].TweetText;
                    UseThisTweet = true;
                    Tweets.Add(HotTweetsJustInFromTwitter[0]);
                    HotTweetsJustInFromTwitter.RemoveAt(0);
                    HasTweetsToSave = true;
                }
                else if(Tweets.Count >0 && times<5)
                {
                    int nextindex = randomizer.GetNextIndex(Game1.Rnd);
                    tweetFromCSVOnly = Tweets[nextindex].TweetText;
                    UseThisTweet = true;
                }
                else
                {
                    UseThisTweet = false;
                }
            }
            return tweetFromCSVOnly;
        }

        /// <summary>
        /// Walks Tweets in order and wraps to 0 after the last entry, counting each wrap in Cycles:
        /// 3 tweets give indexes 0, 1, 2, then 0 with Cycles at 1.
        /// </summary>
        public string GetIncrementalTweet()
        {
            if (Tweets.Count==0)
            {
                return "SUPPORT ME!";
            }
            string tweetFromCSVOnly = Tweets[IncrementalIndex].TweetText;
            IncrementalIndex++;
            if (IncrementalIndex >= Tweets.Count)
            {
                Cycles++;
                IncrementalIndex = 0;
            }
            return tweetFromCSVOnly;
        }

        public string GetTweetFromCSVLoadedTweet(bool isForAudience = false)
        {
            // An empty list gives a fixed text, the audience text when isForAudience is set.
            if (Tweets.Count == 0)
            {
                if(isForAudience)
                    return AudienceDefault;

                return "SUPPORT ME!";
            }
            int nextindex = randomizer.GetNextIndex(Game1.Rnd);

            return Tweets[nextindex].TweetText;
        }

        /// <summary>
        /// Writes at most the first 100 entries of each list, so the earliest-added entries are
        /// kept. LoadTweets reads both lists and then the flag in this order.
        /// </summary>
        public void SaveTweets(GalvoVio.Writer writer)
        {
            int Size = Tweets.Count;
            if (Tweets.Count > 100)
            {
                Size = 100;
            }
            writer.WriteInt("t", Size);
            for (int p = 0; p < Size; p++)
            {
                Tweets[p].SaveTweetToSave(writer);
            }
            Size = HotTweetsJustInFromTwitter.Count; 
            if(HotTweetsJustInFromTwitter.Count > 100)
            {
                Size = 100;
            }
            writer.WriteInt("t", Size);
            for (int p = 0; p < Size; p++)
            {
                HotTweetsJustInFromTwitter[p].SaveTweetToSave(writer);
            }
            writer.WriteBool("t", HasGotAllHistoricalTweets);

        }

        public void LoadTweets(GalvoVio.Reader reader)
        {
            int size = 0;
            Tweets = new List<TweetToSave>();
            reader.ReadInt("t", ref size);
            for (int p = 0; p < size; p++)
            {
                TweetToSave tweettosave = new TweetToSave();
                tweettosave.LoadTweetToSave(reader);
                Tweets.Add(tweettosave);
            }

            HotTweetsJustInFromTwitter = new List<TweetToSave>();
            reader.ReadInt("t", ref size);
            for (int p = 0; p < size; p++)
            {
                TweetToSave tweettosave = new TweetToSave();
                tweettosave.LoadTweetToSave(reader);
                HotTweetsJustInFromTwitter.Add(tweettosave);
            }

            reader.ReadBool("t", ref HasGotAllHistoricalTweets);
            // Rebuilt from the loaded count, so random picks index only the loaded tweets.
            randomizer = new GalvoVio.Objects.RandomizeRepeatLimiter(Tweets.Count,Tweets.Count);
        }
    }
}
