/*
 * Three object states valued 0 to 2, then None as 3.
 */
namespace CampaignClicker.GameWindow.World.WorldRenderer.AnimationHandle
{
    enum StateForObject
    {
        Entering,
        Idlig,
        Exiting,
        None
    }
}
