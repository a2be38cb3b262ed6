/*
 * Loads the three debate scripts from CSV files at construction and hands out their lines one at a
 * time in a loop. Each file becomes a list of SpeechEntry objects. GetNext picks the list by
 * Gameflags.DebateIndex and advances that debate's static position, so progress survives new
 * instances of the manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalvoVio.FileInOut;

namespace CampaignClicker.PresidentialDebate.Candidates
{
    class CandidateSpeechManager
    {
        List<SpeechEntry> speechentries_Debate1;
        List<SpeechEntry> speechentries_Debate2;
        List<SpeechEntry> speechentries_Debate3;

        /// <summary>
        /// One read position per debate, shared by all instances; GetEntry advances and wraps them.
        /// </summary>
        internal static int CurrentTextID_Debate1;
        internal static int CurrentTextID_Debate2;
        internal static int CurrentTextID_Debate3;

        public CandidateSpeechManager()
        {
            CSVFileReader CSVData = new CSVFileReader();
            CSVData.Read("TC_Debate01.csv");


            speechentries_Debate1 = new List<SpeechEntry>();
            DoLoad(CSVData, speechentries_Debate1);

            CSVData = new CSVFileReader();
            CSVData.Read("TC_Debate02.csv");
            speechentries_Debate2 = new List<SpeechEntry>();

            DoLoad(CSVData, speechentries_Debate2);

            CSVData = new CSVFileReader();
            CSVData.Read("TC_Debate03.csv");
            speechentries_Debate3 = new List<SpeechEntry>();

            DoLoad(CSVData, speechentries_Debate3);
        }

        void DoLoad(CSVFileReader CSVData, List<SpeechEntry> speechentries_Debate)
        {
            int Speaker = -1;
            int Text = -1;

            // Every DoLoad call sets CurrentTextID_Debate1 to 0, whichever list it fills; the
            // other two positions are left as they are.
            CurrentTextID_Debate1 = 0;

            //scan through the columns looking for ids to use
            for (int col = 0; col < CSVData.GetColumnCount(); col++)
            {
                //if the first cell on the row says "Speaker" then use this column for this
                if (CSVData.GetCell(0, col) == "Speaker") { Speaker = col; }
                // Header matching is exact and case-sensitive. If a header name appears in two
                // columns, the later column wins.
                if (CSVData.GetCell(0, col) == "Text") { Text = col; }
            }

            // Data starts at row 1. Rows whose speaker name is not one of the six listed get
            // Candidate.None and are dropped, so list indices count only the rows that were kept.
            for (int row = 1; row < CSVData.GetRowCount(); row++)
            {
                string Name = CSVData.GetCell(row, Speaker);

                Candidate candidate = Candidate.None;
                if (Name == "Trump") { candidate = Candidate.Donald_republican; }
                else if (Name == "Clinton") { candidate = Candidate.Hillary_Democrat; }
                else if (Name == "Holt") { candidate = Candidate.Holt; }
                else if (Name == "Raddatz") { candidate = Candidate.Raddatz; }
                else if (Name == "Cooper") { candidate = Candidate.Cooper; }
                else if (Name == "Wallace") { candidate = Candidate.Wallace; }

                if (candidate != Candidate.None)
                {
                    speechentries_Debate.Add(new SpeechEntry(CSVData.GetCell(row, Text), candidate));
                }
            }
        }

        public SpeechEntry GetNext()
        {
            // DebateIndex 0 and 1 pick the first two scripts; any other value, including a
            // negative one, uses the third.
            if (Gameflags.DebateIndex == 0)
            {
                return GetEntry(ref CurrentTextID_Debate1, speechentries_Debate1);
            }
            else if (Gameflags.DebateIndex == 1)
            {
                return GetEntry(ref CurrentTextID_Debate2, speechentries_Debate2);
            }
            else
            {
                return GetEntry(ref CurrentTextID_Debate3, speechentries_Debate3);
            }
        }

        /// <summary>
        /// Returns the entry at the current position, then advances the position and wraps it to 0
        /// at the end. With 4 entries, position 3 returns the last entry and resets to 0. An empty
        /// list makes the indexer throw.
        /// </summary>
        SpeechEntry GetEntry(ref int CurrentTextID_Debate, List<SpeechEntry> speechentries_Debate)
        {
            SpeechEntry Entry = speechentries_Debate[CurrentTextID_Debate];
            CurrentTextID_Debate++;
            if (CurrentTextID_Debate >= speechentries_Debate.Count)
            {
                CurrentTextID_Debate = 0;
            }

            return Entry;
        }
    }
}
