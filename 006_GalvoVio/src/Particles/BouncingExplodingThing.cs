/*
 * A reusable sprite that, once spawned, hops with a random scale and velocity under a
 * BounceController and moves by that controller's change each frame. It can fade after its last
 * bounce and deactivates at zero alpha. Spawning is refused while it is active. The Force* setters
 * act on the controller that each spawn creates anew, so they must be called after spawning.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio.Input;
using System;

namespace GalvoVio.Particles
{
    public class BouncingExplodingThing : AnimatedGameObject
    {
        BounceController bouncer;
        float FadeTime;
        bool HasStartedFade;

        public BouncingExplodingThing(Rectangle DrawRectangle)
        {
            DrawRect = DrawRectangle;
            bActive = false;
            SetDrawOriginToCentre();
            // The X origin is centred and the Y origin is the sprite height, so the location marks
            // the bottom middle of the sprite, which rests on the ground line.
            DrawOrigin.Y = DrawRect.Height;
            IsAnimating = false;

        }

        public void ForceGroundX(float NewFloor)
        {
            bouncer.ForceGroundY(NewFloor);
        }

        public void ForceSetMaxBounces(int NewMaxBounces)
        {
            bouncer.ForceSetMaxBounces(NewMaxBounces);
        }

        public void ForceSetGravity(int NewGravity_Default500)
        {
            bouncer.ForceSetGravity(NewGravity_Default500);
        }

        public void ForceSetFadeTime(float NewFadeTime)
        {
            FadeTime = NewFadeTime;
            HasStartedFade = false;
        }

        public bool SpawnBouncingExploditingThing(Vector2 StartPosition, Random Rnd, float MinScale, float MaxScale, int StartVerticalMin = -250, int StartVerticalMax = -50, int MinHorizontal = -100, int MaxHorizontalDirection = 100, float GroundPos = 0)
        {
            if (!bActive) {
                // -1 turns fading off; calling ForceSetFadeTime after spawning turns it on.
                FadeTime = -1;
                HasStartedFade = false;

                bActive = true;
                vLocation = StartPosition;
                // Picks a whole number of hundredths in the range [MinScale*100, MaxScale*100), so
                // 0.5 and 1.5 give a scale from 0.50 to 1.49.
                scale = ((float)Rnd.Next( (int)(MinScale * 100), (int)(MaxScale * 100))) * 0.01f;

                // The sideways speed and the negative, upward starting speed are whole numbers
                // drawn from half-open ranges.
                bouncer = new BounceController(StartPosition, Rnd.Next(MinHorizontal, MaxHorizontalDirection), GroundPos, 0.3f, 0.5f, Rnd.Next(StartVerticalMin, StartVerticalMax), 500, 5);

                return true;
            } return false;
        }

        //Checks if the bouncing is done
        public bool AreAllBouncesComplete()
        {
            return !bouncer.IsActive;
        }

        public void UpdateBouncingExplodingThing(float DeltaTime)
        {
            if (bActive) {
                vLocation += bouncer.UpdateBounceController_GetChangeFromLastFrame(DeltaTime);

                // HasStartedFade stops the fade from being restarted on every frame after the
                // bouncing ends.
                if ((!bouncer.IsActive) && !HasStartedFade && FadeTime >= 0) {
                    SetAlpha(true, FadeTime, fAlpha, 0);
                    HasStartedFade = true;
                }


                UpdateColours(DeltaTime);

                // The instance is freed for a new spawn only when fAlpha equals 0 after
                // UpdateColours.
                if (fAlpha == 0) {
                    bActive = false;
                }
                if (IsAnimating) {
                    UpdateAnimation(DeltaTime);
                }
            }
        }

        public void DrawBouncingExplodingThing(SpriteBatch pointspritebatch, Texture2D Sprite, bool WillWorldOffsetDraw = true)
        {
            if (bActive) {
                if (WillWorldOffsetDraw) {
                    WorldOffsetDraw(pointspritebatch, Sprite);
                } else {
                    Draw(pointspritebatch, Sprite);
                }
            }
        }

    }
}
