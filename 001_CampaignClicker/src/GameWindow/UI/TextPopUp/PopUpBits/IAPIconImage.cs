/*
 * Draws the product picture inside a purchase tile. The sprite rectangle on the title-screen sheet
 * is chosen by purchase type, and for the two offer types also by the vote timer's current
 * one-time offer type. SetPositionOnRotate sets the scale from the portrait width multiplier and,
 * in landscape, shrinks it by the same factor IAPFrame uses, so picture and frame stay in
 * proportion.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using CampaignClicker.Iap;
using GalvoVio.Rendering;
using CampaignClicker.PlayerDir;

namespace CampaignClicker.GameWindow.UI.TextPopUp.PopUpBits
{
    class IAPIconImage : GameObject
    {
        float baseScale;
        /// <summary>
        /// Created, with its own centred origin, only when the offer type is Eagle.
        /// </summary>
        GameObject textoverlaythingforicon;
        /// <summary>
        /// Set only for the two offer types.
        /// </summary>
        bool UseOtherImale;
        public IAPIconImage(IAPType iaptype)
        {
            baseScale = 2;
            if (iaptype == IAPType.Multiplier_T2)
            {
                DrawRect = new Rectangle(365, 627, 79, 79);
            }
            else if (iaptype == IAPType.Multiplier_T4)
            {
                DrawRect = new Rectangle(276, 627, 88, 85);
            }
            else if (iaptype == IAPType.Multiplier_T6)
            {
                DrawRect = new Rectangle(331, 713, 80, 74);
            }
            else if (iaptype == IAPType.Offer_T10_NBP || iaptype == IAPType.Offer_T10_NBP2)
            {
                // VoteTimer.offertype is read once here, so the picture is fixed at construction.
                if (VoteTimer.offertype == OneTimeOfferType.Eagle)
                {
                    DrawRect = new Rectangle(464, 292, 163, 89);
                    UseOtherImale = true;

                    textoverlaythingforicon = new GameObject();
                    textoverlaythingforicon.DrawRect = new Rectangle(102, 277, 180, 104);
                    textoverlaythingforicon.SetDrawOriginToCentre();
                }
                else
                {
                    DrawRect = new Rectangle(476, 211, 157, 80);
                    UseOtherImale = true;
                }

            }
            else if (iaptype == IAPType.T2_TimeTravel)
            {
                DrawRect = new Rectangle(66, 746, 65, 67);
            }

            // The origin is centred after DrawRect is chosen, because centring depends on the
            // rectangle's size.
            SetDrawOriginToCentre();

           
        }


        public void updateIAPIconImage(float DeltaTime)
        {
            
        }

        public void DrawIAPIconImage(Vector2 Offset, SpriteBatch spritebatch,float framescale)
        {
            Draw(spritebatch, AssetContainer.TitleScreen_CC, Offset);
        }

        public void SetPositionOnRotate()
        {
            scale = 4* Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;

            if (UseOtherImale)
            {
                scale = 4 * Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }

            // Example: with the portrait multiplier at 1, scale is 4 x 1 x 0.4 = 1.6 before any
            // landscape reduction.
            scale *= 0.4f;

            // The origin is recentred before the +12 is added, so repeated rotations do not keep
            // pushing it down.
            SetDrawOriginToCentre();
            DrawOrigin.Y += 12;

            if (Orientation.IsLandscape)
            {
                scale *= IAPFrame.ScaleMultiplierForLandscape* Galvovio.ScreenRationReductionMultiplier.Y;
            }
        }
    }
}
