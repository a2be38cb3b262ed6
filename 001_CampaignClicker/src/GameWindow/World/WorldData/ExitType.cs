/*
 * Four exit kinds valued 0 to 3, with None as 4.
 */
namespace CampaignClicker.GameWindow.World.WorldData
{
    enum ExitType
    {
        ShakeSink,
        Sink,
        RetractUpwardsVertical,
        Fade_Out,
        None
    }
}
