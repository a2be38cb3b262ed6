/*
 * Produces a value that drifts between random targets. It owns a linear lerper and a smoothed
 * lerper, advances only the one chosen by UseLinearLerpNotSmoothed, and returns that one's Value.
 * A countdown, TimeToEvent, sets a new blend target and draws a new random wait whenever it runs
 * out; with DoNotMoveUntilReachingTarget the countdown runs only while the chosen lerper sits at
 * its target. SetLightningMode adds a random peak value that is handed to the linear lerper before
 * each new target.
 */
using Microsoft.Xna.Framework;
using GalvoVio.Lerp;
using System;

namespace GalvoVio.Objects
{
    public class RanomizedNoise
    {
        float MinTimeBeforeCycle;
        float MaxTimeBeforeCycle;

        float TargetValueMin;
        float TargetValueMax;

        float MinBlendTime;
        float MaxBlendTime;

        float LightningPeaxMin;
        float LightningPeakMax;
        bool UsingLightningMode;
        float TimeToEvent;

        TimeBasedLiniarLerp_UsedinCLR linearlerper;
        bool DoNotMoveUntilReachingTarget;

        TimeBasedSmoothedLerp timebasedSmoother;
        bool UseLinearLerpNotSmoothed;

        public RanomizedNoise(float _MinTimeBeforeCycle, float _MaxTimeBeforeCycle, float _TargetValueMin, float _TargetValueMax,
            float _MinBlendTime, float _MaxBlendTime, Random Rnd, bool _DoNotMoveUntilReachingTarget = false, bool _UseLinearLerpNotSmoothed = true)
        {
            UseLinearLerpNotSmoothed = _UseLinearLerpNotSmoothed;
            MinTimeBeforeCycle = _MinTimeBeforeCycle;
            MaxTimeBeforeCycle = _MaxTimeBeforeCycle;

            TargetValueMin = _TargetValueMin;
            TargetValueMax = _TargetValueMax;

            MinBlendTime = _MinBlendTime;
            MaxBlendTime = _MaxBlendTime;

            UsingLightningMode = false;

            linearlerper = new TimeBasedLiniarLerp_UsedinCLR();
            // Both lerpers are seeded with a random value from the target range, whichever one
            // ends up used.
            linearlerper.SetValues(MathStuff.getRandomFloat(TargetValueMin, TargetValueMax, Rnd));

            DoNotMoveUntilReachingTarget = _DoNotMoveUntilReachingTarget;

            timebasedSmoother = new TimeBasedSmoothedLerp();
            timebasedSmoother.SetValues(MathStuff.getRandomFloat(TargetValueMin, TargetValueMax, Rnd));
        }

        public void SetLightningMode(float _LightnongPeakMin, float _LightnongPeakMax)
        {
            UsingLightningMode = true;
            LightningPeaxMin = _LightnongPeakMin;
            LightningPeakMax = _LightnongPeakMax;
        }

        void SetUpNewBehacior(Random Rnd)
        {
            // A random wait is drawn only when the range is non-empty; otherwise the minimum is
            // used as a fixed wait.
            if (MaxTimeBeforeCycle > MinTimeBeforeCycle)
            {
                TimeToEvent = MathStuff.getRandomFloat(MinTimeBeforeCycle, MaxTimeBeforeCycle, Rnd);
            }
            else
            {
                TimeToEvent = MinTimeBeforeCycle;
            }
        }

        void SetNewFadeTarget(Random Rnd)
        {
            if (UsingLightningMode)
            {
                float LightningTimeHighlight = MathStuff.getRandomFloat(LightningPeaxMin, LightningPeakMax, Rnd);
                // The lightning peak goes only to the linear lerper, just before its new blend is
                // set, so in smoothed mode it does not reach the returned value.
                linearlerper.SetValues(LightningTimeHighlight);
            }
            // The linear lerper gets a new random blend time and target even in smoothed mode.
            linearlerper.SetValues(true, MathStuff.getRandomFloat(MinBlendTime, MaxBlendTime, Rnd), 0, MathStuff.getRandomFloat(TargetValueMin, TargetValueMax, Rnd));

            if (!UseLinearLerpNotSmoothed)
            {
                // The smoother is handed its own current Value together with a fresh random
                // duration and target.
                timebasedSmoother.SetTimeBasedSmoothedLerp(MathStuff.getRandomFloat(MinBlendTime, MaxBlendTime, Rnd),
                    CurveTypeForSinLerp.EaseInAndOut_Smooth, timebasedSmoother.Value, MathStuff.getRandomFloat(TargetValueMin, TargetValueMax, Rnd));
            }
        }

        public float UpdateRanomizedNoise(float DeltaTime, Random Rnd)
        {
            if(!UseLinearLerpNotSmoothed)
            {
                timebasedSmoother.UpdateTimeBasedSmoothedLerp(DeltaTime);
            }
            else
                linearlerper.UpdateTimeBasedLinearLerp(DeltaTime);
            // TimeToEvent starts at 0, so without DoNotMoveUntilReachingTarget the first update
            // already sets a new target; with it, nothing changes until the chosen lerper's Value
            // equals its target exactly.
            if (DoNotMoveUntilReachingTarget)
            {
                bool MoveControl = false;
                if(!UseLinearLerpNotSmoothed)
                {
                    if (timebasedSmoother.Value == timebasedSmoother.TargetValue)
                    {
                        MoveControl = true;
                    }
                }
                else
                {
                    if (linearlerper.TargetValue == linearlerper.Value)
                    {
                        MoveControl = true;
                    }
                }
                if (MoveControl)
                {
                    TimeToEvent -= DeltaTime;
                    if (TimeToEvent <= 0)
                    {
                        SetNewFadeTarget(Rnd);
                        SetUpNewBehacior(Rnd);
                    }
                }
            }
            else
            {
                TimeToEvent -= DeltaTime;
                if (TimeToEvent <= 0)
                {
                    SetNewFadeTarget(Rnd);
                    SetUpNewBehacior(Rnd);
                }
            }
            if (!UseLinearLerpNotSmoothed)
            {
                return timebasedSmoother.Value;
            }
            return linearlerper.Value;
        }
    }
}
