/*
 * Three slots of a triangular stack, with None as 3.
 */
namespace CampaignClicker.GameWindow.GoldRenderer.GoldPile.isolatedGoldStack
{
    enum TraingleStackPosition
    {
        BottomLeft,
        BottomRight,
        TopMiddle,
        None
    }
}
