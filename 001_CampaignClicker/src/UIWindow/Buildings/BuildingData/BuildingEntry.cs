/*
 * Holds the static data behind buildings and the rules that decide when a building's buy button is
 * revealed and unlocked. BuildingEntryUnockHandler passes its text unlock key to
 * BuildingStringDeserializer, which turns it into a list of BuildingUnlockPack conditions, and
 * CheckBuyButtonStatus tests those conditions against the player's building counts. DepthData
 * loads per-set draw depths from a CSV table and must be set up before GetDepth is called.
 * PointPack maps faction point types to localized labels, and the remaining classes are plain
 * holders filled by their callers.
 */
using System;
using System.Collections.Generic;
using CampaignClicker.UIWindow.Buildings.BuildingButtons;
using Microsoft.Xna.Framework;
using GalvoVio.FileInOut;
using CampaignClicker.UIWindow.Jobs.JobData;
using CampaignClicker.PlayerDir;
using CampaignClicker.Localization;
using StringID = CampaignClicker.Localization.Languages.StringID;
using CampaignClicker.GameWindow.World.WorldData;

namespace CampaignClicker.UIWindow.Buildings.BuildingData
{
    /// <summary>
    /// Groups building types into one set; order follows the calls to AddBuildingTypeToThisSet, and
    /// duplicates are kept.
    /// </summary>
    class BuildingDataCollection
    {
        public List<BuildingType> BuildinttypeInThisColection;

        public BuildingDataCollection()
        {
            BuildinttypeInThisColection = new List<BuildingType>();
        }
        public void AddBuildingTypeToThisSet(BuildingType _BuildinttypeInThisColection)
        {
            BuildinttypeInThisColection.Add(_BuildinttypeInThisColection);
        }
    }


    /// <summary>
    /// Per-type static values filled by SetUpBuildingEntry; the constructor leaves every field at
    /// its default until then.
    /// </summary>
    class BuildingEntry
    {
        public Rectangle IconRact;
        public int BaseCurveValue;
        public ulong BaseCost;

        public BuildingEntryUnockHandler buildingunlockhandler;

        public float GoldPerSecondPerBuilding;
        public FactionPointPack factionpointpack;
        public BuildingEntry()
        {
        }

        public void SetUpBuildingEntry(Rectangle _IconRact, ulong _BaseCost, int _BaseCurveValue, BuildingEntryUnockHandler _buildingunlockhandler, float _GoldPerSeondPerBuilding, FactionPointPack _factionpointpack)
        {
            IconRact = _IconRact;
            BaseCurveValue = _BaseCurveValue;
            BaseCost = _BaseCost;

            buildingunlockhandler = _buildingunlockhandler;

            GoldPerSecondPerBuilding = _GoldPerSeondPerBuilding;
            factionpointpack = _factionpointpack;
        }
    }


    class BuildingEntryUnockHandler
    {
        /// <summary>
        /// Conditions parsed from the unlock key; all of them are tested by CheckBuyButtonStatus.
        /// </summary>
        public List<BuildingUnlockPack> buildigs;
        public List<JobUnlockPack> JobTypes_unlocks;

        public BuildingEntryUnockHandler(string UnlockKey)
        {
            JobTypes_unlocks = new List<JobUnlockPack>();

            // The deserializer creates buildigs, so the list exists once the constructor returns.
            BuildingStringDeserializer.DeseraializeUnlockKey(UnlockKey, this);
        }

        public bool IsUnlockedAtStartOfGame()
        {
            // A key with no conditions counts as unlocked from the start.
            if (buildigs.Count == 0) { return true; }
            return false;
        }

        public bool CheckDecoPieceUnlocked(Player player, bool IsForRLock_DecoHidingOnly = false)
        {
            bool Unlocked = false;
            bool IsrevealedButUnknown = false;

            // Flags start false, so a full check runs and only the unlocked result is returned.
            CheckBuyButtonStatus(player, ref Unlocked, ref IsrevealedButUnknown);
            return Unlocked;
        }

