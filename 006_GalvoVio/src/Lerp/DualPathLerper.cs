/*
 * Moves an offset, measured from a start position, away from an initial drift along a starting
 * direction and toward a fixed target, so the motion begins on the old path and bends onto the new
 * one. The constructor stores the target relative to the start. Each UpdateDualPathLerper call
 * first advances a drift point along StartDirectionalVector, then blends CurrentOffsetFromStart
 * from that drift point toward the target by an eased fraction of the elapsed blend time. A second
 * timer fades the drift's weight linearly from 1 to 0. Once the blend time is used up, the output
 * snaps to the target and LerpIsComplete is set.
 */
using System;
using Microsoft.Xna.Framework;

namespace GalvoVio.Lerp
{
    public class DualPathLerper
    {
        Vector2 StartDirectionalVector;
        float StartVectorVelocity;

        float Dampening;

        Vector2 NewTargetLocation;

        float FullBlendTimeForNewVector;
        float CurrentBlendTime_ForNewVector;
        float BlendState;

        public Vector2 CurrentOffsetFromStart;                           /// this is our output      /// Always expresed in relation to start position
        
        float TimeToFullyBlendCurves;                                // this is the time where the lerp will take place
        float Original_TimeToFullyBlendCurves;
        float OriginalCurvePercent;

        /// <summary>
        /// Drift point that follows only the starting direction. It starts at zero, which is the
        /// start position, because every position here is relative to it.
        /// </summary>
        Vector2 CurrentUnalterredPosition;
        SinCurveType sincurveforblend;

        public bool LerpIsComplete;


        public DualPathLerper(SinCurveType _sincurveforblend, float _FullBlendTime, float _TimeToFullyBlendCurves, Vector2 _StartPosition, Vector2 _StartDirectionalVector, float _StartVectorVelocityfloat,
                            Vector2 _NewTargetLocation, float DampeningOnOriginalSPeed_GraterThanOne = 1)
        {
            LerpIsComplete = false;
            FullBlendTimeForNewVector = _FullBlendTime;
            NewTargetLocation = (_NewTargetLocation - _StartPosition);
            // Applied once per update rather than per second: a value of 2 gives 0.5, which halves
            // the speed on each call, and the default of 1 leaves the speed unchanged.
            Dampening = 1 / DampeningOnOriginalSPeed_GraterThanOne;
            StartVectorVelocity = _StartVectorVelocityfloat;
            StartDirectionalVector = _StartDirectionalVector;
            OriginalCurvePercent = 1.0f;
            Original_TimeToFullyBlendCurves = _TimeToFullyBlendCurves;
            sincurveforblend = _sincurveforblend;
        }

        public void UpdateDualPathLerper(float DeltaTime)
        {
            if (!LerpIsComplete)
            {
                if (CurrentBlendTime_ForNewVector < FullBlendTimeForNewVector)
                {
                    if (StartVectorVelocity != 0 && OriginalCurvePercent > 0)
                    {
                        CurrentUnalterredPosition += StartDirectionalVector * (StartVectorVelocity * DeltaTime * OriginalCurvePercent);
                        StartVectorVelocity *= Dampening; // dampen origina speed vector
                        // For example, 100 halved on every call drops to about 0.00076 after 17
                        // calls and is then zeroed, which also skips the drift step from then on.
                        if (Math.Abs(StartVectorVelocity) < 0.001f) // zero out speed once original vector is no longer should be considered, cpu cost is negligable but less calls to dumb maths
                            StartVectorVelocity = 0;
                    }

                    CurrentBlendTime_ForNewVector += DeltaTime;
                    // For example, a FullBlendTime of 2 with 0.5 s elapsed gives 0.25 before the
                    // curve reshapes it.
                    float LerpAmont = CurrentBlendTime_ForNewVector / FullBlendTimeForNewVector;
                    LerpAmont = SinCurves.GetCustomCurve(LerpAmont, sincurveforblend);
                    CurrentOffsetFromStart = CurrentUnalterredPosition + ((NewTargetLocation - CurrentUnalterredPosition) * LerpAmont);
                }

                if (CurrentBlendTime_ForNewVector >= FullBlendTimeForNewVector)
                {
                    CurrentOffsetFromStart = NewTargetLocation;
                    LerpIsComplete = true;
                }

                if (!LerpIsComplete)
                {
                    if (TimeToFullyBlendCurves < Original_TimeToFullyBlendCurves)
                    {
                        TimeToFullyBlendCurves += DeltaTime;
                        // Linear fade of the drift's weight: with 1 s to blend and 0.25 s elapsed,
                        // it becomes 0.75. It is computed after the move, so the first update
                        // drifts at full weight.
                        OriginalCurvePercent = 1.0f - (TimeToFullyBlendCurves / Original_TimeToFullyBlendCurves);
                    }
                    else
                        OriginalCurvePercent = 0;
                }
            }
        }
    }
}
