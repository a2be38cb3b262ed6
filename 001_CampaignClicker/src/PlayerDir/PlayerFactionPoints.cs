/*
 * Keeps the player's accumulated FactionPointPack and a change flag. PlayerPurchasedBuilding
 * merges in the building's pack from BuildingData.buildingentries, scaled by count through
 * Combine, and raises a private flag. UpdatePlayerFactionPoints then publishes that flag as
 * PointsWereJustAddedOrRemoved for one update. Save and load store only the selected faction as
 * one byte, not the points.
 */
using CampaignClicker.UIWindow.Jobs.JobData;
using CampaignClicker.UIWindow.Buildings.BuildingData;
using GalvoVio;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.OpenGL;

namespace CampaignClicker.PlayerDir
{
    class PlayerFactionPoints
    {
        public FactionPointPack factionpointpack;
        public bool PointsWereJustAddedOrRemoved;
        bool PrivatePointsWerJustAdded;

        /// <summary>
        /// These totals are accumulated by AddPointsFromUpgrade but are not read anywhere in this
        /// class.
        /// </summary>
        int GoodPointsFromBuildings;
        int EvilPointsFromBuildings;

        public PlayerFactionPoints()
        {
            factionpointpack = new FactionPointPack();
        }


        public void AddPointsFromUpgrade(int GoodPoits, int EvilPoints)
        {
            GoodPointsFromBuildings += GoodPoits;
            EvilPointsFromBuildings += EvilPoints;
        }


        public void UpdatePlayerFactionPoints()
        {
            PointsWereJustAddedOrRemoved = PrivatePointsWerJustAdded;
            // Clearing right after copying keeps the public flag true for a single update per
            // purchase.
            PrivatePointsWerJustAdded = false;
        }

        public void PlayerPurchasedBuilding(BuildingType building, int NumberToBuy)
        {
            PrivatePointsWerJustAdded = true;
            factionpointpack.Combine(BuildingData.buildingentries[(int)building].factionpointpack, NumberToBuy);
        }


        /// <summary>
        /// Always returns false whatever the job.
        /// </summary>
        public bool GetProgressTowardsBJob(JobType_Class jobtypeclass)
        {
            return false;
        }

        public void LoadPlayerFactionPoints(Reader reader, ref Faction partyselected)
        {
            byte tempbyte = 0;
            reader.ReadByte("p", ref tempbyte);
            // The byte is cast straight to Faction, mirroring the byte cast in
            // SavePlayerFactionPoints.
            partyselected = (Faction)tempbyte;
        }
        public void SavePlayerFactionPoints(Writer writer, Faction partyselected)
        {
            writer.WriteByte("p", (byte)partyselected);
        }
    }
}
