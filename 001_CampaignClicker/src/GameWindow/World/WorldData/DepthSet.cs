/*
 * Twelve named depth layers valued 0 to 11 in declaration order; Count is 12 and None is 13.
 */
namespace CampaignClicker.GameWindow.World.WorldData
{
    enum DepthSet
    {
        Sky,
        OutsdieWorld,
        BackWall,
        PillarDepth,
        JustBehindThrone,
        Throne,
        Podium,
        Step3,
        Step2,
        FrontStep,
        MainWalkingArea,
        FrontAreaForCamerasAndStuff,
        Count,
        None
    }
}
