/*
 * A reusable coin sprite that arcs up from a tap point and reports once when its flight ends, so
 * its value can be credited to a gold-pile stack. ThrowCoin resets all state for reuse: it stores
 * the target pile node, depth, UID and value, places the coin at the tap mapped into world space
 * at the target depth, picks a random sprite and sets up a sine jump. UpdateFlyingCoin then spins
 * and fades the coin and returns true on the one frame when its lifetime runs out or its jump
 * finishes, whichever comes first. DrawFlyingCoin draws it offset by the jump.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Objects;
using GalvoVio.Rendering;
using GalvoVio.AssetManagement;

namespace CampaignClicker.GameWindow.GoldRenderer
{
    class FlyingCoin : AnimatedGameObject
    {

        SimpleSinJumpController_V2 jumpcontroller;
        /// <summary>
        /// Set once the coin starts its fade-out; it stops a second report when the jump ends after
        /// the lifetime has already run out.
        /// </summary>
        bool Exiting = false;
        /// <summary>
        /// RefLocation, refDepth and UID name the stack the coin is credited to; FlyingCoinManager
        /// reads them when UpdateFlyingCoin returns true.
        /// </summary>
        public Vector2 RefLocation;
        public float refDepth;
        public string UID;
        public long GoldValue;

        float LifeTime; // after this time in seconds exit will be called
        float RotationSpeed;

        public void ThrowCoin(Vector2 ScreenLocationTouchPoint, Vector2 TargetLocation, float ZDepthOfTarget, string _UID,long GoldValueToAdd)
        {
            GoldValue = GoldValueToAdd;
            UID = _UID;
            RefLocation = TargetLocation;
            refDepth = ZDepthOfTarget;

            // Scale is recomputed on every throw so a reused coin matches the current rotation.
            scale = OrientationMath.GetScaleToMatchRotation(2);
            
            Exiting = false;
            bActive = true;
            SetZDepth(ZDepthOfTarget);
            
            // The tap is mapped into world space at the target's depth, so the arc starts under
            // the finger at the depth the pile is drawn at.
            vLocation = RenderMath.TranslateScreenSpaceToWorldOffsetDistanceSpace(ScreenLocationTouchPoint, GetZDepth(), true, false);
            SetAlpha(true, .2f, 0f, 2f);



            

            SetUpAnimation(new Rectangle(42, 18, 8, 8), 6,true, .03f, .15f, Game1.Rnd);


            // One of two coin sprites in TitleScreen_CC is chosen with equal odds.
            DrawRect = new Rectangle(119, 505, 27, 28);
            if (Game1.Rnd.Next(0, 2) == 0)
            {
                DrawRect = new Rectangle(147, 505, 27, 28);
            }
            
            float Heigh = 2000;

            // RefLocation already holds the pile node, so overwriting the local TargetLocation
            // only changes where the arc ends: a random X from -400 to 399 at Y 60.
            TargetLocation.X = Game1.Rnd.Next(-400, 400);
            TargetLocation.Y = 60;

            float yspeed = MathStuff.getRandomFloat(-70, -30, Game1.Rnd);

            // One throw in three, when the faction on screen is not the player's chosen candidate,
            // swaps the coin for a larger item on a lower, slower arc: scale 4, height 1000, Y
            // speed -40 to -20 and target Y -40.
            if(Game1.Rnd.Next(0,3) == 0 && Gameflags.GetCurrentlyOnScreenFaction() != Gameflags.PlayerSelectedFactionCandidate)
            {
                
                scale = OrientationMath.GetScaleToMatchRotation(4);
                Heigh = 1000;
                yspeed = MathStuff.getRandomFloat(-40, -20, Game1.Rnd);
                TargetLocation.Y = -40;

                // Next(0,19) yields 0 to 18; cases 0 to 17 each pick a sprite and 18 falls to
                // default, so all 19 are equally likely.
                switch(Game1.Rnd.Next(0,19))
                {
                    case 0:
                        DrawRect = new Rectangle(164, 577, 11, 15);
                        
                        break;
                    case 1:
                        DrawRect = new Rectangle(151, 577, 12, 15);
                        break;
                    case 2:
                        DrawRect = new Rectangle(149, 593, 20, 14);
                        
                        break;
                    case 3:
                        DrawRect = new Rectangle(170, 593, 16, 17);
                        
                        break;
                    case 4:
                        DrawRect = new Rectangle(188, 592, 13, 10);
                        
                        break;
                    case 5:
                        DrawRect = new Rectangle(187, 603, 14, 9);
                        
                        break;
                    case 6:
                        DrawRect = new Rectangle(186, 613, 15, 13);
                        
                        break;
                    case 7:
                        DrawRect = new Rectangle(170, 611, 15, 14);
                        
                        break;
                    case 8:
                        DrawRect = new Rectangle(156, 608, 13, 19);
                        
                        break;
                    case 9:
                        DrawRect = new Rectangle(135, 628, 35, 17);
                        
                        break;
                    case 10:
                        DrawRect = new Rectangle(138, 611, 17, 16);
                        
                        break;
                    case 11:
                        DrawRect = new Rectangle(139, 646, 18, 10);
                        
                        break;
                    case 12:
                        DrawRect = new Rectangle(158, 646, 12, 25);
                        
                        break;
                    case 13:
                        DrawRect = new Rectangle(132, 657, 25, 22);
                        
                        break;
                    case 14:
                        DrawRect = new Rectangle(159, 672, 11, 15);
                        
                        break;
                    case 15:
                        DrawRect = new Rectangle(134, 680, 18, 15);
                        
                        break;
                    case 16:
                        DrawRect = new Rectangle(153, 688, 17, 11);
                        
                        break;
                    case 17:
                        DrawRect = new Rectangle(176, 577, 10, 10);
                        
                        break;
                    default:
                        DrawRect = new Rectangle(188, 577, 13, 14);
                        
                        break;
                }
            }


            jumpcontroller = new SimpleSinJumpController_V2();
            // The jump is built after every override above, so it uses the final target, speed and
            // height.
            jumpcontroller.SetUpSimpleJumpWithNormalizedSpeed_AndMultipliedJumpArc(TargetLocation, vLocation, yspeed, Heigh, true);
            SetDrawOriginToPoint(GalvoVio.DrawOriginPosition.CentreBottom);
            // Three seconds caps the flight: if the jump hasn't finished by then, the coin is
            // reported and fades anyway.
            LifeTime = 3;

            // Spin speed is drawn from -2 to 2 per second and the start angle from -3 to 3, both
            // fresh on each throw.
            RotationSpeed = MathStuff.getRandomFloat(-2, 2, Game1.Rnd);

            Rotation = MathStuff.getRandomFloat(-3, 3, Game1.Rnd);
        }

        public bool UpdateFlyingCoin(float DeltaTime)
        {
            bool CoinHitTarget = false;

            if (bActive)
            {
                Rotation += RotationSpeed * DeltaTime;
                // LifeTime counts down only while positive, so its expiry can set CoinHitTarget on
                // one frame only.
                if (LifeTime > 0)
                {
                    LifeTime -= DeltaTime;
                    if (LifeTime <= 0)
                    {
                        CoinHitTarget = true;
                        Exiting = true;
                        SetAlpha(true, .3f, 1f, 0);
                    }
                }
                // A coin whose Y position rises above zero is switched off without a report,
                // though the rest of this frame's update still runs.
                if (vLocation.Y > 0)
                {
                    bActive = false;

                }
                
                UpdateColours(DeltaTime);                

                bool HeightReached = jumpcontroller.UpdateSimpleSinJumpController(DeltaTime);

                // Finishing the jump always deactivates the coin, and reports it only if the
                // expired lifetime hasn't already done so.
                if(HeightReached)
                    bActive = false;

                if (HeightReached && !Exiting)
                {
                    CoinHitTarget = true;

                    Exiting = true;
                    SetAlpha(true, .3f, 1f, 0);
                }

                // Once fading out, the coin also stops as soon as its alpha reaches zero.
                if(Exiting && fAlpha == 0)
                    bActive = false;
            }

            return CoinHitTarget;
        }

        public void DrawFlyingCoin()
        {
            // The jump controller's offset is added at draw time, so the visible arc comes from
            // JumpOffset on top of vLocation.
            if(bActive)
                WorldOffsetDistanceDraw(AssetContainer.pointspritebatch, AssetContainer.TitleScreen_CC,false,false,true,false,1,jumpcontroller.JumpOffset.X, jumpcontroller.JumpOffset.Y);
        }
    }
}
