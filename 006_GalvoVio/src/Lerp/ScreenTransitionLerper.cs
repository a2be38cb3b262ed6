/*
 * Slides a screen element in from off-screen to its resting place and can slide it back out,
 * working with an offset that is zero when the element is in place. The constructor picks an
 * off-screen offset from the transition type. For the "nearest" types, it also uses the direction
 * of FinalRestingPlace from the screen centre. The offset starts there and eases toward zero.
 * InitiateLerpOffScreen switches the target to the off-screen offset. UpdateScreenTransitionlerper
 * moves the offset on each call, raises CloseEnoughForButtonPress near zero, and clears
 * LerpIsActive once the target is reached exactly.
 */
using System;
using Microsoft.Xna.Framework;

namespace GalvoVio.Lerp
{
    public class ScreenTransitionLerper
    {
        Vector2 OffscreenLocationOffset;

        public Vector2 CurrentLerperOffset;
        Vector2 CurrentTargetTargetLocation;

        public bool LerpIsActive;
        float LerpTimer = 0;

        public bool CloseEnoughForButtonPress = false;

        public ScreenTransitionLerper(ScreenTransitionLerpType transitiontype, Vector2 FinalRestingPlace)
        {
            CloseEnoughForButtonPress = false;
            Vector2 TargetPosition = FinalRestingPlace;
            // Unit vector from the screen centre toward the resting place.
            TargetPosition -= (Galvovio.ReferenceScreenRes * 0.5f);
            TargetPosition.Normalize();
            
            LerpTimer = 0;

            switch (transitiontype)
            {
                case ScreenTransitionLerpType.FromNearest:
                    // Scaled per component; for example, a 1000 × 600 screen with direction (0.6,
                    // 0.8) gives an offset of (900, 720).
                    OffscreenLocationOffset = Galvovio.ReferenceScreenRes * TargetPosition * 1.5f;
                    break;
                case ScreenTransitionLerpType.FromHearestVerticalEdges:
                    // A Y above 0.5 on a unit vector means within 60° of the +Y axis. For example,
                    // (0.8, 0.6) starts on the +Y side, but (0.9, 0.44) starts on the −Y side.
                    if (TargetPosition.Y > 0.5f) 
                        OffscreenLocationOffset = new Vector2(0, (Galvovio.ReferenceScreenRes.Y * 1.5f));
                    else
                        OffscreenLocationOffset = new Vector2(0, (Galvovio.ReferenceScreenRes.Y * -1.5f));

                    break;

                case ScreenTransitionLerpType.FromNearestSide:
                    if (TargetPosition.X > 0.5f)
                        OffscreenLocationOffset = new Vector2((Galvovio.ReferenceScreenRes.X * 1.5f), 0);
                    else
                        OffscreenLocationOffset = new Vector2((Galvovio.ReferenceScreenRes.X * -1.5f), 0);

                    break;

                case ScreenTransitionLerpType.FromLeft:
                    OffscreenLocationOffset = new Vector2((Galvovio.ReferenceScreenRes.X * -1.5f), 0);
                    break;

                case ScreenTransitionLerpType.FromRight:
                    OffscreenLocationOffset = new Vector2((Galvovio.ReferenceScreenRes.X * 1.5f), 0);
                    break;

                case ScreenTransitionLerpType.FromTop:
                    OffscreenLocationOffset = new Vector2(0, (Galvovio.ReferenceScreenRes.Y * -1.5f));
                    break;

                case ScreenTransitionLerpType.FromBottom:
                    OffscreenLocationOffset = new Vector2(0, (Galvovio.ReferenceScreenRes.Y * 1.5f));
                    break;
            }

      


            CurrentLerperOffset = OffscreenLocationOffset;
            CurrentTargetTargetLocation = Vector2.Zero;

            LerpIsActive = true;

            // None has no case in the switch, so the offset stays zero, which equals the target,
            // and the element starts in place with no transition.
            if (transitiontype == ScreenTransitionLerpType.None)
            {
                LerpIsActive = false;
                CloseEnoughForButtonPress = true;
            }
        }

        public void InitiateLerpOffScreen()
        {
            CloseEnoughForButtonPress = false;
             CurrentTargetTargetLocation = OffscreenLocationOffset;
            // Resets the ramp timer passed to LerpMath.LerpVector for the new leg.
            LerpTimer = 0;

            LerpIsActive = true;

        }

        public void UpdateScreenTransitionlerper(float DeltaTime)
        {
            if (CurrentLerperOffset != CurrentTargetTargetLocation)
            {
                LerpMath.LerpVector(DeltaTime, 0.5f, 0.5f, ref LerpTimer, CurrentTargetTargetLocation, ref CurrentLerperOffset);
               

                // Set only while moving in, once within 10 units of the resting place. It is
                // cleared only when a new transition starts.
                if (CurrentTargetTargetLocation == Vector2.Zero && CurrentLerperOffset.Length() < 10)
                {
                    CloseEnoughForButtonPress = true;
                }

                if (CurrentLerperOffset == CurrentTargetTargetLocation)
                {
                    LerpIsActive = false;
                }
            }
        }

    }
}
