/*
 * Tracks which of a stack's three triangle slots are filled and hands out the next one.
 * AddGoldToStack fills one bottom corner at random, then the other, then the top; the fourth and
 * later calls return None and set IsComplete. StartPile clears the slots and sets the piece size
 * for a tier.
 */
namespace CampaignClicker.GameWindow.GoldRenderer.GoldPile.isolatedGoldStack
{
    class IsolatedStackManager
    {
        public int CurrentFinancialScale;
        
        bool LowerLeft;
        bool LowerRight;
        bool Top;
        public bool IsComplete;

        public float SizeOfThisPiece;


        public IsolatedStackManager()
        {
            SizeOfThisPiece = 1;
            CurrentFinancialScale = 1;
            LowerLeft = false;
            LowerRight = false;

            Top = false;

        }

        public void StartPile(int Teir_StartsAtZero)
        {
            LowerLeft = false;
            LowerRight = false;
            Top =false;

            IsComplete = false;

            SizeOfThisPiece = 1;
            // Piece size is 2 to the power of the tier: tier 0 gives 1 and tier 3 gives 8; a
            // negative tier leaves it at 1.
            for (int i = 1; i < Teir_StartsAtZero + 1; i++)
            {
                SizeOfThisPiece *= 2;
            }
            

        }
        public TraingleStackPosition AddGoldToStack( ref Microsoft.Xna.Framework.Vector2 PositionOfPile)
        {
            
            TraingleStackPosition Pos = TraingleStackPosition.None;


            // For the first piece, either bottom corner is chosen with even odds.
            if (!LowerRight && !LowerLeft)
            {
                if (Game1.Rnd.Next(0, 2) == 0)
                {

                    LowerLeft = true;
                    Pos = TraingleStackPosition.BottomLeft;
                }
                else
                {
                    LowerRight = true;
                    Pos = TraingleStackPosition.BottomRight;
                }
            }else
            if (!LowerLeft || ! LowerRight)
            {
                if (!LowerLeft)
                {
                    LowerLeft = true;
                    Pos = TraingleStackPosition.BottomLeft;
                }
                else
                {
                    LowerRight = true;
                    Pos = TraingleStackPosition.BottomRight;
                }
            }else
            if(!Top)
            {
                Top = true;
                Pos = TraingleStackPosition.TopMiddle;
            }
            else
            {
                // With all three filled, Pos stays None, and IsComplete stays set until StartPile
                // clears it.
                IsComplete = true;
                
            }

            // Bottom corners get X -1 or 1, while the top piece and None both get zero;
            // PieceOfGold.Activate scales this by the piece size.
            PositionOfPile = Microsoft.Xna.Framework.Vector2.Zero;
            if (Pos == TraingleStackPosition.BottomLeft)
            {
                PositionOfPile = new Microsoft.Xna.Framework.Vector2(-1, 0);
            }
            if (Pos == TraingleStackPosition.BottomRight)
            {
                PositionOfPile = new Microsoft.Xna.Framework.Vector2(1, 0);
            }



            return Pos;
        }

    }
}
