/*
 * Builds a fixed list of job achievements and restores their earned state from a save stream. For
 * each job type value from 1 to 13, three entries are added in the order Neutral, Good, Evil,
 * which gives 39 entries. Once built, the Good and Evil entries of a job are hidden until its
 * Neutral entry is earned. Saving and loading both walk the list by index, so an entry's position
 * is its identity in the save data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CampaignClicker.UIWindow.Jobs;
using CampaignClicker.UIWindow.Buildings;
using CampaignClicker.Achievements;
using BuildingData = CampaignClicker.UIWindow.Buildings.BuildingData;
using JobData = CampaignClicker.UIWindow.Jobs.JobData;

namespace CampaignClicker.PlayerDir
{
    class AchievmentsHeld
    {
        /// <summary>
        /// Grouped in triples per job (Neutral, Good, Evil); FilterHiddenAchievements relies on
        /// this grouping.
        /// </summary>
        public List<AchievementEntry> JobAchievements;
        /// <summary>
        /// Starts empty here and is saved and loaded the same way as JobAchievements, as a count
        /// followed by each entry.
        /// </summary>
        public List<AchievementEntry> CustomAchievementsBaseForSave;

        public AchievmentsHeld()
        {
            JobAchievements = new List<AchievementEntry>();
            CustomAchievementsBaseForSave = new List<AchievementEntry>();
            ConstructAchievements();
            FilterHiddenAchievements();
        }

        void ConstructAchievements()
        {
            //maunal sort is required as this gets saved to file
            //To add an achievement consider that the save file will break if you add to the middle.
            //you need to add to the end
            for (int i = 1; i < 14; i++)
            {
                AchievementEntry a = new AchievementEntry();
                a.jobForThisAchievement = (JobData.JobType_Class)i;
                a.IsForJob = true;
                a.IsEarned = false;
                a.Faction = BuildingData.FactionPointType.Neutral;
                JobAchievements.Add(a);
                a = new AchievementEntry();
                a.jobForThisAchievement = (JobData.JobType_Class)i;
                a.IsForJob = true;
                a.IsEarned = false;
                a.Faction = BuildingData.FactionPointType.Good;
                JobAchievements.Add(a);
                a = new AchievementEntry();
                a.jobForThisAchievement = (JobData.JobType_Class)i;
                a.IsForJob = true;
                a.IsEarned = false;
                a.Faction = BuildingData.FactionPointType.Evil;
                JobAchievements.Add(a);
            }
        }

        /// <summary>
        /// Can be run again after loading so that visibility follows the earned flags just read.
        /// </summary>
        public void FilterHiddenAchievements()
        {
            for (int i = 0; i < JobAchievements.Count; i++)
            {
                // Each Neutral entry is followed by its job's Good and Evil entries, so i+1 and
                // i+2 stay inside the list.
                if (JobAchievements[i].Faction == BuildingData.FactionPointType.Neutral)
                {
                    if (JobAchievements[i].IsEarned)
                    {
                        // An earned Neutral entry reveals its two faction entries. Otherwise they
                        // are hidden again, so visibility always mirrors the Neutral flag.
                        JobAchievements[i+1].IsHidden = false;
                        JobAchievements[i+2].IsHidden = false;
                    }
                    else
                    {
                        JobAchievements[i+1].IsHidden = true;
                        JobAchievements[i+2].IsHidden = true;
                    }
                }
            }
        }

        public void SaveAchievements(GalvoVio.Writer writer)
        {
            // Each list's count is written ahead of its entries so that LoadAchievements knows how
            // many to read.
            writer.WriteInt("a", JobAchievements.Count);
            for (int i = 0; i < JobAchievements.Count; i++)
            {
                JobAchievements[i].SaveThisAchievement(writer);
            }

            writer.WriteInt("a", CustomAchievementsBaseForSave.Count);
            for (int i = 0; i < CustomAchievementsBaseForSave.Count; i++)
            {
                CustomAchievementsBaseForSave[i].SaveThisAchievement(writer);
            }
        }
        /// <summary>
        /// Reads the two sections in the same order as SaveAchievements. The count read first is
        /// reused for the custom section.
        /// </summary>
        public void LoadAchievements(GalvoVio.Reader reader)
        {
            int num = 0;
            reader.ReadInt("a", ref num);
            for (int i = 0; i < num; i++)
            {
                // Only indexes that exist in the freshly built list are loaded, so a larger saved
                // count does not index past the list.
                if (i < JobAchievements.Count)
                {
                    JobAchievements[i].LoadThisAchievement(reader);
                }
            }

            reader.ReadInt("a", ref num);
            for (int i = 0; i < num; i++)
            {
                if (i < CustomAchievementsBaseForSave.Count)
                {
                    CustomAchievementsBaseForSave[i].LoadThisAchievement(reader);
                }
            }
        }
    }
}
