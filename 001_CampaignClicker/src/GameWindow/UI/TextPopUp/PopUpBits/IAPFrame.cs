/*
 * Runs the tappable frame behind one in-app purchase tile. The frame's sprite region comes from
 * the purchase type, and its scale comes from the current orientation. When the first multi-touch
 * tap falls inside its bounds, it asks the game's purchase manager to start a purchase.
 * SetPositionOnRotate sets the scale, which the hit test in UpdateIAPFrame and the drawing in
 * DrawIAPFrame then both use.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using CampaignClicker.Audio;
using CampaignClicker.Iap;
using Microsoft.Xna.Framework.Input.Touch;
using GalvoVio;
using GalvoVio.Inputting;
using GalvoVio.Rendering;

namespace CampaignClicker.GameWindow.UI.TextPopUp.PopUpBits
{
    class IAPFrame : GameObject
    {
        /// <summary>
        /// Base size fed to GetScaleToMatchRotation each time the orientation changes.
        /// </summary>
        float baseScale;
        IAPType iaptype;
        /// <summary>
        /// IAPIconImage reads this too, so in landscape the image shrinks by the same factor as the
        /// frame.
        /// </summary>
        internal static float ScaleMultiplierForLandscape = 0.9f;

        public IAPFrame(IAPType _iaptype)
        {
            baseScale = 1.5f;
            // Square 104x104 frame used for every type except the two offer types, which get the
            // wider 180x104 region below.
            DrawRect = new Microsoft.Xna.Framework.Rectangle(171, 627, 104, 104);
            
            iaptype = _iaptype;
            if (iaptype == IAPType.Offer_T10_NBP || iaptype == IAPType.Offer_T10_NBP2)
            {
                DrawRect = new Microsoft.Xna.Framework.Rectangle(283, 277, 180, 104);
            }


            
            SetDrawOriginToCentre();
        }

        public void UpdateIAPFrame(Vector2 Offset,Player player,float DeltaTime)
        {
            UpdateColours(DeltaTime);
            //Check press;
            if (player.player.touchinput.MultiTouchTapArray[0].X > 0)
            {
                // Scales the hit box height only, so the tap area can differ vertically from the
                // drawn rectangle; the Steam build uses the upward multiplier instead.
                float modifier = Galvovio.ScreenRationReductionMultiplier.Y;
                if (FlagSettings.IsSteamVersion)
                {
                    modifier = Galvovio.ScreenRatioUpwardsMultiplier.Y;
                }
                if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height*modifier, player.player.touchinput.MultiTouchTapArray[0]))
                {
                    player.EmptyTouchInput(false);
                    // The purchase only starts when Player.x_ is false; MinuBys then holds the
                    // negated enum value, for example a type whose value is 3 is stored as -3.
                    if (Player.x_==false)
                    {
                        Player.MinuBys = (int)iaptype;
                        Player.MinuBys = -Player.MinuBys;

                        // If StartPurchase returns false, a back sound plays and the frame colours
                        // are changed; if it returns true, the button-up sound plays.
                        if (!Game1.iapmanager.StartPurchase(iaptype,true))
                        {
                            SoundEffectsManager.PlaySpecificSound(SoundEffectType.BTN_SmallBack);
                            SetColours(false, 0.5f, 1, 0, 0, fTargetRed, fTargetGreen, fTargetBlue);
                        }
                        else
                        {
                            SoundEffectsManager.PlaySpecificSound(SoundEffectType.BTNup);
                        }
                    }
                }
            }
        }

        public void DrawIAPFrame(Vector2 Offset, SpriteBatch spritebatch)
        {
            Draw(spritebatch,AssetContainer.TitleScreen_CC,Offset);
        }

        public void SetPositionOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(baseScale,false);

            if (Orientation.IsLandscape)
            {
                // In landscape the rotation scale is reduced further, for example by 0.9 x 0.8 =
                // 0.72 when the reduction multiplier is 0.8.
                scale *=ScaleMultiplierForLandscape* Galvovio.ScreenRationReductionMultiplier.Y;
            }
        }

    }
}
