/*
 * Two requirement kinds; the zero default is MustHaveAscenedAtLeastOnce.
 */
namespace CampaignClicker.UIWindow.Buildings.BuildingData
{
    enum AchievementsType
    {
        
        
        MustHaveAscenedAtLeastOnce, 
        MustHaveCompletedThisJobType
    }
}
