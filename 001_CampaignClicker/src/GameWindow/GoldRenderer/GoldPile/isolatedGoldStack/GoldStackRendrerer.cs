/*
 * Holds the three sprites of a triangular gold stack, one per TraingleStackPosition, and passes
 * update, draw and rotation calls on to all three.
 */
using Microsoft.Xna.Framework;
using GalvoVio;


namespace CampaignClicker.GameWindow.GoldRenderer.GoldPile.isolatedGoldStack
{
    class GoldStackRendrerer
    {
        PieceOfGold BottomLeftGold;
        PieceOfGold BottomRight;
        PieceOfGold BigMiddle;

        public GoldStackRendrerer()
        {
            BottomLeftGold = new PieceOfGold();
            BottomRight = new PieceOfGold();
            BigMiddle = new PieceOfGold();
        }

        /// <summary>
        /// Each position maps to its own piece, so adding the same position again re-activates that
        /// piece with the new size; None matches no branch and does nothing.
        /// </summary>
        public void AddPiece( TraingleStackPosition pieceposition, Vector2 NewPieceBottomCentre, float PieceSize)
        {
            if (pieceposition == TraingleStackPosition.BottomLeft)
            {
                BottomLeftGold.Activate(NewPieceBottomCentre, PieceSize);
                    return;
            }
            if (pieceposition == TraingleStackPosition.BottomRight)
            {
                BottomRight.Activate(NewPieceBottomCentre, PieceSize);
                return;
            }
            if (pieceposition == TraingleStackPosition.TopMiddle)
            {
                BigMiddle.Activate(NewPieceBottomCentre, PieceSize);
                     return;
            }


        }




        /// <summary>
        /// All three pieces are updated whether active or not; UpdatePieceOfGold itself checks
        /// bActive.
        /// </summary>
        public void UpdateGoldStackRendrerer(float DeltaTime)
        {
            BottomLeftGold.UpdatePieceOfGold(DeltaTime);
            BottomRight.UpdatePieceOfGold(DeltaTime);
            BigMiddle.UpdatePieceOfGold(DeltaTime);
        }

        public void DrawGoldStackRendrerer(Vector2 ScreenSpacePosition)
        {

            BottomLeftGold.DrawPieceOfGold(ScreenSpacePosition);
            BottomRight.DrawPieceOfGold(ScreenSpacePosition);
            BigMiddle.DrawPieceOfGold(ScreenSpacePosition);

        }

        /// <summary>
        /// Rotation rescales every piece, active or not, so an inactive piece already has the right
        /// scale when it is activated.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            BottomLeftGold.SetPositionsOnRotate();
            BottomRight.SetPositionsOnRotate();
            BigMiddle.SetPositionsOnRotate();
        }
    }
}
