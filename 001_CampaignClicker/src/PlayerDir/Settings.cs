/*
 * Keeps the Twitter mode and saves it alongside the shared music and sound volumes.
 * SetTwitterEnabled(int) steps the mode around three values, and Steam builds always report
 * CSVOnly. SaveSettings/LoadSettings hold the legacy flag and the volumes, while
 * SaveVFour/LoadVFour hold the mode.
 */
using GalvoVio;
using CampaignClicker.Audio;

namespace CampaignClicker.PlayerDir
{
    class Settings
    {
        bool TwitterUse_Depricated; //wrongly named. This means the twitterapp "Call" or "CSVOnly" is use. This was added before Steam.
        TwitterState twitterstate;

        public Settings()
        {
            twitterstate = TwitterState.Both;
            TwitterUse_Depricated = true;
        }

        /// <summary>
        /// Example: stored 2 with Cycle 1 gives 3 % 3 = 0. In C# a remainder keeps its sign, so 0
        /// with Cycle -1 gives -1.
        /// </summary>
        public void SetTwitterEnabled(int Cycle)
        {            
            int inttwit = (int)twitterstate;
            inttwit += Cycle;
            inttwit %= 3;
            twitterstate = (TwitterState)inttwit;
        }
        public void SetTwitterEnabled( TwitterState _twitterstate)
        {
            twitterstate = _twitterstate;
        }

        public TwitterState GetTwitterEnabled()
        {
            // On Steam builds the stored mode is ignored and CSVOnly is returned.
            if (FlagSettings.IsSteamVersion)
            {
                return TwitterState.CSVOnly;
            }

            return twitterstate;
        }


        public void SaveSettings(Writer writer)
        {
            writer.WriteBool("s", TwitterUse_Depricated);
            // Both volumes are static fields, written and read back in the same order.
            writer.WriteFloat("s", (float)MusicManager.MusicVol);
            writer.WriteFloat("s", (float)SoundEffectsManager.SFXVolume);
        }

        public void LoadSettings(Reader reader)
        {
            reader.ReadBool("s", ref TwitterUse_Depricated);
            reader.ReadFloat("s", ref MusicManager.MusicVol);
            reader.ReadFloat("s", ref SoundEffectsManager.SFXVolume);
        }


        public void SaveVFour(Writer writer)
        {
            writer.WriteInt("s", (int)twitterstate);
        }

        public void LoadVFour(Reader reader)
        {
            int val = 0;
            reader.ReadInt("s", ref val);
            twitterstate = (TwitterState)val;
        }
    }
}
