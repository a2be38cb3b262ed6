/*
 * Three king positions; an unset field defaults to OffScreen, the zero value.
 */
namespace CampaignClicker.GameWindow.Characters.King
{
    enum KingPositionStatus
    {
        OffScreen,
        RunningToPodium,
        AtPodium
    }
}
