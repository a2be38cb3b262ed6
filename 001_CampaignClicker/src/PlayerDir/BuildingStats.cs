namespace CampaignClicker
{
    class BuildingStats
    {
        // Named slots of Stats.statsFlags (13 saved flags; 5 and 7-12 are set by index in ActiveSpecials and CutSceneManager).
        internal enum StatsFlags
        {
            BUY_A_CURSER_UPGRADE = 0,
            ShowGrassCounter_Bool = 1
        }
    }
}
