/*
 * Loads the upgrade table from Data/Upgrades.csv into static per-building lists. LoadUpgradesData
 * finds each needed column by its header in row 0. It then sends every later row either to the
 * shared CursorUpgrades set or to the entry of upgrades_arrayByBuilding indexed by the row's
 * building type. UpgradeSetForBuilding.AddUpgrade parses one row's text cells into an UpgradeSet
 * and appends it, so upgrades keep their file order within each building. The static fields stay
 * null until LoadUpgradesData runs, and each call replaces them entirely.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.UIWindow.Buildings.BuildingData;
using GalvoVio.FileInOut;
using System.IO.IsolatedStorage;
using GalvoVio.Debugger;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using Microsoft.Xna.Framework;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData.DataType;
using GalvoVio;

namespace CampaignClicker.UIWindow.UpgradesTab.Upgrade_Data
{
    class UpgradeData
    {

        /// <summary>
        /// Indexed by the integer value of BuildingType. LoadUpgradesData fills all 125 slots with
        /// empty sets, so a building with no rows has an empty list rather than null.
        /// </summary>
        internal static UpgradeSetForBuilding[] upgrades_arrayByBuilding;

        /// <summary>
        /// Rows whose Building cell is exactly Cursor land here instead of in the array.
        /// </summary>
        internal static UpgradeSetForBuilding CursorUpgrades;


        internal static void LoadUpgradesData()
        {

            CSVFileReader Upgradesfinelocation = new CSVFileReader();
            Upgradesfinelocation.Read("Data/Upgrades.csv");


            // Column indexes start at -1 and are set from the header row. Matching is exact and
            // case-sensitive, and a duplicated header keeps the last column with that name.
            int navCol = -1;
            int order = -1;
            int heading = -1;
            int Description = -1;
            int Icon = -1;
            int BaseIcon = -1;
            int Good = -1;
            int Evil = -1;
            int PercentageBoost = -1;
            int UID = -1;
            int MaxSubLevelsColumn = -1;

            int CLRColumn = -1;


            for (int listCol = 0; listCol < Upgradesfinelocation.GetColumnCount(); listCol++)
            {
                if (Upgradesfinelocation.GetCell(0, listCol) == "Building")
                {
                    navCol = listCol;
                }
                else if (Upgradesfinelocation.GetCell(0, listCol) == "Order")
                {
                    order = listCol;
                }
                else if (Upgradesfinelocation.GetCell(0, listCol) == "Heading")
                {
                    heading = listCol;
                }
                else if (Upgradesfinelocation.GetCell(0, listCol) == "Description")
                {
                    Description = listCol;
                }
                else if (Upgradesfinelocation.GetCell(0, listCol) == "BaseIcon")
                {
                    BaseIcon = listCol;
                }
                else if (Upgradesfinelocation.GetCell(0, listCol) == "Icon")
                {
                    Icon = listCol;
                }
                else if (Upgradesfinelocation.GetCell(0, listCol) == "Good")
                {
                    Good = listCol;
                }
                else if (Upgradesfinelocation.GetCell(0, listCol) == "Evil")
                {
                    Evil = listCol;
                }
                else if (Upgradesfinelocation.GetCell(0, listCol) == "PercentageBoost")
                {
                    PercentageBoost = listCol;
                }
                else if (Upgradesfinelocation.GetCell(0, listCol) == "UID")
                {
                    UID = listCol;
                }
                else if (Upgradesfinelocation.GetCell(0, listCol) == "MaxSubLevels")
                {
                    MaxSubLevelsColumn = listCol;
                }
                else if (Upgradesfinelocation.GetCell(0, listCol) == "CLR")
                {
                    CLRColumn = listCol;
                }
                
            }


            // Each load creates a fresh array, discarding upgrades from any earlier load.
            upgrades_arrayByBuilding = new UpgradeSetForBuilding[125];
            for (int i = 0; i < upgrades_arrayByBuilding.Length; i++)
            {
                upgrades_arrayByBuilding[i] = new UpgradeSetForBuilding();
            }


            CursorUpgrades = new UpgradeSetForBuilding();

            //this should be an operation that loads a data file to init all the data required
            for (int row = 1; row < Upgradesfinelocation.GetRowCount(); row++)
            {
                // Row 0 is the header, so data rows start at 1. Cursor rows get a curve value of
                // 110 and building rows 113. Both pass the Icon cell twice, for the icon argument
                // and for _Icon.
                if (Upgradesfinelocation.GetCell(row, navCol) == "Cursor")
                {
                    CursorUpgrades.AddUpgrade(Upgradesfinelocation.GetCell(row, order),
                        Upgradesfinelocation.GetCell(row, heading),
                        Upgradesfinelocation.GetCell(row, Description),
                        Upgradesfinelocation.GetCell(row, BaseIcon),
                        Upgradesfinelocation.GetCell(row, Icon),
                        Upgradesfinelocation.GetCell(row, Good),
                        Upgradesfinelocation.GetCell(row, Evil),
                        110,
                         Upgradesfinelocation.GetCell(row, PercentageBoost),
                        Upgradesfinelocation.GetCell(row, UID),
                        Upgradesfinelocation.GetCell(row, MaxSubLevelsColumn),
                        Upgradesfinelocation.GetCell(row, Icon),
                        Upgradesfinelocation.GetCell(row, CLRColumn));


                    


                    
                }
                else
                {
                    // The building name is converted to a BuildingType and used as the array
                    // index; a value outside 0 to 124 throws IndexOutOfRangeException.
                    int BuildingID = (int)BuildingData.GetStringToType(Upgradesfinelocation.GetCell(row, navCol));


                    upgrades_arrayByBuilding[BuildingID].AddUpgrade(
                          Upgradesfinelocation.GetCell(row, order),
                        Upgradesfinelocation.GetCell(row, heading),
                        Upgradesfinelocation.GetCell(row, Description),
                        Upgradesfinelocation.GetCell(row, BaseIcon),
                        Upgradesfinelocation.GetCell(row, Icon),
                        Upgradesfinelocation.GetCell(row, Good),
                        Upgradesfinelocation.GetCell(row, Evil),
                        113,
                         Upgradesfinelocation.GetCell(row, PercentageBoost),
                       
                          Upgradesfinelocation.GetCell(row, UID),
                        Upgradesfinelocation.GetCell(row, MaxSubLevelsColumn),
                        Upgradesfinelocation.GetCell(row, Icon),
                        Upgradesfinelocation.GetCell(row, CLRColumn));


                    

                }


            }


            


           
        }



    }

    /// <summary>
    /// One parsed CSV row; AddUpgrade fills every field.
    /// </summary>
    class UpgradeSet
    {



        //whole bunch of values - one set is created per upgrade
        public string Heading;
        public string Description;
        /// <summary>
        /// CurveValue and Curve always receive the same number from AddUpgrade.
        /// </summary>
        public int CurveValue;

        public float PercentageBoost;

        public int GoodPoints;
        public int EvilPoints;

        public int Curve;
        public int UID;
        public int MaxSubLevels;
        /// <summary>
        /// Holds the parsed Order cell.
        /// </summary>
        public int PairID;

        public string Icon;

        public string CLR_ForBaseIcon;
        
    }

    class UpgradeSetForBuilding
    {

        /// <summary>
        /// Upgrades for one building, in file order.
        /// </summary>
        public List<UpgradeSet> upgrades;


        /// <summary>
        /// Neither the constructor nor AddUpgrade sets this, so a new set starts with 0.
        /// </summary>
        public ulong BaseCostForUpgradeInThisBuilding;

        public UpgradeSetForBuilding()
        {

           upgrades = new List<UpgradeSet>();
        }

        public void AddUpgrade(string Order, string Heading, string Description, string BaseIcon, string Icon, string GoodPoints, string BadPoints,
            int CurveValue, string PercentBoost, string _UID, string _MaxSubLevels,string _Icon, string _CLR)
        {
            UpgradeSet upgradeset = new UpgradeSet();
            upgradeset.Heading = Heading;
            // Convert.ToInt32 throws FormatException for empty or non-numeric text, so the
            // MaxSubLevels, Order, PercentageBoost and UID cells must hold integers.
            upgradeset.MaxSubLevels = Convert.ToInt32(_MaxSubLevels);
            upgradeset.Description = Description;
            upgradeset.PairID = Convert.ToInt32(Order);

            upgradeset.CurveValue = CurveValue;

            // The stored boost is one tenth of the cell's integer: a cell of 25 gives 2.5f.
            upgradeset.PercentageBoost = 0.1f * Convert.ToInt32( PercentBoost);
            // Good and Evil cells may be empty; the length check then leaves the points at 0
            // instead of calling Convert.
            if (GoodPoints.Length > 0)
            {
                upgradeset.GoodPoints = Convert.ToInt32(GoodPoints);
            }
            if (BadPoints.Length > 0)
            {
                upgradeset.EvilPoints = Convert.ToInt32(BadPoints);
            }
            upgradeset.Curve = CurveValue;

            upgradeset.UID = Convert.ToInt32(_UID);

            // Icon comes from _Icon, and CLR_ForBaseIcon keeps the CLR cell text as read.
            upgradeset.Icon = _Icon;
            upgradeset.CLR_ForBaseIcon = _CLR;
            upgrades.Add(upgradeset);
        }
    }
}
