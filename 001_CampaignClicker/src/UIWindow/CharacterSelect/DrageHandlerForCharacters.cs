/*
 * Tracks the character grid's vertical scroll offset, applying touch-drag and mouse-wheel movement
 * through SpringDrag within the limits 0 and -MaximumDragLandscape. SetPositionOnRotate must run
 * before dragging works, because AllowTheDrag starts false.
 */
using Microsoft.Xna.Framework;
using GalvoVio;


namespace CampaignClicker.UIWindow.CharacterSelect
{
    class DrageHandlerForCharacters
    {
        public Vector2 CurrentDragOffset;
        float MaximumDragLandscape;
        bool AllowTheDrag;

        public DrageHandlerForCharacters()
        {
            CurrentDragOffset = new Vector2(0f,0f);
        }

        public void UpdateDragHandlerForUpgrades(Player player, float DeltaTime)
        {
            ///////////////////handle dragging
            if (AllowTheDrag)
            {
                float Vectortoadd = player.player.touchinput.DragVectorThisFrame.Y;
                if (player.player.touchinput.DragActive)
                {
                    if (Orientation.IsLandscape)
                    {

                        if (player.player.touchinput.TouchStartLocation.X > MobileUIHeightManager.MainScreenOffset.X 
                            + MobileUIHeightManager.TabButtonsMaskValue.X)
                        {
                        }
                    }
                    else
                    {
                        // In portrait, a drag that began above this Y contributes no movement.
                        if (player.player.touchinput.TouchStartLocation.Y < GalvoVio.Galvovio.ReferenceScreenRes.Y + (MobileUIHeightManager.MainScreenOffset.Y - MobileUIHeightManager.TabButtonsMaskValue.Y))
                        {
                            Vectortoadd = 0f;
                        }
                    }
                }

                if (player.MouseWheelDrag != 0)
                {
                    CurrentDragOffset.Y += SpringDrag.UpdateSpringyDrag(true, player.MouseWheelDrag, 100f, -MaximumDragLandscape, 0f,
                        CurrentDragOffset.Y, true);
                }


                CurrentDragOffset.Y +=  SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, Vectortoadd, 100f, -MaximumDragLandscape , 
                    0f, CurrentDragOffset.Y, true );
            }
        }

        /// <summary>
        /// Highest is the grid's lowest extent. In landscape, drag is allowed beyond 700 and the
        /// limit keeps the excess, so 1082 gives 382. In portrait, drag is allowed when Highest
        /// exceeds CurrentLerpMultiplier + 100, and the limit is scaled by the two ratios.
        /// Otherwise the limit is 0. The offset resets only when the rotation flipped this frame.
        /// </summary>
        public void SetPositionOnRotate(float Highest)
        {
            AllowTheDrag = false;
            MaximumDragLandscape = Highest;
            if (Orientation.IsLandscape && Highest > 700)
            {
                AllowTheDrag = true;
                MaximumDragLandscape -= 700;
            }
            else if (!Orientation.IsLandscape && Highest > MobileUIHeightManager.CurrentLerpMultiplier + 100)
            {
                AllowTheDrag = true;
                MaximumDragLandscape *= (Galvovio.ScreenRatioUpwardsMultiplier.Y * Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant);
            }

            if (AllowTheDrag == false)
            {
                MaximumDragLandscape = 0f;
            }

            if (Orientation.RotationFlippedThisFrame)
            {
                CurrentDragOffset = Vector2.Zero;
            }
        }
    }

}
