/*
 * Loads the world's deco elements from CSV data and answers whether a placed element should be
 * revealed or removed. LoadWorldElementsData first hands the depth sheet to DepthData, then reads
 * the deco sheet with the same reader. It finds each optional column by its header name and turns
 * every data row into one ElementDataPack, filed by job type and depth set. The reveal and removal
 * checks look an element up by job, depth set and its position in that list. WorldDepthData is a
 * separate static table of twelve depths keyed by depth set.
 */
using System;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.FileInOut;
using CampaignClicker.UIWindow.Jobs.JobData;
using CampaignClicker.UIWindow.Buildings.BuildingData;

namespace CampaignClicker.GameWindow.World.WorldData
{
    class WorldDepthData
    {
        /// <summary>
        /// Zero in every slot until SetDepth writes it; indexed by (int)DepthSet, so only values
        /// below 12 fit.
        /// </summary>
        static float[] Depths = new float[12];

        internal static float GetDepth(DepthSet depthset)
        {
            return Depths[(int)depthset];
        }

        internal static void SetDepth(DepthSet depthset, float Depth)
        {
            Depths[(int)depthset] = Depth;
        }
    }
    class WorldElementsData
    {

        /// <summary>
        /// Fourteen containers indexed by (int)JobType_Class, rebuilt on every call to
        /// LoadWorldElementsData.
        /// </summary>
        internal static ElementContainer[] elementsByEnvironment;

