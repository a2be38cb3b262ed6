/*
 * Pairs one debate line's text with the Candidate value that DoLoad mapped from its speaker
 * column.
 */
namespace CampaignClicker.PresidentialDebate.Candidates
{
    class SpeechEntry
    {
        public string TextToSay;
        public Candidate speaker;

        public SpeechEntry(string _TextToSay, Candidate _speaker)
        {
            TextToSay = _TextToSay; speaker = _speaker;
        }
    }
}
