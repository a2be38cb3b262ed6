/*
 * Groups one platform's achievement statuses. It saves and loads them as social type, count, then
 * each status in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BrasaVel.User.Cheevs
{
    class AchievementHolder
    {
        public SocialType socialtype;
        public List<AchievementStatus> achievements;
        public AchievementHolder(SocialType _socialtype)
        {
            achievements = new List<AchievementStatus>();
            socialtype = _socialtype;
        }

        public void SaveAchievementHolder(GalvoVio.Writer writer)
        {
            writer.WriteInt("a", (int)socialtype);
            writer.WriteInt("a", achievements.Count);
            for (int i = 0; i < achievements.Count; i++)
            {
                achievements[i].SaveAchievementStatus(writer);
            }
        }
        public void LoadAchievementHolder(GalvoVio.Reader reader)
        {
            // readValue first holds the social type and is then reused for the count. The list is
            // replaced, so loading discards any statuses held before.
            int readValue = 0;
            reader.ReadInt("a", ref readValue);
            socialtype = (SocialType)readValue;
            reader.ReadInt("a", ref readValue);
            achievements = new List<AchievementStatus>();
            for(int i = 0; i < readValue; i++ )
            {
                AchievementStatus achievement = new AchievementStatus();
                achievement.LoadAchievementStatus(reader);
                achievements.Add(achievement);
            }
        }
    }
}
