/*
 * The tappable book for the education special. Every tap anywhere adds one education point, lowers
 * the player's SCnt and makes the book pulse larger, and IsDeactivating from the manager stops
 * taps from counting. The book's size eases back to normal each frame and is worked out again from
 * the orientation on rotation.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.GameWindow.ParticleSystem_Engine;
using CampaignClicker.GameWindow.ParticleSystems;
using Rendering = GalvoVio.Rendering;

namespace CampaignClicker.AdvertGames
{
    class BookObject : GameObject
    {

        /// <summary>
        /// Starts at 0 as a float default, so the book grows in at 2 per second and reaches full
        /// size after 0.5 s.
        /// </summary>
        float TapScale;

        int SpcialCounter;
        public BookObject()
        {
            DrawRect = new Rectangle(509, 586, 272, 283);
            SetDrawOriginToCentre();

            vLocation = new Vector2(512, 350);
            SetPositionsOnRotate();
        }

        public void UpdateBookObject(Player player,float DeltaTime, bool IsDeactivating)
        {

            if (Orientation.RotationFlippedThisFrame == true)
            {
                SetPositionsOnRotate();
            }

            if (IsDeactivating == false)
            {

                for (int i = 0; i < player.player.touchinput.MultiTouchTapArray.Length; i++)
                {
                    // A slot whose X is above 0 holds a tap this frame, so several fingers score
                    // several points in one update.
                    if (player.player.touchinput.MultiTouchTapArray[i].X > 0)
                    {
                        TapScale = 1.15f;

                        SpcialCounter++;

                        // The reset threshold for SpcialCounter widens as SCnt falls: it resets on
                        // every tap while SCnt is above -10, and only after exceeding 2 while SCnt
                        // is above -25. For example, from SCnt 0 the first tap resets the counter
                        // and leaves SCnt at -1.
                        if (player.specials_active.SCnt > -10)
                        {
                            if (SpcialCounter > 0)
                            {
                                SpcialCounter = 0;
                            }
                        }
                        else if (player.specials_active.SCnt > -25)
                        {
                            if (SpcialCounter > 2)
                            {
                                SpcialCounter = 0;
                            }
                        }
                        else if (player.specials_active.SCnt > -35)
                        {
                            if (SpcialCounter > 4)
                            {
                                SpcialCounter = 0;
                            }
                        }
                        else if (player.specials_active.SCnt > -100)
                        {
                            if (SpcialCounter > 9)
                            {
                                SpcialCounter = 0;
                            }
                        }

                        player.specials_active.SCnt--;

                        // Clamped so SCnt never goes below -24.
                        if (player.specials_active.SCnt < -24)
                        {
                            player.specials_active.SCnt = -24;
                        }

                        player.stats.EduScore.AddOrRemoveValue(1);
                    }
                }
            }

            // After a tap, the scale shrinks from 1.15 back to 1 at 1 per second, which takes 0.15
            // s.
            if (TapScale > 1)
            {
                TapScale -= DeltaTime * 1f;

                if (TapScale < 1)
                {
                    TapScale = 1f;
                }

            }
            else if (TapScale < 1)
            {
                TapScale += DeltaTime * 2f;
                if (TapScale > 1)
                {
                    TapScale = 1f;
                }

            }
        }

        public void DrawBookObject()
        {
            base.Draw(AssetContainer.pointspritebatch, AssetContainer.IconsSheet, vLocation + Vector2.Zero, scale * TapScale, 0f, true);
        }

        public void EndGame()
        {
            SetAlpha(true, 0.3f, 1f, 0f);
        }

        /// <summary>
        /// Portrait draws at scale 2, and landscape at 1.3 times the screen-ratio reduction
        /// multiplier.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            scale = Rendering.OrientationMath.GetScaleToMatchRotation(10, false);

            scale = 2f;

            if (Orientation.IsLandscape == true)
            {
                scale = 1.3f * Galvovio.ScreenRationReductionMultiplier.Y;
            }


        }
    }
}
