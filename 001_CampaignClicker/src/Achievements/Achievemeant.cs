/*
 * Holds one saved achievement record, tied either to a job and faction or to a plain index, and
 * writes and reads it through a writer and reader in a fixed field order. The empty manager type
 * holds no state.
 */
using GalvoVio.Achievements;
using GalvoVio.Sub_Texture;
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.UIWindow.Buildings;
using GalvoVio.Rendering;
using CampaignClicker.UIWindow.Jobs;
using BuildingData = CampaignClicker.UIWindow.Buildings.BuildingData;
using JobData = CampaignClicker.UIWindow.Jobs.JobData;

namespace CampaignClicker.Achievements
{
    class AchievementEntry
    {
        public bool IsForJob;
        public JobData.JobType_Class jobForThisAchievement;

        
        public bool HasBeenStarted;
        public bool IsEarned;

        /// <summary>
        /// IsForJob is written first because the loader reads it first to decide which fields
        /// follow. HasBeenStarted and IsHidden are not written, so loading does not restore them.
        /// </summary>
        public void SaveThisAchievement(Writer writer)
        {
            writer.WriteBool("a", IsForJob);
            if (IsForJob)
            {
                writer.WriteInt("a", (int)jobForThisAchievement);
                // Faction is stored as a single byte, so its values must fit in 0 to 255.
                writer.WriteByte("a", (byte)Faction);
            }
            else
            {
                writer.Write("a", NonJobAchievementIndex);
            }
            writer.WriteBool("a", IsEarned);
        }
        public void LoadThisAchievement(Reader reader)
        {
            reader.ReadBool("a", ref IsForJob);
            if (IsForJob)
            {
                int l = 0;
                reader.ReadInt("a", ref l);
                jobForThisAchievement = (JobData.JobType_Class)l;
                byte b = 0;
                reader.ReadByte("a", ref b);
                Faction = (CampaignClicker.UIWindow.Buildings.BuildingData.FactionPointType)b;
            }
            else
            {
                // Must stay in step with the write in SaveThisAchievement, since this field is
                // read back as an int.
                reader.ReadInt("a", ref NonJobAchievementIndex);
            }
            reader.ReadBool("a", ref IsEarned);
        }

        public BuildingData.FactionPointType Faction;

        int NonJobAchievementIndex;
        public bool IsHidden;
    }
    class Achievement_Manager
    {
        
    }
}
