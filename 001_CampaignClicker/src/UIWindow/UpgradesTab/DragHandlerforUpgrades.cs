/*
 * Keeps the vertical scroll offset of the upgrades list, fed each frame by touch drags and the
 * mouse wheel through SpringDrag. SetPositionOnRotate decides from the content height whether the
 * list is tall enough to scroll and how far. UpdateDragHandlerForUpgrades does nothing until that
 * call has enabled dragging.
 */
using GalvoVio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace CampaignClicker.UIWindow.UpgradesTab
{
    class DragHandlerForUpgrades
    {
        /// <summary>
        /// Read by HolderForGrids.SetOffsets and added to the list origin. Only Y changes,
        /// accumulating the value SpringDrag returns each frame.
        /// </summary>
        public Vector2 CurrentDragOffset;

        public void NewBuildingUnlocked()
        {


        }


        /// <summary>
        /// Scroll distance allowed beyond the visible area. It is used in both orientations despite
        /// the name, and is 0 when dragging is off.
        /// </summary>
        float MaximumDragLandscape;

        bool AllowTheDrag;
    
        public void UpdateDragHandlerForUpgrades(Player player, float DeltaTime)
        {
            if (AllowTheDrag == true)
            {
                float dragdelta = player.player.touchinput.DragVectorThisFrame.Y;

                //block drag when y is currently touching the options bar
                if (player.player.touchinput.DragActive == true)
                {

                    if (GalvoVio.Orientation.IsLandscape == false)
                    {
                        // Portrait only: a drag that started above the panel's visible top edge
                        // contributes no movement.
                        if (player.player.touchinput.TouchStartLocation.Y 
                            < GalvoVio.Galvovio.ReferenceScreenRes.Y + (MobileUIHeightManager.MainScreenOffset.Y - MobileUIHeightManager.TabButtonsMaskValue.Y))
                        {
                            dragdelta = 0f;
                        }
                    }
                }


                // The wheel goes through SpringDrag as an always-active drag, so a frame with both
                // wheel and touch movement adds two contributions.
                if (player.MouseWheelDrag != 0)
                {
                    CurrentDragOffset.Y += SpringDrag.UpdateSpringyDrag(true,
                        player.MouseWheelDrag, 100f, -MaximumDragLandscape, 0, CurrentDragOffset.Y, true);
                }



                // The offset is passed -MaximumDragLandscape and 0 along with its current value,
                // so a larger maximum lets the list move further up.
                CurrentDragOffset.Y += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive,
                          dragdelta, 100f, -MaximumDragLandscape, 0f, CurrentDragOffset.Y, true);
            }


        }

        public void SetPositionOnRotate(float Highest)
        {
            AllowTheDrag = false;
            MaximumDragLandscape = Highest;

            // Landscape example: Highest 1000 exceeds 700, so dragging is enabled with a maximum
            // of 1000 - 700 = 300. Highest 650 leaves dragging off.
            if (GalvoVio.Orientation.IsLandscape == true && Highest > 700f)
            {
                AllowTheDrag = true;

                MaximumDragLandscape -= 700f;
            }
            else if (GalvoVio.Orientation.IsLandscape == false && Highest > MobileUIHeightManager.CurrentLerpMultiplier + 100f)
            {

                //allow the drag the handle the otherwise part off the screen area off the sides
                AllowTheDrag = true;
                // In portrait the whole height is kept as the maximum, scaled by the two screen
                // ratio multipliers.
                MaximumDragLandscape *= Galvovio.ScreenRatioUpwardsMultiplier.Y * Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;

            }


            if (AllowTheDrag == false)
            {
                MaximumDragLandscape = 0f;

            }


            // Zeroed on an actual orientation flip, so a scroll position from one layout is not
            // reused in the other.
            if (GalvoVio.Orientation.RotationFlippedThisFrame == true)
            {
                CurrentDragOffset = Vector2.Zero;

            }

        }
    }
}
