/*
 * Runs one purchase tile made of a frame that takes taps, a product image and a price text, all
 * placed at one shared point. That point is Offset + Extra + vLocation + SecondRowExtra, and
 * update and draw compute it the same way, so the tapped area lines up with what is drawn.
 * SetPositionOnRotate lays the tile out from its index and the orientation, then asks the three
 * parts to rescale. The parts' scales and positions therefore come from that call.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Rendering;
using CampaignClicker.Iap;

namespace CampaignClicker.GameWindow.UI.TextPopUp.PopUpBits
{
    class IAPIcon : GameObject
    {
        IAPFrame frame;
        IAPIconImage image;
        IAPIconText text;
        public Vector2 Extra;
        Vector2 ExtraTextOffset;
        bool IsSecondRow;
        public Vector2 SecondRowExtra;
        
        int Index;
        IAPType iaptype;


        public IAPIcon(int _Index, IAPType _iaptype,Player player)
        {
            iaptype = _iaptype;
            Index = _Index;

            IsSecondRow = false;

            // SetPositionOnRotate overwrites this with (0,320) plus the landscape adjustments.
            Extra = new Vector2(0,300);

            frame = new IAPFrame(iaptype);
            image = new IAPIconImage(iaptype);
            text = new IAPIconText(player, iaptype);
        }

        public void UpdateIAPIcon(Vector2 Offset, Player player, float DeltaTime)
        {
            Offset += Extra + vLocation + SecondRowExtra;
            frame.UpdateIAPFrame(Offset, player, DeltaTime);

            image.updateIAPIconImage(DeltaTime);

            text.UpdateIAPIconText(player, DeltaTime);
        }

        public void DrawIAPIcon(Vector2 Offset, SpriteBatch spritebatch)
        {
            Offset += Extra + vLocation + SecondRowExtra;
            frame.DrawIAPFrame(Offset, spritebatch);
            // The frame's scale is passed on, but the image computes its own scale in
            // SetPositionOnRotate.
            image.DrawIAPIconImage(Offset, spritebatch,frame.scale);
            text.DrawIAPIconText(Offset+ExtraTextOffset, spritebatch);
        }

        public void SetPositionOnRotate()
        {
            // Reset each time, because the second-row branch below adds to it.
            ExtraTextOffset = Vector2.Zero;

            // Columns come from index: 0 sits at X -300 (scaled down in landscape), 1 at 0, and 2
            // mirrors index 0 to +300. Index 3 is centred and moved down 195 as a second row.
            vLocation = new Vector2(-300, 0);

            if (Orientation.IsLandscape)
            {
                vLocation.X *= Galvovio.ScreenRationReductionMultiplier.Y;
            }

            if(Index == 1)
            {
                vLocation.X = 0;
            }
            else if (Index == 2)
            {
                vLocation.X = -vLocation.X;
            }
            else if (Index == 3)
            {
                vLocation.X = 0;
                vLocation.Y = 195;

                IsSecondRow = true;
            }


            // The time-travel tile ignores the index layout and always sits at (0,120).
            if (iaptype == IAPType.T2_TimeTravel)
            {
                vLocation = new Vector2(0, 120);
            }

            Extra = new Vector2(0, 320);
            SecondRowExtra = Vector2.Zero;
            if (Orientation.IsLandscape)
            {
                Extra.Y += 20;

                // Together with the next line this adds 120 x (multiplier - 1). For example, a
                // multiplier of 1.25 gives Extra.Y = 320 + 20 + 30 = 370.
                Extra.Y += 120 * Galvovio.ScreenRatioUpwardsMultiplier.Y;
                Extra.Y -= 120;

                // Moves frame and image left by 200 x the reduction multiplier and moves the text
                // right by the same amount, so the price stays at the column centre.
                if (IsSecondRow)
                {
                    Extra.Y += 20;
                    Extra.X -= 200*Galvovio.ScreenRationReductionMultiplier.Y;
                    ExtraTextOffset.X = 200 * Galvovio.ScreenRationReductionMultiplier.Y;
                    ExtraTextOffset.Y -= 10;
                    
                }
            }
          
            // The parts are rescaled after this tile's own layout, since IAPFrame and IAPIconImage
            // take their orientation scale here.
            frame.SetPositionOnRotate();
            image.SetPositionOnRotate();
            text.SetPositionOnRotate();
        }
    }
}
