/*
 * Loads per-job settings from Data/Jobs.csv into the static jobinfo array, indexed by the
 * JobType_Class value. Columns are found by matching header names in row 0, so their order in the
 * file does not matter. Each later row is parsed into a JobInfoPack. LoadJobData must run before
 * SetAfterPlayerSetUp, which needs a player and fails if any of the 14 slots was not filled. The
 * other methods convert between job names, job types, localised names and icon rectangles.
 */
namespace CampaignClicker.UIWindow.Jobs.JobData
{
	using CampaignClicker;
	using CampaignClicker.Localization;
	using CampaignClicker.Localization.Languages;
	using Microsoft.Xna.Framework;
	using GalvoVio.FileInOut;
	using System;
	
	
	class JobData
	{
		/// <summary>
		/// This has 14 slots, one per job type value, filled only by LoadJobData.
		/// </summary>
		internal static CampaignClicker.UIWindow.Jobs.JobData.JobInfoPack[] jobinfo;
		
		internal static void LoadJobData()
		{
			GalvoVio.FileInOut.CSVFileReader jobs = new CSVFileReader();
			jobs.Read("Data/Jobs.csv");
			// Each column index starts at −1 and keeps that value if no header in row 0 matches
			// its name.
			int JobColumn = -1;
			int RequiredAchievementsColumn = -1;
			int BaseMultiplierColumn = -1;
			int Good_PointsRequiredColumn = -1;
			int Evil_PointsRequiredColumn = -1;
			int Science_PointsRequiredColumn = -1;
			int Industrialization_PointsRequiredColumn = -1;
			int Environment_PointsRequiredColumn = -1;
			int Magic_PointsRequiredColumn = -1;
			int Arts_PointsRequiredColumn = -1;
			int Travel_PointsRequiredColumn = -1;
			// Header text must match exactly. If a name appears twice, the later column wins.
			for (int i = 0; (i < jobs.GetColumnCount()); i = (i + 1))
			{
				if ((jobs.GetCell(0, i) == "Job"))
				{
					JobColumn = i;
				}
				else if ((jobs.GetCell(0, i) == "RequiredAchievements"))
				{
					RequiredAchievementsColumn = i;
				}
				else if ((jobs.GetCell(0, i) == "BaseMultiplier"))
				{
					BaseMultiplierColumn = i;
				}
				else if ((jobs.GetCell(0, i) == "Good_PointsRequired"))
				{
					Good_PointsRequiredColumn = i;
				}
				else if ((jobs.GetCell(0, i) == "Evil_PointsRequired"))
				{
					Evil_PointsRequiredColumn = i;
				}
				else if ((jobs.GetCell(0, i) == "Science_PointsRequired"))
				{
					Science_PointsRequiredColumn = i;
				}
				else if ((jobs.GetCell(0, i) == "Industrialization_PointsRequired"))
				{
					Industrialization_PointsRequiredColumn = i;
				}
				else if ((jobs.GetCell(0, i) == "Environment_PointsRequired"))
				{
					Environment_PointsRequiredColumn = i;
				}
				else if ((jobs.GetCell(0, i) == "Magic_PointsRequired"))
				{
					Magic_PointsRequiredColumn = i;
				}
				else if ((jobs.GetCell(0, i) == "Arts_PointsRequired"))
				{
					Arts_PointsRequiredColumn = i;
				}
				else if ((jobs.GetCell(0, i) == "Travel_PointsRequired"))
				{
					Travel_PointsRequiredColumn = i;
				}
			}
			// The size is fixed, so every job type produced from the CSV must cast to a value
			// below 14.
			CampaignClicker.UIWindow.Jobs.JobData.JobData.jobinfo = new JobInfoPack[14];
			for (int i = 1; (i < jobs.GetRowCount()); i = (i + 1))
			{
				// A name that does not match maps to None, so its row fills the slot at None's
				// value. A job listed twice keeps its last row.
				CampaignClicker.UIWindow.Jobs.JobData.JobType_Class jobtype = CampaignClicker.UIWindow.Jobs.JobData.JobData.GetStringToJobType(jobs.GetCell(i, JobColumn));
				CampaignClicker.UIWindow.Jobs.JobData.JobData.jobinfo[((int)(jobtype))] = new JobInfoPack();
				// Parses the requirement string; see RequiredAchievementPack.SetUp for its format.
				CampaignClicker.UIWindow.Jobs.JobData.JobData.jobinfo[((int)(jobtype))].requiredachievments.SetUp(jobs.GetCell(i, RequiredAchievementsColumn));
				// The eight faction cost cells are passed in this fixed order, regardless of the
				// order of the columns in the file.
				CampaignClicker.UIWindow.Jobs.JobData.JobData.jobinfo[((int)(jobtype))].factionpointpack.SetFromString(jobs.GetCell(i, Good_PointsRequiredColumn), jobs.GetCell(i, Evil_PointsRequiredColumn), jobs.GetCell(i, Science_PointsRequiredColumn), jobs.GetCell(i, Industrialization_PointsRequiredColumn), jobs.GetCell(i, Environment_PointsRequiredColumn), jobs.GetCell(i, Magic_PointsRequiredColumn), jobs.GetCell(i, Arts_PointsRequiredColumn), jobs.GetCell(i, Travel_PointsRequiredColumn));
				// Convert.ToInt32 throws a FormatException on text that is not an integer.
				CampaignClicker.UIWindow.Jobs.JobData.JobData.jobinfo[((int)(jobtype))].BaseValue = System.Convert.ToInt32(jobs.GetCell(i, BaseMultiplierColumn));
			}
		}
		
