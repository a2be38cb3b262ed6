/*
 * Keeps per-platform achievement progress and batches newly earned achievements for submission
 * through AchievementManager. AchievementProgressMade records progress and raises a pending flag
 * the first time an achievement is earned. When the flag is set, UpdateAchievements collects the
 * earned but unsubmitted entries, with their positions, and passes both lists to
 * SubmitAchievement. ResynchAllAchievements marks every earned entry unsubmitted so the next
 * update sends them again. Saving writes the count of non-null holders and then each holder;
 * loading puts each holder back in the slot of its stored type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrasaVel.User.Cheevs;

namespace BrasaVel.User
{
    public class UserAchievements
    {
        /// <summary>
        /// Slot index is (int)SocialType, so the 11 slots hold enum values 0 to 10. A slot stays
        /// null until set up or loaded, and the methods below, apart from SetUpAchievements, index
        /// into it without a null check.
        /// </summary>
        AchievementHolder[] achievementsbyplatform = null;

        /// <summary>
        /// Raised when an achievement is newly earned or a resync is requested; UpdateAchievements
        /// clears it.
        /// </summary>
        bool HasAchievementProgressToSubmit = false;

        public UserAchievements()
        {
            HasAchievementProgressToSubmit = false;
            achievementsbyplatform = new AchievementHolder[11];
        }

        /// <summary>
        /// Creates the holder if it is missing, then pads it with fresh statuses up to
        /// AchievementID.Count but never shrinks it; e.g. 3 loaded statuses and 5 IDs gives 2 new
        /// entries.
        /// </summary>
        public void SetUpAchievements(List<string> AchievementID, SocialType socialtype)
        {
            if (achievementsbyplatform[(int)socialtype] == null)
            {
                achievementsbyplatform[(int)socialtype] = new AchievementHolder(socialtype);
            }

            if (achievementsbyplatform[(int)socialtype].achievements.Count < AchievementID.Count)
            {	//when you add an achievement, I fix this up on startup
                for (int i = achievementsbyplatform[(int)socialtype].achievements.Count; i < AchievementID.Count; i++)
                {
                    achievementsbyplatform[(int)socialtype].achievements.Add(new AchievementStatus());
                }
            }
        }


        public void UpdateAchievements(SocialType socialtype, BrasaVel.Achievements.AchievementManager achievementmanager)
        {
            if (HasAchievementProgressToSubmit)
            {
                // The flag is cleared before collecting, so each raised flag leads to at most one
                // submission batch.
                HasAchievementProgressToSubmit = false;
                List<AchievementStatus> achievements = new List<AchievementStatus>();
                List<int> Indexes = new List<int>();
                for (int i = 0; i < achievementsbyplatform[(int)socialtype].achievements.Count; i++)
                {
                    if (achievementsbyplatform[(int)socialtype].achievements[i].Earned && !achievementsbyplatform[(int)socialtype].achievements[i].Submitted)
                    {
                        achievements.Add(achievementsbyplatform[(int)socialtype].achievements[i]);
                        // The slot position is kept alongside each status so the manager can map
                        // it to that platform's achievement identifier.
                        Indexes.Add(i);
                    }
                }
                if (Indexes.Count > 0)
                {
                    achievementmanager.SubmitAchievement(achievements, Indexes, socialtype);
                }
            }
        }

        public void ResynchAllAchievements(SocialType socialtype, BrasaVel.Achievements.AchievementManager achievementmanager)
        {
            // The flag is raised only if at least one achievement is earned.
            for (int i = 0; i < achievementsbyplatform[(int)socialtype].achievements.Count; i++)
            {
                if (achievementsbyplatform[(int)socialtype].achievements[i].Earned)
                {
                    achievementsbyplatform[(int)socialtype].achievements[i].Submitted = false;
                    HasAchievementProgressToSubmit = true;
                }
            }
        }

        /// <summary>
        /// This function returns true if it is the first time that game has unlocked this achievement, otherwise returns false
        /// </summary>
        /// <param name="Index"></param>
        /// <param name="Progress"></param>
        /// <returns></returns>
        public bool AchievementProgressMade(int Index, float Progress, SocialType socialtype, BrasaVel.Achievements.AchievementManager achievementmanager)
        {
            // SocialType.None is rejected first; any other type needs a non-null holder in its
            // slot.
            if (socialtype != SocialType.None && achievementsbyplatform[(int)socialtype].achievements != null)
            {
                //the achievement manager might have more achievments than we actually have
                if (Index >= achievementsbyplatform[(int)socialtype].achievements.Count)
                {
                    // Pads the list with fresh statuses up to the bound taken from
                    // achievementmanager. If Index is still past the end afterwards, the check
                    // below skips it and the method returns false.
                    for (int achievementSize = achievementmanager.GetNumberForThisPlatform(socialtype),
										i = achievementsbyplatform [(int)socialtype].achievements.Count;
						i < achievementSize;
						i++)
                    {
                        achievementsbyplatform[(int)socialtype].achievements.Add(new AchievementStatus());
                    }
                }
                if (Index < achievementsbyplatform[(int)socialtype].achievements.Count)
                {
                    // True only when this call is the first to mark the achievement earned; that
                    // alone raises the pending flag.
                    bool UpdateNeedsSynch = achievementsbyplatform[(int)socialtype].achievements[Index].SetProgress(Progress);
                    if (UpdateNeedsSynch)
                    {
                        HasAchievementProgressToSubmit = true;
                    }
                    return UpdateNeedsSynch;
                }
            }
            return false;
        }

        public void SaveUserAchievements(GalvoVio.Writer writer)
        {
            int length = 0;
            for (int i = 0; i < achievementsbyplatform.Length; i++)
            {
                if (achievementsbyplatform[i] != null)
                {
                    length++;
                }
            }
            // The holder count comes first so LoadUserAchievements knows how many holders to read.
            // Holders follow in ascending slot order.
            writer.WriteInt("a", length);
            for (int i = 0; i < achievementsbyplatform.Length; i++)
            {
                if (achievementsbyplatform[i] != null)
                {
                    achievementsbyplatform[i].SaveAchievementHolder(writer);
                }
            }
        }

        public void LoadUserAchievements(GalvoVio.Reader reader)
        {
            // Starts from a fresh array, so slots absent from the saved data stay null. Each
            // holder is placed by its stored type, and a later holder of the same type overwrites
            // an earlier one.
            achievementsbyplatform = new AchievementHolder[11];

            int length = 0;
            reader.ReadInt("a", ref length);
            for (int i = 0; i < length; i++)
            {
                AchievementHolder achievementholder = new AchievementHolder(SocialType.None);
                achievementholder.LoadAchievementHolder(reader);
                achievementsbyplatform[(int)achievementholder.socialtype] = achievementholder;
            }
        }

        

    }
}
