/*
 * Five Enter_ kinds (0 to 4) and two Exit_ kinds (5 and 6) come before None, which is 7.
 */
namespace CampaignClicker.GameWindow.World.WorldRenderer.AnimationHandle
{
    enum CropEntryType
    {
        Enter_verticalGrowBottomUp,
        Enter_verticalGrowTopDown,
        Enter_Curtains,
        Enter_FromLeftToRight,
        Enter_FromRightToLeft,
        Exit_Sink,
        Exit_Retract,
        None

    }
}
