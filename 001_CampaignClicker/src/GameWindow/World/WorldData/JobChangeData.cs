/*
 * Loads per-job deco overrides from a CSV and maps base-castle piece names to enum values.
 * LoadvJobChangeData fills fourteen JobSwitchPack objects indexed by job type. Each holds a hide
 * key and tint string for 31 piece slots, chosen by column pair and row. GetTint parses a slot's
 * tint on first request and caches it.
 */
using CampaignClicker.UIWindow.Jobs.JobData;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.FileInOut;

namespace CampaignClicker.GameWindow.World.WorldData
{
    class JobChangeData
    {
        /// <summary>
        /// Indexed by (int)JobType_Class; null until LoadvJobChangeData runs.
        /// </summary>
        internal static JobSwitchPack[] jobswitchpack;
        internal static void LoadvJobChangeData()
        {
            //We have these as a CSV, as it is way easyer to build tables of data in CSVs (in excel)
            CSVFileReader data = new CSVFileReader();
            data.Read("Data/DecoJobSwitchData.csv");
            // Every pack is created even if the sheet has no columns for its job, leaving those
            // slots with null keys.
            jobswitchpack = new JobSwitchPack[14];
            for (int i = 0; i < jobswitchpack.Length; i++)
            {
                jobswitchpack[i] = new JobSwitchPack();
            }

            // Columns come in pairs starting at 1: an odd column's header names the job and holds
            // hide keys, and the next column holds tints. Columns 1 and 2 fill the first job, 3
            // and 4 the second, and the even columns are skipped as starting points.
            for (int i = 1; i < data.GetColumnCount(); i++)
            {
                if(i % 2 == 1){
                JobType_Class _jobType = JobData.GetStringToJobType(data.GetCell(0, i));
                for (int j = 1; j < data.GetRowCount(); j++)
                {
                    // Data row j fills piece slot j - 1, so row 1 is slot 0; a job named in two
                    // pairs has its slots overwritten by the later pair.
                    jobswitchpack[(int)_jobType].SetUp(data.GetCell(j, i), data.GetCell(j, i + 1), j -1);
                    
                }
                }
            }
        }

