/*
 * Stores the game version the player first ran and a Steam resolution setting, each with a
 * save/load pair. SavePlayerStats also writes the static MusicManager.MusicVol, so loading these
 * stats changes the global music volume.
 */
using GalvoVio;
using CampaignClicker.Steam;
using CampaignClicker.Audio;

namespace CampaignClicker.PlayerDir
{
    class PlayerStats
    {
        public int FirstVersionEverPlayed;
        public GFX_Resolution gfxRes_ForSteam = GFX_Resolution.FullScreen;


        public PlayerStats()
        {
            // New stats take the running Game1.VersionNumber; LoadPlayerStats replaces it with the
            // saved value.
            FirstVersionEverPlayed = Game1.VersionNumber;
        }

        public void SavePlayerStats(Writer writer)
        {
            writer.WriteInt("s", FirstVersionEverPlayed);
            writer.WriteFloat("s", MusicManager.MusicVol);
        }

        public void LoadPlayerStats(Reader reader)
        {
            reader.ReadInt("s", ref FirstVersionEverPlayed);
            reader.ReadFloat("s", ref MusicManager.MusicVol);
        }


        public void SaveV19( Writer writer)
        {
            // The resolution is stored as an int in its own pair, and LoadV19 casts it back.
            writer.WriteInt("s", (int) gfxRes_ForSteam);
        }
        public void LoadV19( Reader reader)
        {
            int val = 0;
            reader.ReadInt("s", ref val);
            gfxRes_ForSteam = (GFX_Resolution)val;
            
        }
    }
}