        /// <summary>
        /// Returns whether the button should be revealed, and writes IsUnlocked and
        /// IsrevealedButUnknown through ref. When IsUnlocked arrives true, the conditions are
        /// skipped and the method returns false with IsUnlocked left true.
        /// </summary>
        public bool CheckBuyButtonStatus(Player player, ref bool IsUnlocked, ref bool IsrevealedButUnknown)
        {
            bool Revealed = false;
            bool Never = false;

            if (IsUnlocked == false)
            {

                int MetOr = 0;
                int MetAnd = 1;
                bool AllMetAnd = true;
                bool AnOrExsists = false;
                bool AnyMet = true;
                bool HasDetectedAtLeastOneBuilding = false;

                for (int i = 0; i < buildigs.Count; i++)
                {
                    int NumberBuilt = player.buildingstatuses.GetNumberBuilt(buildigs[i].BuildingType);

                    // A listed building with at least one built reveals the button, but only while
                    // IsrevealedButUnknown came in false.
                    if (NumberBuilt>0 && IsrevealedButUnknown==false)
                    {
                        Revealed = true;
                        HasDetectedAtLeastOneBuilding = true;
                    }
                    else if (NumberBuilt==0) { AnyMet = false; }

                    if (NumberBuilt >= buildigs[i].NumberToBeBuilt)
                    {
                        if (buildigs[i].IsOr_NotAnd == true)
                        {
                            MetOr++;
                        }
                        else
                        {
                            MetAnd++;
                        }
                    }
                    else
                    {
                        // AnOrExsists is set only by an unmet OR condition, so when every OR
                        // condition is met the decision falls back to the AND test.
                        if (buildigs[i].IsOr_NotAnd == false)
                        {
                            AllMetAnd = false;
                        }
                        else
                        {
                            AnOrExsists = true;
                        }
                    }

                    if (buildigs[i].NeverReturnTrue == true)
                    {
                        Never = true;
                    }
                }

                // IsrevealedButUnknown becomes true only when every listed building has at least
                // one built, and it is never cleared here.
                if (AnyMet == false)
                {
                    HasDetectedAtLeastOneBuilding = false;
                }

                if (HasDetectedAtLeastOneBuilding==true)
                {
                    IsrevealedButUnknown = true;
                }

                // Unlocks when all AND conditions hold and no OR condition failed, or when some OR
                // condition failed but another was met; in that second case, failed AND conditions
                // do not block it. Example: A needs 5 (AND), B needs 3 (OR), C needs 2 (OR). With
                // A=0, B=1 and C=2, B fails and C is met, so the button unlocks. With no
                // conditions, the first test holds.
                if ((AllMetAnd == true && AnOrExsists == false) || (AnOrExsists == true && MetOr > 0))
                {
                    IsUnlocked = true;
                    Revealed = true;
                }
            }

            // Any Never or OnNewJob condition overrides the result, forcing IsUnlocked false and a
            // false return.
            if (Never == true)
            {
                IsUnlocked = false;
                return false;
            }
            return Revealed;
        }
    }
    

    class BuildingStringDeserializer
    {
        /// <summary>
        /// Key format: a building name ended by '#', then a count ended by '&amp;' for AND or '|'
        /// for OR, with spaces dropped anywhere. The word Never or OnNewJob in place of the count
        /// marks the condition as never met. Example: 'Name#5&amp;Other#2|' gives an AND condition
        /// of 5 and an OR condition of 2. Characters after the last '&amp;' or '|' are discarded.
        /// </summary>
        internal static void DeseraializeUnlockKey(string UnlockKey , BuildingEntryUnockHandler buildingentryunlockhandler)
        {
            buildingentryunlockhandler.buildigs = new List<BuildingUnlockPack>();

            string CurrentString = "";
            BuildingType TypeToBuild = BuildingType.Count;
            BuildingUnlockPack buildingunlockpack = new BuildingUnlockPack();
            for (int i = 0; i < UnlockKey.Length; i++)
            {
                if (UnlockKey[i] != ' ')
                {
                    ///Symbol Test

                    if (UnlockKey[i] == '#')
                    {
                        TypeToBuild = BuildingData.GetStringToType(CurrentString);
                        buildingunlockpack.BuildingType = TypeToBuild;
                        CurrentString = "";
                    }
                    else if (UnlockKey[i] == '&' || UnlockKey[i] == '|')
                    {
                        bool CheckedAgainstLogicWords = false;
                        if (CurrentString == "Never")
                        {
                            buildingunlockpack.NeverReturnTrue = true;
                            CheckedAgainstLogicWords = true;
                        }
                        if (CurrentString == "OnNewJob")
                        {
                            buildingunlockpack.NeverReturnTrue = true;
                            buildingunlockpack.ReturnTrueOnJobChange = true;
                            CheckedAgainstLogicWords = true;
                        }
                        
                        if (CheckedAgainstLogicWords == false)
                        {
                            // Convert.ToInt32 throws FormatException for any other non-numeric
                            // text, including an empty count.
                            buildingunlockpack.NumberToBeBuilt = Convert.ToInt32(CurrentString);
                            if (UnlockKey[i] == '&')
                            {
                                buildingunlockpack.IsOr_NotAnd = false;
                            }
                            else
                            {
                                buildingunlockpack.IsOr_NotAnd = true;
                            }
                        }
                        // The finished condition is added and a fresh pack started, so one key can
                        // hold any number of conditions.
                        buildingentryunlockhandler.buildigs.Add(buildingunlockpack);
                        TypeToBuild = BuildingType.Count;
                        CurrentString = "";
                        buildingunlockpack = new BuildingUnlockPack();
                    }

                    else
                    {
                        CurrentString += UnlockKey[i].ToString();
                    }
                }
            }

        }
    }

