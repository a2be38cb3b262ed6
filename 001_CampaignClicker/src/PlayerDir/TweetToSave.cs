using System.Linq;

using GalvoVio;

namespace CampaignClicker.PlayerDir
{
    class TweetToSave
    {
        public string TweetText;
        public long TweetUID; //serves sort a flag for if it came from twitter then its entirely possible we didn't geet one. so it can be 0
        public TweetToSave()
        {
        }

        //when preparing the pre seeded tweets for retweets
        public TweetToSave(string TextToSay, long UID = -1)
        {
            // UID defaults to -1 for seeded lines that are not tied to a fetched tweet.
            TweetText = TextToSay;
            TweetUID = UID;
        }

        /// <summary>
        /// Field order here is the save format; LoadTweetToSave must read the same fields in the
        /// same order.
        /// </summary>
        public void SaveTweetToSave(Writer writer)
        {
            writer.WriteString("t", TweetText);
            writer.WriteLong("t", TweetUID);
        }

        public void LoadTweetToSave(Reader reader)
        {
            reader.ReadString("t", ref TweetText);
            reader.ReadLong("t", ref TweetUID);
        }

    }
}
