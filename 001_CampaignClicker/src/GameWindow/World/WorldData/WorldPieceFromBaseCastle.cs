/*
 * Names the world pieces, valued 0 to 30 in declaration order; Count is 31 and None is 32.
 */
namespace CampaignClicker.GameWindow.World.WorldData
{
    enum WorldPieceFromBaseCastle
    {
        BackBrickWall,
        FrontGroundTile,
        FrontGround,

        Staircase1WithLedge,
        Staircase2,
        Staircase3,
        Staircase4,
        BasicGreyPillar,
        Throne,
        Window,



        LightenPillar,
        BackWoodenWall,
        LegionFlag,
        SmallWindow,
        TriclopsStatue,
        HorrorBeastStatue,
        KnightArmor,
        SwordEmblem,
        Torch,
        WoodenColumn,
        /// <summary>
        /// The seven Upgrade members starting here run from 20 to 26, and UpgradeWindow follows at
        /// 27; the blank lines add no gaps.
        /// </summary>
        WoodenColumnUpgrade,
        LightenPillarUpgrade,
        LegionFlagUpgrade,
        SwordEmblemUpgrade,
        KnightArmorUpgrade,
        TDDStatueUpgrade,
        BackWoodenWallUpgrade,



        UpgradeWindow,
        CastleTop,
        CastleSky,
        Staircase1WithLedgeTile,

        Count,
        None
    }
}
