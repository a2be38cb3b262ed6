/*
 * Stores one job's unlock requirements, faction point costs and base multiplier. The constructor
 * creates empty sub-objects so that LoadJobData can fill them right after allocating the pack.
 */
namespace CampaignClicker.UIWindow.Jobs.JobData
{
	using CampaignClicker;
	using CampaignClicker.PlayerDir;
	
	
	class JobInfoPack
	{
		public CampaignClicker.UIWindow.Jobs.JobData.RequiredAchievementPack requiredachievments;
		
		public CampaignClicker.PlayerDir.FactionPointPack factionpointpack;
		
		public int BaseValue;
		
		public JobInfoPack()
		{
			this.requiredachievments = new RequiredAchievementPack();
			this.factionpointpack = new FactionPointPack();
		}
	}
}
