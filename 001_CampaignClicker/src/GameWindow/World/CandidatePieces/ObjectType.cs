/*
 * Five object kinds, with FlyingLeftToRight as the zero default.
 */
namespace CampaignClicker.GameWindow.World.CandidatePieces
{
    enum ObjectType
    {
        FlyingLeftToRight,
        AnimatingInPlace,
        Sky,
        WalkingLeftToRight,
        Flying_SlowerAndOsciallate

    }
}
