/*
 * Five pile sizes, valued 0 to 4 from small to enormous.
 */
namespace CampaignClicker.GameWindow.GoldRenderer.GoldPile
{
    enum PileType
    {
        small,
        medium,
        large,
        extralarge,
        enormous
    }
}
