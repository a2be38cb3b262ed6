namespace CampaignClicker
{
    class EffectParameterManager
    {
        // Curve values for CurveContainer.GetCost: 1% growth per step for each point over 100.
        internal enum PrestigeConstantMultiplierID
        {
            StarCost_prestigemultiplier = 115
        }
    }
}
