/*
 * Eases a Vector2 toward a target through LerpMath.LerpVector, keeping that method's ramp timer
 * between calls.
 */
using Microsoft.Xna.Framework;

namespace GalvoVio.Lerp
{
    public class VectorLerper
    {
        float LerpTimer;
        public float MultiplySpeed;

        public Vector2 Value;
        public Vector2 TargetValue;

        public float EaseOutSpeed;
        public float EaseInSpeed;

        public void SetLerp(bool SetStartingSize, Vector2 StartSize, Vector2 TargetSize, float SpeedMult, bool ForceResetSpeed = false)
        {
            // Setting the same target again, for example on every frame, keeps the ramp going
            // instead of restarting it.
            if (TargetSize != TargetValue || ForceResetSpeed)
                LerpTimer = 0;

            MultiplySpeed = SpeedMult;

            TargetValue = TargetSize;

            if (SetStartingSize == true)
                Value = StartSize;

            EaseOutSpeed = 0.5f;
            EaseInSpeed = 0.5f;
        }

        /// <summary>
        /// Returns TRUE if very close to target value
        /// </summary>
        public bool UpdateLerpHandler(float DeltaTime)
        {
            // Returns true only when Value already matches the target at the start of the call, so
            // the call that reaches the target still returns false.
            bool LerpIsComplete = false;
            if (TargetValue != Value)
            {
                // MultiplySpeed scales the time passed on, which speeds up or slows down the whole
                // ease.
                LerpMath.LerpVector(DeltaTime * MultiplySpeed, EaseInSpeed, EaseOutSpeed, ref LerpTimer, TargetValue, ref Value);
            }
            else
                LerpIsComplete = true;

            return LerpIsComplete;
        }
    }
}