    class BuildingUnlockPack
    {
        public BuildingType BuildingType;
        public bool IsOr_NotAnd;
        public int NumberToBeBuilt;

        public bool NeverReturnTrue;
        public bool ReturnTrueOnJobChange;
    }




    class DepthData
    {
        /// <summary>
        /// Indexed by DepthSet value, with 12 slots, so every depth set named in the CSV must map
        /// below 12.
        /// </summary>
        private static float[] Depths;

        internal static void SetUpDeco(CSVFileReader CSVData)
        {
            Depths = new float[12];

            int DepthColumn = -1;
            int DepthColumn100 = -1;
            // Row 0 is the header and columns are found by name, so their order in the file does
            // not matter.
            for (int i = 0; i < CSVData.GetColumnCount(); i++)
            {
                if (CSVData.GetCell(0, i) == "DepthSet")
                {
                    DepthColumn = i;
                }
                else if (CSVData.GetCell(0, i) == "DepthZeroTo100")
                {
                    DepthColumn100 = i;
                }
            }

            for (int i = 1; i < CSVData.GetRowCount(); i++)
            {
                int TYpe = (int)WorldElementsData.GetStringToDepthSet(CSVData.GetCell(i, DepthColumn));
                // Depth is given as a whole percent in the table: 35 becomes 0.35.
                Depths[TYpe] = Convert.ToInt32(CSVData.GetCell(i, DepthColumn100));
                Depths[TYpe] *= 0.01f;
            }
        }

        internal static float GetDepth(DepthSet depthset)
        {
            // Sets not listed in the CSV return 0; SetUpDeco must have run first.
            return Depths[(int)depthset];
        }
    }

    class JobUnlockPack
    {
        public JobType_Class jobtype_ToHavebeaten;
        public AchievementsType UnlokcType;
    }


    class PointPack
    {
        /// <summary>
        /// Types without a case here return an empty string.
        /// </summary>
        internal static string GetFactionPointTypeToString(FactionPointType pointtype)
        {
            string JobTypeToString = "";

            switch (pointtype)
            {
                case FactionPointType.Good:
                    JobTypeToString = Localization.Localization.GetText("Good", StringID.GoodPoints);
                    break;
                case FactionPointType.Evil:
                    JobTypeToString = Localization.Localization.GetText("Evil", StringID.EvilPoints);
                    break;
                case FactionPointType.Science:
                    JobTypeToString = Localization.Localization.GetText("Science", StringID.SciencePoints);
                    break;
                case FactionPointType.Industry:
                    JobTypeToString = Localization.Localization.GetText("Industry", StringID.InductryPoints);
                    break;
                case FactionPointType.Environmentalism:
                    JobTypeToString = Localization.Localization.GetText("Environmatalism", StringID.EnvironmentalismPoints);
                    break;
                case FactionPointType.Magic:
                    JobTypeToString = Localization.Localization.GetText("Magic", StringID.MagicPoints);
                    break;
                case FactionPointType.Art:
                    JobTypeToString = Localization.Localization.GetText("Arts", StringID.ArtsPoints);
                    break;
                case FactionPointType.Exploration:
                    JobTypeToString = Localization.Localization.GetText("Exploration", StringID.ExplorationPoints);
                    break;
            }

            return JobTypeToString;
        }
    }
}