        //this loads into a bunch of arrays DEPTH Set that arnt to be need in full,
        //each can be updated at diffrent times when not in view and the game needs the full data, 
        //all will be fully built
        internal static void LoadWorldElementsData()
        {
            //lets load the deptha data...
            CSVFileReader data = new CSVFileReader();
            data.Read("Data/DepthData.csv");
            // Depths must be set up before the deco rows are read, since each row's ZDepth is
            // looked up from DepthData.
            DepthData.SetUpDeco(data);
            
            //Now lets load the data for the deco elements
            data.Read("Data/Deco.csv");

            elementsByEnvironment = new ElementContainer[14];
            for (int i = 0; i < elementsByEnvironment.Length; i++)
            {
                elementsByEnvironment[i] = new ElementContainer();
            }


            // Each index stays -1 when its header is absent from row 0.
            int IsMirroredCell = -1;
            int UnlockKeyCell = -1;
            int SortOrderCell = -1;
            int DepthSetCell = -1;
            int SpriteSheetCell = -1;
            int ExtraDrawOriginYCell = -1;
            int DrawOriginExtraXCell = -1;
            int EntryCell = -1;
            int IsTiledCell = -1;
            int EntryValueCell = -1;
            int ExitCell = -1;
            int ExitValueCell = -1;
            int EntryDelayCell = -1;
            int ExitDelayCell = -1;
            int FrameRate_DivideByOneHundredCell = -1;
            int FrameRateMaxCell = -1;
            int IdleFrameCountCell = -1;
            int MinTenthsOfASaceBetweenIdlesCell = -1;
            int MaxTenthsOfASaceBetweenIdlesCell = -1;
            int AlphaPulse_MinMaxTimeCell =-1;
            int OscillatorCell = -1;
            int HorizontalScrollCell = -1;
            int RemoveKeyCell = -1;
            int PairKeyCell = -1;
            // The "Position" and "DepthZeroTo100" headers are matched but not recorded; job type,
            // base rectangle and location are read from fixed columns 1, 2 and 3 instead.
            for (int i = 0; i < data.GetColumnCount(); i++)
            {
                if (data.GetCell(0, i) == "Position")
                {
                }
                else if (data.GetCell(0, i) == "UnlockKey")
                {
                    UnlockKeyCell = i;
                }
                else if (data.GetCell(0, i) == "RemoveKey")
                {
                    RemoveKeyCell = i;
                }
                else if (data.GetCell(0, i) == "IsMirrored")
                {
                    IsMirroredCell = i;
                }
                else if (data.GetCell(0, i) == "DepthZeroTo100")
                {
                }
                else if (data.GetCell(0, i) == "DepthSet")
                {
                    DepthSetCell = i;
                }
                else if (data.GetCell(0, i) == "SortOrder")
                {
                    SortOrderCell = i;
                }
                else if (data.GetCell(0, i) == "SpriteSheet")
                {
                    SpriteSheetCell = i;
                }
                else if (data.GetCell(0, i) == "DrawOriginExtraY")
                {
                    ExtraDrawOriginYCell = i;
                }
                else if (data.GetCell(0, i) == "DrawOriginExtraX")
                {
                    DrawOriginExtraXCell = i;
                }
                else if (data.GetCell(0, i) == "Entry")
                {
                    EntryCell = i;
                }
                else if (data.GetCell(0, i) == "EntryValue")
                {
                    EntryValueCell = i;
                }
                else if (data.GetCell(0, i) == "Exit")
                {
                    ExitCell = i;
                }
                else if (data.GetCell(0, i) == "ExitValue")
                {
                    ExitValueCell = i;
                }
                else if (data.GetCell(0, i) == "IsTiled")
                {
                    IsTiledCell = i;
                }
                else if (data.GetCell(0, i) == "EntryDelay")
                {
                    EntryDelayCell = i;
                }
                else if (data.GetCell(0, i) == "ExitDelay")
                {
                    ExitDelayCell = i;
                }
                else if (data.GetCell(0, i) == "FrameRate_DivideByOneHundred")
                {
                    FrameRate_DivideByOneHundredCell = i;
                }
                else if (data.GetCell(0, i) == "FrameRateMax")
                {
                    FrameRateMaxCell = i;
                }
                else if (data.GetCell(0, i) == "IdleFrameCount")
                {
                    IdleFrameCountCell = i;
                }
                else if (data.GetCell(0, i) == "MinTenthsOfASaceBetweenIdles")
                {
                    MinTenthsOfASaceBetweenIdlesCell = i;
                }
                else if (data.GetCell(0, i) == "MaxTenthsOfASaceBetweenIdles")
                {
                    MaxTenthsOfASaceBetweenIdlesCell = i;
                }
                else if (data.GetCell(0, i) == "AlphaPulse_MinMaxTime")
                {
                    AlphaPulse_MinMaxTimeCell = i;
                }
                else if (data.GetCell(0, i) == "Oscillator")
                {
                    OscillatorCell = i;
                }
                else if (data.GetCell(0, i) == "HorizontalScroll")
                {
                    HorizontalScrollCell = i;
                }
                else if (data.GetCell(0, i) == "PairKey")
                {
                    PairKeyCell = i;
                }
            }
            // Row 0 holds the headers, so data starts at row 1, and each row becomes one pack with
            // a single placement.
            for (int i = 1; i < data.GetRowCount(); i++)
            {
                // The job's int value picks which of the fourteen containers receives this row.
                JobType_Class ThisJob = JobData.GetStringToJobType(data.GetCell(i, 1));
                ElementDataPack pack = new ElementDataPack();
                pack.BaseRactangle = StringParser.GetStringToRectangle(data.GetCell(i, 2));
                ElementLockAndDrawInfo lockdraw = new ElementLockAndDrawInfo();
                lockdraw.IsMirrorred = StringParser.GetStringToBool(data.GetCell(i, IsMirroredCell));
                lockdraw.Location = StringParser.GetStringToVector2RoundedNumbersOnly(data.GetCell(i, 3));
                // Only the exact text TRUE turns tiling on; anything else leaves the default
                // false.
                if (data.GetCell(i, IsTiledCell) == "TRUE")
                {
                    lockdraw.IsTiled = true;
                }
                // Convert.ToInt32 throws FormatException on non-numeric text and returns 0 for
                // null, so these columns need whole numbers.
                lockdraw.SortOrderInSet = Convert.ToInt32(data.GetCell(i, SortOrderCell));
                
                lockdraw.depthSet = GetStringToDepthSet(data.GetCell(i, DepthSetCell));
                   lockdraw.ZDepth = DepthData.GetDepth(lockdraw.depthSet);
                lockdraw.SpriteSheet = Convert.ToInt32(data.GetCell(i, SpriteSheetCell));
                lockdraw.ExtraDrawOriginY = Convert.ToInt32(data.GetCell(i, ExtraDrawOriginYCell));
                lockdraw.DrawOriginExtraX = Convert.ToInt32(data.GetCell(i, DrawOriginExtraXCell));
                if (ThisJob == JobType_Class.BaseCastle)
                {
                    // The piece value comes from the row's position in the whole sheet: row 1
                    // gives value 0 and row 2 value 1. Inserting or moving rows above a
                    // base-castle row changes which piece it becomes.
                    lockdraw.basecastlepiece = (WorldPieceFromBaseCastle)(i - 1);
                }
                else
                {
                    lockdraw.basecastlepiece = WorldPieceFromBaseCastle.None;
                }

                pack.AddUnlockInfoSet(lockdraw);
                // Arguments follow SetUp's order, with ExitDelay before EntryDelay.
                pack.entryexitanimation.SetUp(data.GetCell(i, EntryCell), Convert.ToInt32(data.GetCell(i, EntryValueCell)), data.GetCell(i, ExitCell),
                    Convert.ToInt32(data.GetCell(i, ExitValueCell)), data.GetCell(i, UnlockKeyCell),data.GetCell(i, RemoveKeyCell), data.GetCell(i, ExitDelayCell), data.GetCell(i, EntryDelayCell),
                    data.GetCell(i, IdleFrameCountCell), data.GetCell(i, MinTenthsOfASaceBetweenIdlesCell), data.GetCell(i, MaxTenthsOfASaceBetweenIdlesCell),
                    data.GetCell(i, FrameRate_DivideByOneHundredCell), data.GetCell(i, FrameRateMaxCell), data.GetCell(i, AlphaPulse_MinMaxTimeCell),
                    data.GetCell(i, OscillatorCell), data.GetCell(i, HorizontalScrollCell), data.GetCell(i, PairKeyCell));
                // An element's index in its depth-set list is its load order among rows with the
                // same job and depth set. That index is the ObjectIndex the checks below expect.
                elementsByEnvironment[(int)ThisJob].AddElement(pack, lockdraw.depthSet);
            }
        }