		/// <summary>
		/// This must run after LoadJobData. The exception names the first empty index, which means
		/// Jobs.csv needs one row for every slot 0 through 13. Each filled slot then has its
		/// faction point costs scaled by that job's BaseValue for this player.
		/// </summary>
		internal static void SetAfterPlayerSetUp(CampaignClicker.Player player)
		{
			for (int i = 0; (i < CampaignClicker.UIWindow.Jobs.JobData.JobData.jobinfo.Length); i = (i + 1))
			{
				if ((CampaignClicker.UIWindow.Jobs.JobData.JobData.jobinfo[i] == null))
				{
					throw new System.Exception(("JOB INFO @ " + (i + " IS NULL")));
				}
				else
				{
					CampaignClicker.UIWindow.Jobs.JobData.JobData.jobinfo[i].factionpointpack.SetForJobMultiplier(CampaignClicker.UIWindow.Jobs.JobData.JobData.jobinfo[i].BaseValue, player);
				}
			}
		}
		
		/// <summary>
		/// Comparisons are exact and case-sensitive. Any name not listed, including null, returns
		/// None.
		/// </summary>
		internal static CampaignClicker.UIWindow.Jobs.JobData.JobType_Class GetStringToJobType(string JobName)
		{
			CampaignClicker.UIWindow.Jobs.JobData.JobType_Class ReturnJob = CampaignClicker.UIWindow.Jobs.JobData.JobType_Class.None;
			if ((JobName == "BaseCastle"))
			{
				ReturnJob = CampaignClicker.UIWindow.Jobs.JobData.JobType_Class.BaseCastle;
			}
			else
			{
				if ((JobName == "Alchemist"))
				{
					ReturnJob = CampaignClicker.UIWindow.Jobs.JobData.JobType_Class.Alchemist;
				}
				else
				{
					if ((JobName == "Warlord"))
					{
						ReturnJob = CampaignClicker.UIWindow.Jobs.JobData.JobType_Class.Warlord;
					}
					else
					{
						if ((JobName == "Rogue"))
						{
							ReturnJob = CampaignClicker.UIWindow.Jobs.JobData.JobType_Class.Rogue;
						}
						else
						{
							if ((JobName == "Bard"))
							{
								ReturnJob = CampaignClicker.UIWindow.Jobs.JobData.JobType_Class.Bard;
							}
							else
							{
								if ((JobName == "Ranger"))
								{
									ReturnJob = CampaignClicker.UIWindow.Jobs.JobData.JobType_Class.Ranger;
								}
								else
								{
									if ((JobName == "Sorcerer"))
									{
										ReturnJob = CampaignClicker.UIWindow.Jobs.JobData.JobType_Class.Sorcerer;
									}
									else
									{
										if ((JobName == "Hero"))
										{
											ReturnJob = CampaignClicker.UIWindow.Jobs.JobData.JobType_Class.Hero;
										}
										else
										{
											if ((JobName == "Industrialist"))
											{
												ReturnJob = CampaignClicker.UIWindow.Jobs.JobData.JobType_Class.Industrialist;
											}
											else
											{
												if ((JobName == "Viking"))
												{
													ReturnJob = CampaignClicker.UIWindow.Jobs.JobData.JobType_Class.Viking;
												}
												else
												{
													if ((JobName == "Vampire"))
													{
														ReturnJob = CampaignClicker.UIWindow.Jobs.JobData.JobType_Class.Vampire;
													}
													else
													{
														if ((JobName == "Ninja"))
														{
															ReturnJob = CampaignClicker.UIWindow.Jobs.JobData.JobType_Class.Ninja;
														}
														else
														{
															if ((JobName == "Pirate"))
															{
																ReturnJob = CampaignClicker.UIWindow.Jobs.JobData.JobType_Class.Pirate;
															}
															else
															{
																if ((JobName == "AtomicScience"))
																{
																	ReturnJob = CampaignClicker.UIWindow.Jobs.JobData.JobType_Class.AtomicScience;
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return ReturnJob;
		}
		
		internal static string GetJobTypeToString(CampaignClicker.UIWindow.Jobs.JobData.JobType_Class jobtype)
		{
			// The enum value is cast to int to index the localisation table. Job types with no
			// string ID resolve through StringID.None.
			return CampaignClicker.Localization.Localization.GetText(((int)(CampaignClicker.UIWindow.Jobs.JobData.JobData.GetJobTypeToStringID(jobtype))));
		}
		
		/// <summary>
		/// Job types without a case here, including None, map to StringID.None.
		/// </summary>
		internal static CampaignClicker.Localization.Languages.StringID GetJobTypeToStringID(CampaignClicker.UIWindow.Jobs.JobData.JobType_Class jobtype)
		{
			CampaignClicker.Localization.Languages.StringID ReturnJob = CampaignClicker.Localization.Languages.StringID.None;
			switch (jobtype)
			{
				case JobType_Class.BaseCastle:
				{
					ReturnJob = CampaignClicker.Localization.Languages.StringID.Job_BaseCastle;
					break;
				}
				case JobType_Class.Alchemist:
				{
					ReturnJob = CampaignClicker.Localization.Languages.StringID.Job_Alchemist;
					break;
				}
				case JobType_Class.Warlord:
				{
					ReturnJob = CampaignClicker.Localization.Languages.StringID.Job_Warlord;
					break;
				}
				case JobType_Class.Rogue:
				{
					ReturnJob = CampaignClicker.Localization.Languages.StringID.Job_Rogue;
					break;
				}
				case JobType_Class.Bard:
				{
					ReturnJob = CampaignClicker.Localization.Languages.StringID.Job_Bard;
					break;
				}
				case JobType_Class.Ranger:
				{
					ReturnJob = CampaignClicker.Localization.Languages.StringID.Job_Ranger;
					break;
				}
				case JobType_Class.Sorcerer:
				{
					ReturnJob = CampaignClicker.Localization.Languages.StringID.Job_Sorcerer;
					break;
				}
				case JobType_Class.Hero:
				{
					ReturnJob = CampaignClicker.Localization.Languages.StringID.Job_Hero;
					break;
				}
				case JobType_Class.Industrialist:
				{
					ReturnJob = CampaignClicker.Localization.Languages.StringID.Job_Industrialist;
					break;
				}
				case JobType_Class.Viking:
				{
					ReturnJob = CampaignClicker.Localization.Languages.StringID.Job_Viking;
					break;
				}
				case JobType_Class.Vampire:
				{
					ReturnJob = CampaignClicker.Localization.Languages.StringID.Job_Vampire;
					break;
				}
				case JobType_Class.Ninja:
				{
					ReturnJob = CampaignClicker.Localization.Languages.StringID.Job_Ninja;
					break;
				}
				case JobType_Class.Pirate:
				{
					ReturnJob = CampaignClicker.Localization.Languages.StringID.Job_Pirate;
					break;
				}
				case JobType_Class.AtomicScience:
				{
					ReturnJob = CampaignClicker.Localization.Languages.StringID.Job_AtomicScience;
					break;
				}
			}
			return ReturnJob;
		}
		
		/// <summary>
		/// This is a pass-through, so job rectangles have one source shared with JobIcon.
		/// </summary>
		internal static Microsoft.Xna.Framework.Rectangle GetJobTypeToRectangle(CampaignClicker.UIWindow.Jobs.JobData.JobType_Class jobtype)
		{
			return CampaignClicker.UIWindow.Jobs.JobData.JobPortraitPortraitIconData.getPortraitIconForJob(jobtype);
		}
	}
}
