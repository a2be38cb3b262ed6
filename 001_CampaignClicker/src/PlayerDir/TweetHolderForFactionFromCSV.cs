using System.Linq;
using CampaignClicker.GameWindow.Characters.King;

using GalvoVio.Text;
using GalvoVio;

namespace CampaignClicker.PlayerDir
{
    class TweetHolderForFactionFromCSV
    {
        //this class holds all the tweets that originated from the csv 
        //it also holds all tweets that we get from twitter api live
        //supporting is for if the player's preference is for the candidates in the list
        //The tweet list neutral is non sense quotes.. nuff said on that

        TweetListContainer tweetslistSupportingThisParty;
        TweetListContainer tweetslistNeutralForThisParty;

        TweetListContainer tweetslistNegativeForThisParty;

        public TweetHolderForFactionFromCSV()
        {
            tweetslistSupportingThisParty = new TweetListContainer("NULL",false);
            tweetslistNeutralForThisParty = new TweetListContainer("NULL",false);

            tweetslistNegativeForThisParty = new TweetListContainer("NULL",false);
        }


        /// <summary>
        /// Quotes that make the candidate look bad go to the negative list and neutral quotes go to
        /// the neutral list. Every other support value goes to the supporting list.
        /// </summary>
        public void AddTweetFromCSV(GameWindow.Characters.King.DialogueEntry dialogueentry)
        {
            if (dialogueentry.quotesupport == GameWindow.Characters.King.QUoteSupport.MakesThisCandidateLookNotSoGreat)
            {
                tweetslistNegativeForThisParty.AddTweetFromLocalCSVFile(dialogueentry.Quote);
            }
            else 
            if (dialogueentry.quotesupport == GameWindow.Characters.King.QUoteSupport.Neutral)
            {
                tweetslistNeutralForThisParty.AddTweetFromLocalCSVFile(dialogueentry.Quote);
            }
            else
            if (dialogueentry.quotesupport != GameWindow.Characters.King.QUoteSupport.Neutral)
            {
                tweetslistSupportingThisParty.AddTweetFromLocalCSVFile(dialogueentry.Quote);
            }

        }
        /// <summary>
        /// Duplicates are checked by TweetUID against the neutral list only. All three randomizers
        /// are rebuilt so the new count can be picked.
        /// </summary>
        public void AddTweetFromLive(TweetToSave dialogueentry)
        {
            bool alreadyHas=false;
            for(int i = 0; i < tweetslistNeutralForThisParty.Tweets.Count;i++)
            {
                if(tweetslistNeutralForThisParty.Tweets[i].TweetUID == dialogueentry.TweetUID)
                {
                    alreadyHas = true;
                }
            }
            if(!alreadyHas)
            {
                TweetToSave tweettoadd = new TweetToSave(dialogueentry.TweetText);
                tweettoadd.TweetUID = dialogueentry.TweetUID;
                tweetslistNeutralForThisParty.Tweets.Add(tweettoadd);
                SetRandomizer();
            }
        }
        public void SetRandomizer()
        {
            tweetslistNegativeForThisParty.SetRandomizer();
            tweetslistNeutralForThisParty.SetRandomizer();
            tweetslistSupportingThisParty.SetRandomizer();
        }
        /// <summary>
        /// If the neutral list is empty, this returns the audience default text.
        /// </summary>
        public string GetTweetForAudience()
        {
            return tweetslistNeutralForThisParty.GetTweetFromCSVLoadedTweet(true);
        }

        public string GetTweet(bool PlayerSupportsThisParty)               
        {
            //got a list of lists here
            //if we're intaking tweets for a party we support, make sure we're using tweets that support that party much of the time
            //we use the other tweets some of the time 
            //if we're intaking tweets for the party object in the game  that is not supported by the player, show most of the supporting tweets
            //show the not so nice quotes sometimes
            int SupportingcountNumberOfTweets = tweetslistSupportingThisParty.Tweets.Count;
            int NeutralCountNumberOfTweets = tweetslistNeutralForThisParty.Tweets.Count;
            int NegativeCountNumberOfTweets = tweetslistNegativeForThisParty.Tweets.Count;
            if (PlayerSupportsThisParty)
            {
                // When the player supports this party, there is an 11 in 14 chance of a supporting
                // or neutral tweet, picked in proportion to the two list sizes. Otherwise a
                // negative tweet is used, and that is also the path when both of the other lists
                // are empty.
                if (Game1.Rnd.Next(0, 14) < (11) && (SupportingcountNumberOfTweets + NeutralCountNumberOfTweets) > 0)
                {
                    if (Game1.Rnd.Next(0, SupportingcountNumberOfTweets + NeutralCountNumberOfTweets) < SupportingcountNumberOfTweets)
                        return tweetslistSupportingThisParty.GetTweetFromCSVLoadedTweet();
                    else
                        return tweetslistNeutralForThisParty.GetTweetFromCSVLoadedTweet();

                }
                else
                {
                    return tweetslistNegativeForThisParty.GetTweetFromCSVLoadedTweet();
                }
            }
            else
            {
                // When the player does not support this party, there is a 7 in 14 chance of a
                // negative tweet, as long as negative tweets exist.
                if (Game1.Rnd.Next(0, 14) < (7) && NegativeCountNumberOfTweets > 0)
                {
                    return tweetslistNegativeForThisParty.GetTweetFromCSVLoadedTweet();
                }
                else
                {
                    // If both lists are empty, Random.Next(0, 0) returns 0, so the neutral list is
                    // used and returns its default text.
                    if (Game1.Rnd.Next(0, SupportingcountNumberOfTweets + NeutralCountNumberOfTweets) < SupportingcountNumberOfTweets)
                        return tweetslistSupportingThisParty.GetTweetFromCSVLoadedTweet();
                    else
                        return tweetslistNeutralForThisParty.GetTweetFromCSVLoadedTweet();

                }

            }
        }
    }
}
