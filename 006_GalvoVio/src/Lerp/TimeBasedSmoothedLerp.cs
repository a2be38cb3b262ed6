/*
 * Eases a float from a start value to a target value over a fixed time, shaping the progress with
 * one of the sine curves in SinCurves. SetTimeBasedSmoothedLerp starts a move. Each
 * UpdateTimeBasedSmoothedLerp call advances a progress value from 0 to 1 and maps it through the
 * chosen curve. SetValues pins the value instantly.
 */
namespace GalvoVio.Lerp
{
   internal class TimeBasedSmoothedLerp
    {
        float PercentThrough;
        float TimeForLerp;
        CurveTypeForSinLerp curvetype;
        float StartValue;
        public float TargetValue;

        float Speed;
        public float Value;

       
        public void SetValues(float ValueToHardSet)
        {
            // Start and target become equal, so any update still in progress keeps Value at this
            // number.
            StartValue = ValueToHardSet;
            TargetValue = ValueToHardSet;
            Value = ValueToHardSet;
        }


        public void SetTimeBasedSmoothedLerp(float _TimeForLerp, CurveTypeForSinLerp _curvetype, float _StartValue, float _TargetValue)
        {
            PercentThrough = 0;
            TimeForLerp = _TimeForLerp;
            curvetype = _curvetype;
            StartValue = _StartValue;
            TargetValue = _TargetValue;

            // A zero or negative time makes the step so large that the next update finishes the
            // move.
            if (TimeForLerp > 0)
                Speed = 1/TimeForLerp;
            else
                Speed = 1e+09f;
            Value = StartValue;
        }
        public void UpdateTimeBasedSmoothedLerp(float DeltaTime)
        {

            if (PercentThrough < 1)
            {
                // For example, a 2 s lerp gives a Speed of 0.5, so a 0.5 s step adds 0.25.
                PercentThrough = PercentThrough + (DeltaTime * Speed);
                if (PercentThrough < 1)
                {
                    // A curve type with no case here leaves Value unchanged until progress reaches
                    // 1.
                    switch (curvetype)
                    {
                        case CurveTypeForSinLerp.EaseIn:
                            Value = StartValue + (SinCurves.GetEaseinCurveValue(PercentThrough) * (TargetValue - StartValue));
                            break;


                        case CurveTypeForSinLerp.EaseOut:
                            Value = StartValue + (SinCurves.GetEaseOutCurveValue(PercentThrough) * (TargetValue - StartValue));
                            break;

                        case CurveTypeForSinLerp.EaseInAndOut_Smooth:
                            Value = StartValue + (SinCurves.GetEaseinAndOutCurveValue(PercentThrough) * (TargetValue - StartValue));
                            break;

                    }
                }

              // Snaps to the exact target, because the curve is not evaluated at 1 or beyond.
              if (PercentThrough >= 1)
                    Value = TargetValue;
            }
        }
    }

}
