/*
 * Runs one special balloon from spawn to removal. SpawnnewFlightPath resets it and its three
 * helpers. UpdateBalloon then moves the balloon with BalloonFlightController until it is tapped or
 * leaves the screen. A tap calls PopBalloon, which plays the pop animation, fades the string and
 * drops the chest. The balloon stays active until either the chest reports that it has faded out
 * or the flight ends off screen. DrawBalloon places the string, the balloon and the chest from one
 * shared position: vLocation plus the controller's sway offset.
 */
using System;
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.Audio;
using CampaignClicker.GameWindow.SpecialBalloons.Balloons;

namespace CampaignClicker.GameWindow.SpecialBalloons
{
    class Ballon  : AnimatedGameObject
    {
        
        GameObject Line;

        /// <summary>
        /// Owns the horizontal drift and the sway. It writes vLocation through a ref and reports
        /// when the flight has left the screen.
        /// </summary>
        BalloonFlightController positioncontroller;
        Balloonstring balloonstring;
        BalloonSpecialChest balloonChest;
        /// <summary>
        /// Set on the first tap or ChangeJob and reset only by SpawnnewFlightPath. From then on the
        /// flight controller is no longer updated.
        /// </summary>
        Boolean Popped;
        /// <summary>
        /// Cleared when the pop animation finishes, so the string and balloon stop drawing while
        /// the chest can still draw.
        /// </summary>
        Boolean StillDrawingBalloon;
        public Ballon()
        {
            // This scale is overwritten by SetPositionOnRotate at the end of the constructor.
            scale = 1.5f;
            DrawOrigin = new Vector2(14, 32);
            Line = new GameObject();

            positioncontroller = new BalloonFlightController();
            balloonstring = new Balloonstring();
            balloonChest = new BalloonSpecialChest();
            SetPositionOnRotate();
        }

        public void SpawnnewFlightPath() 
        {
            Popped = false;
            bActive = true;
            vLocation = Vector2.Zero;
            // Sets up the pop animation now; it only advances once Popped is true.
            SetUpAnimation(new Rectangle(0, 928, 27, 32), 4, false, 0.09f, 0.09f,Game1.Rnd, false);

            // Passes the scaled sprite width so the controller can spawn the balloon just off
            // screen. For example, a 27-pixel frame at scale 1.5 gives 40.5, which the controller
            // halves to a 20.25 margin.
            positioncontroller.SetUp(ref vLocation, DrawRect.Width*scale);
            StillDrawingBalloon = true;
            balloonstring.SpawnNew();
            balloonChest.SpawnNewChest();

        }

        /// <summary>
        /// Forces a pop on any active, unpopped balloon, which also drops its chest.
        /// </summary>
        public void ChangeJob() 
        {
            if (bActive && !Popped)
            {
                PopBalloon();
            }
        }

        public void UpdateBalloon(float DeltaTime, Player player)
        {
            if (bActive)
            {
                if (!Popped)
                {
                    Vector2 CurrentPosition = positioncontroller.UpdateBalloonFlightController(ref vLocation, DeltaTime, ref bActive);
                    if (Orientation.IsLandscape)
                    {
                        // Shifts only the hit-test point in landscape, not the drawn position.
                        CurrentPosition.Y -= 25 * Galvovio.Portrait_ScreenRatioUpwardsMultiplier.Y;
                    }
                    // A release tap counts only when its X is positive. The hit box is padded by
                    // 10 in each dimension before scaling.
                    if (player.player.touchinput.ReleaseTapArray[0].X > 0 &&
                        MathStuff.CheckPointCollision(true, CurrentPosition, scale, DrawRect.Width + 10, DrawRect.Height + 10,
                        player.player.touchinput.ReleaseTapArray[0]))
                    {
                        // Clears the player's touch input before popping.
                        player.EmptyTouchInput(false);
                        PopBalloon();
                    }
                }
                if (Popped)
                {
                    // Runs every frame after the pop. Completion only hides the balloon; the
                    // object stays active.
                    if(UpdateAnimation(DeltaTime)) 
                    {
                        StillDrawingBalloon = false;
                    }
                }
                // The chest decides when the whole balloon ends, so a popped balloon is active
                // until the chest fades out.
                if (balloonChest.UpdateChest(DeltaTime, player))
                {
                    bActive = false;
                }
                balloonstring.UpdateBalloonstring(DeltaTime);
                
            }
        }

        void PopBalloon() 
        {
            Popped = true;
            balloonstring.PopBalloon();
            balloonChest.DropChest();
            SoundEffectsManager.PlaySpecificSound(SoundEffectType.Balloon);
        }

        public void DrawBalloon() 
        {
            if (bActive)
            {
                if (StillDrawingBalloon)
                {
                    balloonstring.DrawBalloonString(vLocation + positioncontroller.SinOffset);
                    WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.UISheet, vLocation + positioncontroller.SinOffset, scale, 0);
                }
                // The chest hangs below the sway position by the string's rotated length. It uses
                // this position only while not falling.
                balloonChest.DrawChest(vLocation + positioncontroller.SinOffset + new Vector2 (0,balloonstring.StringLength.Y));
            }
        }

        public void SetPositionOnRotate()
        {
            scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(3, false);
            balloonChest.SetPositionnRotate();
            balloonstring.SetPositionsOnRotate();
        }

    }
}
