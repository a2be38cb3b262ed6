/*
 * One score record with a start time, an end time and a score, with the times stored as DateTime
 * ticks.
 */
using System;
using GalvoVio;


namespace CampaignClicker.PlayerDir
{
    class ScoreEntry
    {
        public DateTime DateStarted;
        public DateTime DatteEnded;
        public ulong ScoreGot;

        public void LoadScoreEntry(GalvoVio.Reader reader, int VersionNumberForLoad)
        {
            long tlong = 0;
            reader.ReadLong("s", ref tlong);
            DateStarted = new DateTime(tlong);
            ScoreGot = 0;//DO not remove
            reader.ReadULong("s", ref ScoreGot);

            // The end time is read only for versions above 11. Saving always writes it, so older
            // files simply lack it and DatteEnded stays at its default.
            if (VersionNumberForLoad > 11)
            {
                reader.ReadLong("s", ref tlong);
                DatteEnded = new DateTime(tlong);
            }
        }

        public void SaveLoadScoreEntry(GalvoVio.Writer writer)
        {
            writer.WriteLong("s",DateStarted.Ticks);
            writer.WriteULong("s", ScoreGot);
            writer.WriteLong("s", DatteEnded.Ticks);
        }





    }
}
