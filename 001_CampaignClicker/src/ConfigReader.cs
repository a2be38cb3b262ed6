namespace CampaignClicker
{
    // Optional switches a player (or tester) can leave in the "Config" file beside the save.
    class ConfigReader
    {
        internal static bool BlockMCharacterSpeechs = false;
        internal static bool BlockMILESTONEMessages = false;

        internal static void LoadConfig(Player player)
        {
            // Without the file both switches stay false.
            if (GalvoVio.Reader.DoesFileExist("Config"))
            {
                GalvoVio.Reader r = new GalvoVio.Reader("Config", false);
                r.ReadBool("BlockMCharacterSpeechs", ref BlockMCharacterSpeechs);
                r.ReadBool("BlockMILESTONEMessages", ref BlockMILESTONEMessages);
            }
        }
    }
}
