/*
 * Keeps a vertical scroll offset for the jobs view, fed each frame by touch drag and mouse wheel
 * through SpringDrag and bounded between minus MaximumDragLandscape and zero. SetPositionOnRotate
 * must run with the content height before any scrolling can happen, because it is the only place
 * that sets that bound and enables dragging.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalvoVio;
using CampaignClicker;

namespace CampaignClicker.UIWindow.Jobs
{
    class DragHandlerForJobs
    {

        public Vector2 CurrentDragOffset;

        float MaximumDragLandscape;
        bool AllowTheDrag;

        public void NewBuildingUnlocked() {
        }
        public void UpdateDragHandlerForJobs(Player player, float DeltaTime) {
            if (AllowTheDrag) {
                // In portrait, a drag that began above the threshold (reference screen height plus
                // main screen offset Y minus tab mask Y) contributes nothing, so presses starting
                // in that area do not scroll the list.
                float Yoff = player.player.touchinput.DragVectorThisFrame.Y;
                if (player.player.touchinput.DragActive) {
                    if (!GalvoVio.Orientation.IsLandscape) {
                        if (player.player.touchinput.TouchStartLocation.Y < GalvoVio.Galvovio.ReferenceScreenRes.Y + (MobileUIHeightManager.MainScreenOffset.Y - MobileUIHeightManager.TabButtonsMaskValue.Y)) {
                            Yoff = 0;
                        }
                    }
                }

                if (player.MouseWheelDrag != 0) {
                    // The wheel is passed as an always-active drag, so it moves the offset even
                    // with no touch held.
                    CurrentDragOffset.Y += SpringDrag.UpdateSpringyDrag(true, (player.MouseWheelDrag), 100, (-MaximumDragLandscape), 0, CurrentDragOffset.Y);
                }

                CurrentDragOffset.Y += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, (Yoff), 100, (-MaximumDragLandscape), 0, CurrentDragOffset.Y);
            }

        }
        public void SetPositionOnRotate(float Highest) {



            // Highest is the content height, and the bound is how far it overruns the visible
            // area; e.g. in landscape a height of 1000 against 768 - 68 = 700 gives 300.
            MaximumDragLandscape = Highest;
            if (GalvoVio.Orientation.IsLandscape) {
                if (Highest > 768 - 68) {
                    AllowTheDrag = true;
                    MaximumDragLandscape -= 768 - 68;
                }
            }
            else {
                if (Highest > MobileUIHeightManager.CurrentLerpMultiplier + 100) {
                    AllowTheDrag = true;
                    MaximumDragLandscape -= MobileUIHeightManager.CurrentLerpMultiplier + 100;
                }
            }
            // When the content fits, the range is zero, so the offset can only rest at 0.
            if (AllowTheDrag == false) {
                MaximumDragLandscape = 0;
            }
            if (GalvoVio.Orientation.RotationFlippedThisFrame) {
                CurrentDragOffset = Vector2.Zero;
            }
        }

    }
}
