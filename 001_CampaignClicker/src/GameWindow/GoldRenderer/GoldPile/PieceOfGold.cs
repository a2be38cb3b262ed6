/*
 * One sprite in a gold stack, switched on at a position and size and faded out later. Activate
 * picks a random sprite rectangle for the size, sets the location from a unit direction scaled by
 * the size, and applies the rotation scale. UpdatePieceOfGold advances the fade and clears bActive
 * once alpha and its target are both zero.
 */
using System;
using Microsoft.Xna.Framework;
using GalvoVio.Rendering;
using GalvoVio;

namespace CampaignClicker.GameWindow.GoldRenderer.GoldPile
{
    class PieceOfGold : GameObject
    {

        public int Value;


        #region Sprite rect functions
        /// <summary>
        /// Width is doubled, and only 2, 4, 8 and 16 pick a rectangle, i.e. piece sizes 1, 2, 4 and
        /// 8 as IsolatedStackManager's powers of two produce; any other size keeps the first 2x1
        /// rectangle. Size 1 chooses among three rectangles and the others among two, each equally
        /// likely.
        /// </summary>
        static internal Rectangle GetPlaceHolderGoldRect(float Width)
        {
            Rectangle ShouldDraw = new Rectangle(0,
                0, 2, 1);


            Width *= 2;
            if (Width == 2)
            {
                int Type = Game1.Rnd.Next(0, 3);
                switch (Type)
                {
                    case 0: ShouldDraw = new Rectangle(0,
                0, 2, 1); break;
                    case 1: ShouldDraw = new Rectangle(3,
                0, 2, 1); break;
                    case 2: ShouldDraw = new Rectangle(6,
                 0, 2, 1); break;
                }
            }

            if (Width == 4)
            {
                int Type = Game1.Rnd.Next(0, 2);
                switch (Type)
                {
                    case 0: ShouldDraw = new Rectangle(15,
                       0, 5, 3); break;
                    case 1: ShouldDraw = new Rectangle(9,
                        0, 5, 1); break;
                }

            }

            if (Width == 8)
            {
                int Type = Game1.Rnd.Next(0, 2);
                switch (Type)
                {
                    case 0: ShouldDraw = new Rectangle(21,
                      0, 11, 4); break;
                    case 1: ShouldDraw = new Rectangle(33,
                      0, 11, 4); break;
                    
                }

            }

            if (Width == 16)
            {
                int Type = Game1.Rnd.Next(0, 2);
                
                switch (Type)
                {
                    
                    case 0: ShouldDraw = new Rectangle(44,
                        0, 21, 8); break;
                    case 1: ShouldDraw = new Rectangle(66,
                         0, 18, 8); break;
                   
                }
               
            }
            
            return ShouldDraw;
        }
        #endregion

        /// <summary>
        /// Starts a fade-out; UpdatePieceOfGold clears bActive once fAlpha and fTargetAlpha are
        /// both zero.
        /// </summary>
        public void Deactivate()
        {
            SetAlpha(true, .2f, 0, 0);


        }

        public void Activate(Vector2 Position, float Width)
        {
            bActive = true;
            DrawRect = GetPlaceHolderGoldRect(Width);

            SetDrawOriginToPoint(DrawOriginPosition.CentreBottom);

            SetAlpha(false, .1f, 0, 1);


            // Position is -1, 0 or 1 on X, so a bottom-left piece of size 2 sits at (-6, 0) and
            // the top piece stays at the origin.
            vLocation = Position * Width*3;


            // Scale is applied at once, so a piece activated after a rotation already matches it.
            SetPositionsOnRotate();
        }

        public void UpdatePieceOfGold(float DeltaTime)
        {
            if (bActive)
            {
                UpdateColours(DeltaTime);

                if (fAlpha == 0 && fTargetAlpha == 0)
                {
                    bActive = false;
                }
            }
        }

        public void DrawPieceOfGold(Vector2 Offset)
        {
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(3);
        }

    }
}
