namespace CampaignClicker
{
    class BuildingStats
    {
        // Named slots of Stats.statsFlags (13 saved flags; 5, 7-9, 11 and 12 are set by index in ActiveSpecials and CutSceneManager;
        // 10 is the tap upgrade bought, which the tutorial's "extra clicks" reminder waits for before it reveals the trophies tab).
        internal enum StatsFlags
        {
            BUY_A_CURSER_UPGRADE = 10,
            ShowGrassCounter_Bool = 1
        }
    }
}
