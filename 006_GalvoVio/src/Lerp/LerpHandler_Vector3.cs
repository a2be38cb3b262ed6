/*
 * Eases a Vector3 toward a target through LerpMath.LerpVector3, keeping its own LerpTimer between
 * calls. SetLerp arms a move and UpdateLerpHandler is called each frame. Once movement stalls
 * within 1 unit of the target, Value is snapped onto it, and true is returned only on a later call
 * that finds Value already equal to the target.
 */
using Microsoft.Xna.Framework;

namespace GalvoVio.Lerp
{
    public class LerpHandler_Vector3
    {
        float LerpTimer;
        public float MultiplySpeed;
        public Vector3 Value;
        public Vector3 TargetValue;
        Vector3 PerviousCheckValue;

        public float EaseOutSpeed;
        public float EaseInSpeed;

        public void SetLerp(bool SetStartingSize, Vector3 StartSize, Vector3 TargetSize,
            float SpeedMult, bool ForceResetSpeed = false)
        {
            // The timer restarts only for a new target or when forced, so calling SetLerp again
            // with the same target continues the current ease instead of restarting it.
            if (TargetSize != TargetValue || ForceResetSpeed)
            {
                LerpTimer = 0;
            }

            MultiplySpeed = SpeedMult;

            TargetValue = TargetSize;
            if (SetStartingSize)
            {
                Value = StartSize;
            }

            // Both ease speeds are reset to 0.5 on every call, so values written to these public
            // fields must be set again after SetLerp.
            EaseOutSpeed = 0.5f;
            EaseInSpeed = 0.5f;
            PerviousCheckValue = Value;
        }

        public bool UpdateLerpHandler(float DeltaTime)
        {
            bool LerpComplete = false;
            if (TargetValue != Value)
            {
                LerpMath.LerpVector3(DeltaTime * MultiplySpeed, EaseInSpeed, EaseOutSpeed,
                    ref LerpTimer, TargetValue, ref Value);
                // Equality with the last recorded position means this step did not move Value;
                // only then, and only for a positive DeltaTime, is the remaining gap checked, so a
                // stall farther than 1 unit away is left as it is.
                if (PerviousCheckValue == Value)
                {
                    if (DeltaTime > 0)
                    {
                        //1 pixels or closer
                        if ((TargetValue - Value).Length() < 1)
                        {
                            Value = TargetValue;
                        }
                    }
                }
                else
                {
                    PerviousCheckValue = Value;
                }
            }
            else
            {
                LerpComplete = true;
            }

            return LerpComplete;
        }
    }
}
