/*
 * Turns a job's requirement string from Jobs.csv into a list of JobAchievement checks and tests a
 * player against all of them. SetUp must run once per pack before any checks; each call appends to
 * the list rather than replacing it.
 */
namespace CampaignClicker.UIWindow.Jobs.JobData
{
	using CampaignClicker;
	using System;
	using System.Collections.Generic;
	
	
	class RequiredAchievementPack
	{
		System.Collections.Generic.List<CampaignClicker.UIWindow.Jobs.JobData.JobAchievement> achievements;
		
		public RequiredAchievementPack()
		{
			this.achievements = new System.Collections.Generic.List<JobAchievement>();
		}
		
		/// <summary>
		/// Spaces are ignored, and other characters build up in a buffer. '#' ends a target code
		/// (S, F, E or G). '_' ends a job name. '&amp;' or '|' ends the count and adds the entry,
		/// and both mean the same thing. For example, "S#Bard_2&amp;" adds Started, Bard, 2. An
		/// entry is added only when its '&amp;' or '|' is reached.
		/// </summary>
		public void SetUp(string TextToDeserialize)
		{
			string NumberString = "";
			CampaignClicker.UIWindow.Jobs.JobData.JobTarget jobTarget = default(CampaignClicker.UIWindow.Jobs.JobData.JobTarget);
			jobTarget = CampaignClicker.UIWindow.Jobs.JobData.JobTarget.None;
			CampaignClicker.UIWindow.Jobs.JobData.JobType_Class jobType = CampaignClicker.UIWindow.Jobs.JobData.JobType_Class.None;
			int NumberTimes = -1;
			for (int i = 0; (i < TextToDeserialize.Length); i = (i + 1))
			{
				if ((TextToDeserialize[i] != ' '))
				{
					if (((TextToDeserialize[i] == '&') 
								|| (TextToDeserialize[i] == '|')))
					{
						// A count that is empty or not numeric makes Convert.ToInt32 throw a
						// FormatException.
						NumberTimes = System.Convert.ToInt32(NumberString);
						NumberString = "";
						CampaignClicker.UIWindow.Jobs.JobData.JobAchievement Achievement = new JobAchievement(jobTarget, jobType, NumberTimes);
						// The job and count reset after each entry, but jobTarget does not. A
						// later entry without its own '#' code reuses the previous target.
						jobType = CampaignClicker.UIWindow.Jobs.JobData.JobType_Class.None;
						NumberTimes = -1;
						this.achievements.Add(Achievement);
					}
					else if ((TextToDeserialize[i] == '_'))
					{
						jobType = CampaignClicker.UIWindow.Jobs.JobData.JobData.GetStringToJobType(NumberString);
						NumberString = "";
					}
					else if ((TextToDeserialize[i] == '#'))
					{
						// An unrecognised code leaves the current target unchanged.
						if ((NumberString == "S"))
						{
							jobTarget = CampaignClicker.UIWindow.Jobs.JobData.JobTarget.Started;
						}
						else if ((NumberString == "F"))
						{
							jobTarget = CampaignClicker.UIWindow.Jobs.JobData.JobTarget.Finished;
						}
						else if ((NumberString == "E"))
						{
							jobTarget = CampaignClicker.UIWindow.Jobs.JobData.JobTarget.FinishedEvil;
						}
						else if ((NumberString == "G"))
						{
							jobTarget = CampaignClicker.UIWindow.Jobs.JobData.JobTarget.FinishedGood;
						}
						NumberString = "";
					}
					else
					{
						NumberString = (NumberString + TextToDeserialize[i]);
					}
				}
			}
		}
		
		/// <summary>
		/// Returns true only if every entry passes, so an empty list returns true. The loop does
		/// not stop at the first failure, so every entry can set the out flag when its job has been
		/// started.
		/// </summary>
		public bool DoesPlayerHaveAllTheseAchievements(CampaignClicker.Player player, out bool HasAnyProgressTowardsThis_MakeMysteryVisisbleInJobList)
		{
			HasAnyProgressTowardsThis_MakeMysteryVisisbleInJobList = false;
			bool ReturnBool = true;
			for (int i = 0; (i < this.achievements.Count); i = (i + 1))
			{
				if ((this.achievements[i].Check(player, ref HasAnyProgressTowardsThis_MakeMysteryVisisbleInJobList) == false))
				{
					ReturnBool = false;
				}
			}
			return ReturnBool;
		}
	}
}
