/*
 * Records one owned upgrade as a building type plus a UID and an index into the static upgrade
 * data; Cursor upgrades use their own list, and every other building uses
 * upgrades_arrayByBuilding. Saving keeps only the building, UID and index, so VallidateArrayID
 * re-finds the index by UID when the static lists have moved, and for non-cursor buildings
 * refreshes the points and PairID from the matched set.
 */
using System.Linq;

using CampaignClicker.UIWindow.Buildings;
using CampaignClicker.UIWindow.UpgradesTab;
using CampaignClicker.Managers;
using Microsoft.Xna.Framework;

using CampaignClicker.Menu;
using BuildingData = CampaignClicker.UIWindow.Buildings.BuildingData;
using Upgrade_Data = CampaignClicker.UIWindow.UpgradesTab.Upgrade_Data;

namespace CampaignClicker.PlayerDir
{
    class UpgradeEntry //what upgrades you have in the game.
    {
        public BuildingData.BuildingType building;
        public int UID;
        /// <summary>
        /// Indexes CursorUpgrades.upgrades when building is Cursor, otherwise
        /// upgrades_arrayByBuilding[(int)building].upgrades; the UID is the stable key, the index
        /// only a cached position.
        /// </summary>
        public int UpgradeIndexFromStaticArray; //to pull from the upgradedata.
        public int LevelPurchased;

        public int PairID;
        public int GoodPoints;
        public int EvilPoints;
        Vector3 IconColour;

        public bool WasJustPurchased_IsNew;

        public bool WasJustUnlocked_IsNew;

        /// <summary>
        /// Copies the points and PairID from the set at creation; LevelPurchased and
        /// WasJustUnlocked_IsNew keep their default values.
        /// </summary>
        public UpgradeEntry(Upgrade_Data.UpgradeSet upgradeset, int _UpgradeIndexFromStaticArray, BuildingData.BuildingType _building)
        {
            WasJustPurchased_IsNew = false;
            UpgradeIndexFromStaticArray = _UpgradeIndexFromStaticArray;
            UID = upgradeset.UID;
            building = _building;

            GoodPoints = upgradeset.GoodPoints;
            EvilPoints = upgradeset.EvilPoints;
            PairID = upgradeset.PairID;
        }

        /// <summary>
        /// Used before LoadUpgrade, which fills building, UID and the index.
        /// </summary>
        public UpgradeEntry()
        { }

        public Upgrade_Data.UpgradeSet GetUpgradeSet()
        {
            // Cursor upgrades are not stored in the per-building array, so they need a separate
            // lookup.
            if (building == BuildingData.BuildingType.Cursor)
            {
                return Upgrade_Data.UpgradeData.CursorUpgrades.upgrades[UpgradeIndexFromStaticArray];
            }
            return Upgrade_Data.UpgradeData.upgrades_arrayByBuilding[(int)building].upgrades[UpgradeIndexFromStaticArray];
        }

        /// <summary>
        /// The write order must match LoadUpgrade exactly, because the reader pulls values in
        /// sequence.
        /// </summary>
        public void SaveUpgrade(GalvoVio.Writer writer)
        {
            writer.WriteInt("u", (int)building);
            writer.WriteInt("u", UID);
            writer.WriteInt("u", UpgradeIndexFromStaticArray);
        }
        public void LoadUpgrade(GalvoVio.Reader reader)
        {
            int temp = 0;

            reader.ReadInt("u", ref  temp);
            // The int is read into a temp first because the enum field can't be passed by ref as
            // an int.
            building = (BuildingData.BuildingType)temp; ;
            reader.ReadInt("u", ref  UID);
            reader.ReadInt("u", ref  UpgradeIndexFromStaticArray);
        }

        /// <summary>
        /// Resolves issues with the static data reference by matching the UID of this instance against the static upgrade data,
        /// correcting the stored index if it points to a different upgrade. This is n^2 but will probably only happen once per load.
        /// </summary>
        public void VallidateArrayID()
        {
            if (building == BuildingData.BuildingType.Cursor)
            {
                // The count check comes first so the short-circuit stops an out-of-range index
                // from being read after the list shrinks.
                if (UpgradeIndexFromStaticArray >= Upgrade_Data.UpgradeData.CursorUpgrades.upgrades.Count || Upgrade_Data.UpgradeData.CursorUpgrades.upgrades[UpgradeIndexFromStaticArray].UID != UID)
                {
                    // The loop has no break, so if UIDs repeat the last match wins; if none
                    // matches, the old index stays.
                    for (int i = 0; i < Upgrade_Data.UpgradeData.CursorUpgrades.upgrades.Count; i++)
                    {
                        if (Upgrade_Data.UpgradeData.CursorUpgrades.upgrades[i].UID == UID)
                        {
                            UpgradeIndexFromStaticArray = i;
                        }

                    }
                }
            }
            else
            {
                if (UpgradeIndexFromStaticArray >= Upgrade_Data.UpgradeData.upgrades_arrayByBuilding[(int)building].upgrades.Count || Upgrade_Data.UpgradeData.upgrades_arrayByBuilding[(int)building].upgrades[UpgradeIndexFromStaticArray].UID != UID)
                {
                    for (int i = 0; i < Upgrade_Data.UpgradeData.upgrades_arrayByBuilding[(int)building].upgrades.Count; i++)
                    {
                        if (Upgrade_Data.UpgradeData.upgrades_arrayByBuilding[(int)building].upgrades[i].UID == UID)
                        {
                            UpgradeIndexFromStaticArray = i;
                        }
                    }
                }

                // Only non-cursor entries are refreshed here; Cursor entries keep whatever points
                // and PairID they already held.
                GoodPoints = Upgrade_Data.UpgradeData.upgrades_arrayByBuilding[(int)building].upgrades[UpgradeIndexFromStaticArray].GoodPoints;
                EvilPoints = Upgrade_Data.UpgradeData.upgrades_arrayByBuilding[(int)building].upgrades[UpgradeIndexFromStaticArray].EvilPoints;
                PairID = Upgrade_Data.UpgradeData.upgrades_arrayByBuilding[(int)building].upgrades[UpgradeIndexFromStaticArray].PairID;
            }
        }


    }
}
