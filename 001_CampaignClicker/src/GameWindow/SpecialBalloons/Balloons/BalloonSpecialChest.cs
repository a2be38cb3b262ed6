/*
 * Runs the chest that hangs under a balloon. It follows the string end until DropChest starts a
 * bounce-driven fall. When the bounce ends, it plays a one-shot opening animation and then raises
 * the special pop-up once. After the pop-up closes, it waits half a second, fades out and reports
 * completion to its balloon. A static flag shared by all chests lets at most one chest open per
 * frame.
 */
using System;
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.GameWindow.UI.TextPopUp;
using CampaignClicker.GameWindow.Particles;

namespace CampaignClicker.GameWindow.SpecialBalloons.Balloons
{
    class BalloonSpecialChest : AnimatedGameObject
    {
        /// <summary>
        /// Rotation-adjusted gap between the string end and the chest top.
        /// </summary>
        Vector2 ExtraHeighForBox;

        Boolean Falling;
        Boolean Opening;

        /// <summary>
        /// Created by DropChest. UpdateChest reads it only while Falling is true.
        /// </summary>
        GalvoVio.Particles.BounceController bouncer;

        float LifeTimer;

        /// <summary>
        /// Cleared at the start of each UpdateChest.
        /// </summary>
        public Boolean ActivatePopUpNow;
        Boolean ShownPopUp;

        /// <summary>
        /// Shared by all chests. A chest sets it when it shows the pop-up, and DrawChest clears it.
        /// Between those, other chests skip their opening step.
        /// </summary>
        internal static Boolean HasOpenedChestThisFrame;
        public BalloonSpecialChest() { }

        public void SpawnNewChest()
        {
            SetUpAnimation(new Rectangle(0,961, 11,10), 6, false, .03f, 0.03f ,Game1.Rnd, false);
            PlayOnlyOnce = true;
            SetDrawOriginToPoint(DrawOriginPosition.CentreTop);

            Falling = false;
            LifeTimer = 0;
            Opening = false;
            ShownPopUp = false;
            SetAlpha(1);
            // Re-applies the rotation-dependent scale and origin after the animation setup has
            // changed the draw rectangle.
            SetPositionnRotate();
        }

        public void DropChest() 
        {
            Falling = true;
            // Starts the fall from the current location, which is the string end recorded by the
            // last DrawChest.
            bouncer = new GalvoVio.Particles.BounceController(vLocation, 0, 0,
                0.3f, 0.5f, 150, 500, 5);
        }

        /// <summary>
        /// Returns true only on the frame the chest's alpha reaches zero, which tells Ballon to
        /// deactivate.
        /// </summary>
        public Boolean UpdateChest(float DeltaTime, Player player) 
        {
            Boolean ReturnMe = false;
            ActivatePopUpNow = false;
            if (Falling)
            {
                // The bouncer returns a per-frame displacement, so it is added to the position
                // rather than assigned.
                vLocation += bouncer.UpdateBounceController_GetChangeFromLastFrame(DeltaTime);
                if (!bouncer.IsActive && !Opening)
                {
                    Opening = true;
                }
            }
            // Opening pauses while an advert prompt, any pop-up or a screen fade is active, or
            // while another chest opened this frame.
            if (Opening && !player.advertisingcontroller.WaitingToWatchAdvert
                && !GameWindow.TextPopUp.TextPopUpManager.GetPopUpIsActive()
                && !Game1.screenfade.FadeActive && !HasOpenedChestThisFrame)
            {
                if (UpdateAnimation(DeltaTime))
                {
                    // ShownPopUp makes the pop-up appear once, even though the finished animation
                    // keeps reporting completion.
                    if (!ShownPopUp) 
                    {
                        HasOpenedChestThisFrame = true;
                        ShownPopUp = true;
                        UI.TextPopUp.Pop_UpData.PopUpData popupdata = new UI.TextPopUp.Pop_UpData.PopUpData();
                        popupdata.SetUpForSpecial(player);	
                        GameWindow.TextPopUp.TextPopUpManager.ActivatePopUp(popupdata);
                    }
                }
                // The fade-out timer runs only after the pop-up has been closed.
                if (!GameWindow.TextPopUp.TextPopUpManager.GetPopUpIsActive())
                {
                    LifeTimer += DeltaTime;
                    // Checking fTargetAlpha starts the fade once instead of restarting it every
                    // frame.
                    if (LifeTimer > .5f && fTargetAlpha != 0)
                    {
                        SetAlpha(true, .5f, 1,0);
                    }
                    UpdateColours(DeltaTime);
                    if (fAlpha == 0)
                    {
                        ReturnMe = true;
                    }
                }
            }
            return ReturnMe;
        }

        public void DrawChest(Vector2 StringEndLocation) 
        {
            if (!Falling)
            {
                vLocation = StringEndLocation + ExtraHeighForBox;
            }
            // Clearing here, after updates, limits chest openings to one per update pass.
            HasOpenedChestThisFrame = false;
            WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.UISheet);
        }

        public void SetPositionnRotate() 
        {
            scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(4, false);
            SetDrawOriginToPoint(DrawOriginPosition.CentreTop);

            ExtraHeighForBox = new Vector2(0, GalvoVio.Rendering.OrientationMath.GetVerticalDifferenceBetweenTwoObjects(25, false));

        }

    }
}