        /// <summary>
        /// Independent ifs rather than else-if; the names are distinct, so at most one matches, and
        /// unmatched text returns Count.
        /// </summary>
        internal static WorldPieceFromBaseCastle GetStringToWorldPieceFromBaseCastle(string Text)
        {
            WorldPieceFromBaseCastle piece = WorldPieceFromBaseCastle.Count;
            if (Text == "BackBrickWall")
            {
                piece = WorldPieceFromBaseCastle.BackBrickWall;
            }
            if (Text == "FrontGroundTile")
            {
                piece = WorldPieceFromBaseCastle.FrontGroundTile;
            }
            if (Text == "FrontGround")
            {
                piece = WorldPieceFromBaseCastle.FrontGround;
            }
            if (Text == "Staircase1WithLedge")
            {
                piece = WorldPieceFromBaseCastle.Staircase1WithLedge;
            }
            if (Text == "Staircase2")
            {
                piece = WorldPieceFromBaseCastle.Staircase2;
            }
            if (Text == "Staircase3")
            {
                piece = WorldPieceFromBaseCastle.Staircase3;
            }
            if (Text == "Staircase4")
            {
                piece = WorldPieceFromBaseCastle.Staircase4;
            }
            if (Text == "BasicGreyPillar")
            {
                piece = WorldPieceFromBaseCastle.BasicGreyPillar;
            }
            if (Text == "Throne")
            {
                piece = WorldPieceFromBaseCastle.Throne;
            }
            if (Text == "Window")
            {
                piece = WorldPieceFromBaseCastle.Window;
            }
            if (Text == "LightenPillar")
            {
                piece = WorldPieceFromBaseCastle.LightenPillar;
            }
            if (Text == "BackWoodenWall")
            {
                piece = WorldPieceFromBaseCastle.BackWoodenWall;
            }
            if (Text == "LegionFlag")
            {
                piece = WorldPieceFromBaseCastle.LegionFlag;
            }
            if (Text == "SmallWindow")
            {
                piece = WorldPieceFromBaseCastle.SmallWindow;
            }
            if (Text == "TriclopsStatue")
            {
                piece = WorldPieceFromBaseCastle.TriclopsStatue;
            }
            if (Text == "HorrorBeastStatue")
            {
                piece = WorldPieceFromBaseCastle.HorrorBeastStatue;
            }
            if (Text == "KnightArmor")
            {
                piece = WorldPieceFromBaseCastle.KnightArmor;
            }
            if (Text == "SwordEmblem")
            {
                piece = WorldPieceFromBaseCastle.SwordEmblem;
            }
            if (Text == "Torch")
            {
                piece = WorldPieceFromBaseCastle.Torch;
            }
            if (Text == "WoodenColumn")
            {
                piece = WorldPieceFromBaseCastle.WoodenColumn;
            }
            if (Text == "WoodenColumnUpgrade")
            {
                piece = WorldPieceFromBaseCastle.WoodenColumnUpgrade;
            }
            if (Text == "LightenPillarUpgrade")
            {
                piece = WorldPieceFromBaseCastle.LightenPillarUpgrade;
            }
            if (Text == "LegionFlagUpgrade")
            {
                piece = WorldPieceFromBaseCastle.LegionFlagUpgrade;
            }
            if (Text == "SwordEmblemUpgrade")
            {
                piece = WorldPieceFromBaseCastle.SwordEmblemUpgrade;
            }
            if (Text == "KnightArmorUpgrade")
            {
                piece = WorldPieceFromBaseCastle.KnightArmorUpgrade;
            }
            if (Text == "TDDStatueUpgrade")
            {
                piece = WorldPieceFromBaseCastle.TDDStatueUpgrade;
            }
            if (Text == "BackWoodenWallUpgrade")
            {
                piece = WorldPieceFromBaseCastle.BackWoodenWallUpgrade;
            }
            if (Text == "UpgradeWindow")
            {
                piece = WorldPieceFromBaseCastle.UpgradeWindow;
            }
            if (Text == "CastleTop")
            {
                piece = WorldPieceFromBaseCastle.CastleTop;
            }
            if (Text == "CastleSky")
            {
                piece = WorldPieceFromBaseCastle.CastleSky;
            }
            if (Text == "Staircase1WithLedgeTile")
            {
                piece = WorldPieceFromBaseCastle.Staircase1WithLedgeTile;
            }
            return piece;
        }
    }
    class JobSwitchPack
    {
        /// <summary>
        /// Indexed by piece number; all 31 slots get an empty entry so SetUp can fill any of them.
        /// </summary>
        public JobSwitchEntryForPiece[] jobswitchdataByPiece;
        public JobSwitchPack()
        {
            jobswitchdataByPiece = new JobSwitchEntryForPiece[31];
            for (int i = 0; i < jobswitchdataByPiece.Length; i++)
            {
                jobswitchdataByPiece[i] = new JobSwitchEntryForPiece();
            }
        }

        /// <summary>
        /// The loader passes the data row number minus one as the slot index.
        /// </summary>
        public void SetUp(string HideKey, string Tint, int WorldPieceFromBaseCastleIndex)
        {
            jobswitchdataByPiece[WorldPieceFromBaseCastleIndex].SetUp(HideKey, Tint);
        }
    }

    class JobSwitchEntryForPiece
    {
        public string HideKey;
        private string TintString;
        private Vector3 Tint;
        private bool HasBeenGot = false;
        /// <summary>
        /// Clears HasBeenGot so the next GetTint parses this new string instead of returning the
        /// cached tint.
        /// </summary>
        public void SetUp(string _HideKey, string _Tint)
        {
            HideKey = _HideKey;
            TintString = _Tint;
            HasBeenGot = false;
        }

        /// <summary>
        /// Parses on the first call and returns the cached value afterwards.
        /// </summary>
        public Vector3 GetTint()
        {
            if (HasBeenGot == false)
            {
                Set();
            }
            return Tint;
        }

        private void Set()
        {
            HasBeenGot = true;
            // A leading '#' gives white (1,1,1); otherwise the three parsed integers are scaled to
            // 0..1, so 255, 128 and 0 give (1, about 0.502, 0).
            if (TintString[0] == '#')
            {
                Tint = Vector3.One;
            }
            else
            {
                var tempint = StringParser.GetStringToVector3Int(TintString);
                Tint = new Vector3((float)tempint.X / 255, (float)tempint.Y / 255, (float)tempint.Z / 255);
            }

        }
    }
}
