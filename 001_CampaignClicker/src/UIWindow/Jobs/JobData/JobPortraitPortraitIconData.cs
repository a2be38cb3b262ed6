/*
 * Maps a job type to its portrait's source rectangle on the icon sheet, which JobIcon and
 * JobData.GetJobTypeToRectangle use. Listed jobs get 32×32 cells in two rows, at Y 952 and 985,
 * with X steps of 33 that leave one pixel between cells.
 */
namespace CampaignClicker.UIWindow.Jobs.JobData
{
	using CampaignClicker;
	using Microsoft.Xna.Framework;
	
	
	class JobPortraitPortraitIconData
	{
		internal static Microsoft.Xna.Framework.Rectangle getPortraitIconForJob(JobType_Class jobtype)
		{
			// Any type without a case, such as None or BaseCastle, gets this 100×100 rectangle at
			// the sheet's origin.
			Microsoft.Xna.Framework.Rectangle returnrect = new Microsoft.Xna.Framework.Rectangle(0, 0, 100, 100);
			switch (jobtype)
			{
				case JobType_Class.Alchemist:
				{
					returnrect = new Microsoft.Xna.Framework.Rectangle(4, 952, 32, 32);
					break;
				}
				case JobType_Class.Bard:
				{
					returnrect = new Microsoft.Xna.Framework.Rectangle(37, 985, 32, 32);
					break;
				}
				case JobType_Class.Pirate:
				{
					returnrect = new Microsoft.Xna.Framework.Rectangle(202, 952, 32, 32);
					break;
				}
				case JobType_Class.Hero:
				{
					returnrect = new Microsoft.Xna.Framework.Rectangle(103, 952, 32, 32);
					break;
				}
				case JobType_Class.Industrialist:
				{
					returnrect = new Microsoft.Xna.Framework.Rectangle(103, 985, 32, 32);
					break;
				}
				case JobType_Class.Ranger:
				{
					returnrect = new Microsoft.Xna.Framework.Rectangle(70, 952, 32, 32);
					break;
				}
				case JobType_Class.Rogue:
				{
					returnrect = new Microsoft.Xna.Framework.Rectangle(4, 985, 32, 32);
					break;
				}
				case JobType_Class.Sorcerer:
				{
					returnrect = new Microsoft.Xna.Framework.Rectangle(70, 985, 32, 32);
					break;
				}
				case JobType_Class.Warlord:
				{
					returnrect = new Microsoft.Xna.Framework.Rectangle(37, 952, 32, 32);
					break;
				}
				case JobType_Class.Viking:
				{
					returnrect = new Microsoft.Xna.Framework.Rectangle(136, 985, 32, 32);
					break;
				}
				case JobType_Class.Vampire:
				{
					returnrect = new Microsoft.Xna.Framework.Rectangle(136, 952, 32, 32);
					break;
				}
				case JobType_Class.Ninja:
				{
					returnrect = new Microsoft.Xna.Framework.Rectangle(169, 952, 32, 32);
					break;
				}
				case JobType_Class.AtomicScience:
				{
					returnrect = new Microsoft.Xna.Framework.Rectangle(169, 985, 32, 32);
					break;
				}
			}
			return returnrect;
		}
	}
}
