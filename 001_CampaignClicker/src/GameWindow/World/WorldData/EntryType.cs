/*
 * Seven entry kinds valued 0 to 6, then None as 7.
 */
namespace CampaignClicker.GameWindow.World.WorldData
{
    enum EntryType
    {
        CropOpenX,
        CropOpenY_TopOrigin,
        Drop_Bounce,
        Grow,
        ShakeGrow,
        Throw,
        Fade_In,
        None
    }
}
