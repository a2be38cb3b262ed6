/*
 * Three reveal stages; an unset field defaults to WaitingForReveal.
 */
namespace CampaignClicker.GameWindow.World.WorldRenderer
{
    enum ObjectStats
    {
        WaitingForReveal,
        Revealed_WaitingToBeHidden,
        HiddenForEverMore
    }
}
