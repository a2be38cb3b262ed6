/*
 * Produces a jump as an offset from a start point, over a timer running from 0 to π. JumpOffset
 * moves linearly along the displacement to the target while a sine arc of JumpHeight is added to
 * its Y. During the jump, the target displacement can be eased toward a new target.
 */
using Microsoft.Xna.Framework;
using System;

namespace GalvoVio.Objects
{
    public class SimpleSinJumpController_V2
    {
        Vector2 FinalLocation;
        float TimerForSin;

        float SinDeltaTimeMultiplier;
        float JumpHeight;
        float Speed;
        public Vector2 JumpOffset;

        Vector2 NewTarget;
        Vector2 StartPoint;
        float TargetInterpolation;

        public void SetUpSimpleJumpWithNormalizedSpeed_AndMultipliedJumpArc(Vector2 TargetLocation, Vector2 StartPoint_UsedForMathNotFactoredIn,
            float Height, float _Speed, bool MultiplyHeightBySpeedForCoolerCurves = true)
        {
            JumpHeight = Height;
            TimerForSin = 0;
            JumpOffset = Vector2.Zero;
            StartPoint = StartPoint_UsedForMathNotFactoredIn;
            TargetInterpolation = 0;

            FinalLocation = TargetLocation - StartPoint_UsedForMathNotFactoredIn;
            // Speed is timer radians per unit of DeltaTime, so the jump lasts π * distance /
            // _Speed; e.g. 300 apart at speed 150 gives 0.5 per unit and about 6.3 units. A target
            // equal to the start divides by zero here.
            Speed = _Speed / Math.Abs(FinalLocation.Length());
            if (MultiplyHeightBySpeedForCoolerCurves)
            {
                // With the flag, the height grows by distance / _Speed * 30, e.g. 300 / 150 * 30 =
                // 60 times the given height.
                JumpHeight *= Math.Abs(FinalLocation.Length()) / _Speed * 30f;
            }

        }

        public void SetNewTargetLocation(Vector2 NewTargetLocation, float InterpolationMultiplierPerFrame)
        {
            NewTarget = NewTargetLocation - StartPoint;
            TargetInterpolation = InterpolationMultiplierPerFrame;
        }

        public bool UpdateSimpleSinJumpController(float DeltaTime)
        {
            bool JumpCompleteFlag = false;

            if (TargetInterpolation > 0)
            {
                // The fraction is applied once per call and is not scaled by DeltaTime: 0.1 closes
                // 10% of the remaining gap on each update.
                FinalLocation = Vector2.Lerp(FinalLocation, NewTarget, TargetInterpolation);
            }

            if (TimerForSin < (float)Math.PI)
            {
                TimerForSin += DeltaTime * Speed;

                float SinOffset = (float)Math.Sin(TimerForSin);

                JumpOffset = FinalLocation * (TimerForSin / 3.1415f);
                // Sine is positive on (0, π), so the arc's Y offset has the sign of JumpHeight.
                JumpOffset.Y += SinOffset * JumpHeight;
            }
            // Once the timer passes π the offset snaps to the full displacement, and every later
            // call returns true.
            if (TimerForSin > 3.141592653589793)
            {
                JumpOffset = FinalLocation;
                JumpCompleteFlag = true;
            }

            return JumpCompleteFlag;
        }
    }
}