        /// <summary>
        /// Exact match only; unmatched text returns DepthSet.None.
        /// </summary>
        internal static DepthSet GetStringToDepthSet(string Text)
        {
            DepthSet result = DepthSet.None;
            if (Text == "OutsdieWorld")
            {
                result = DepthSet.OutsdieWorld;
            }
            else if (Text == "BackWall")
            {
                result = DepthSet.BackWall;
            }
            else if (Text == "PillarDepth")
            {
                result = DepthSet.PillarDepth;
            }
            else if (Text == "JustBehindThrone")
            {
                result = DepthSet.JustBehindThrone;
            }
            else if (Text == "Throne")
            {
                result = DepthSet.Throne;
            }
            else if (Text == "Podium")
            {
                result = DepthSet.Podium;
            }
            else if (Text == "Step3")
            {
                result = DepthSet.Step3;
            }
            else if (Text == "Step2")
            {
                result = DepthSet.Step2;
            }
            else if (Text == "FrontStep")
            {
                result = DepthSet.FrontStep;
            }
            else if (Text == "MainWalkingArea")
            {
                result = DepthSet.MainWalkingArea;
            }
            else if (Text == "Sky")
            {
                result = DepthSet.Sky;
            }
            else if (Text == "FrontAreaForCamerasAndStuff")
            {
                result = DepthSet.FrontAreaForCamerasAndStuff;
            }
            return result;
        }




        //is curently an unlock piece of deco
        internal static bool CheckThisPieceForReveal(JobType_Class ThisJob, DepthSet depth, int ObjectIndex, Player player)
        {
            // Asks the unlock handler with false, while the removal check asks the removal handler
            // with true.
            return elementsByEnvironment[(int)ThisJob].DepthSetCollection[(int)depth].elementobjects[ObjectIndex].entryexitanimation.UnlockHandler.CheckDecoPieceUnlocked(player, false);
        }
        internal static bool CheckThisPieceForRemove(JobType_Class ThisJob, DepthSet depth, int ObjectIndex, Player player)
        {
            return elementsByEnvironment[(int)ThisJob].DepthSetCollection[(int)depth].elementobjects[ObjectIndex].entryexitanimation.RemovalHandler.CheckDecoPieceUnlocked(player, true);
        }
    }
}
