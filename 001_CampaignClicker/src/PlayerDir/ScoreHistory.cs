/*
 * Keeps a list of ScoreEntry records, saved as a count followed by each entry in order. Loading
 * replaces the whole list and passes the file's version number to every entry, so the older entry
 * format loads too.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CampaignClicker.PlayerDir
{
    class ScoreHistory
    {
        public List<ScoreEntry> scorehistory;

        public ScoreHistory()
        {
            scorehistory = new List<ScoreEntry>();
        }

        public void Ascended(DateTime timeOfDayStart, ulong Score)
        {
        }

        public void LoadScoreHistory(GalvoVio.Reader reader, int VersionNumberForLoad)
        {
            // A fresh list means a second load replaces the entries rather than appending; a count
            // of zero or less leaves it empty.
            scorehistory = new List<ScoreEntry>();
            int NumberOfEntires = 0;
            reader.ReadInt("s", ref NumberOfEntires);
            for (int i = 0; i < NumberOfEntires; i++)
            {
                ScoreEntry se = new ScoreEntry();
                se.LoadScoreEntry(reader, VersionNumberForLoad);
                scorehistory.Add(se);
            }
        }

        public void SaveScoreHistory(GalvoVio.Writer writer)
        {
            // The count comes first and the entries follow in list order, matching
            // LoadScoreHistory.
            writer.Write("s", scorehistory.Count);
            for (int i = 0; i < scorehistory.Count; i++)
            {
                scorehistory[i].SaveLoadScoreEntry(writer);
            }
        }

        
    }
}
