/*
 * Moves a float toward a target under constant acceleration, like something falling, and snaps it
 * onto the target once it gets there. SetCrashLerper must be called to arm it. UpdateCrashLerper
 * is then called each frame, and it returns true only on the frame the target is reached.
 */
using Microsoft.Xna.Framework;


namespace GalvoVio {
    public class CrashLerper {
        public float CurrentValue = 0.0f;
        public float TargetValue = 0.0f;
        float Speed = 0.0f;
        float Acceleration = 0.0f;
        public bool Active = false;


        public void SetCrashLerper(bool SetStartingPosition = true, float _Acceleration = 50.0f , float _StartValue = 0.0f, float _TargValue = 1.0f, float StartingSpeed = 0.0f ) {
        
            Acceleration = _Acceleration;
            Speed = StartingSpeed;
            TargetValue =  _TargValue;
            Speed = StartingSpeed;
            if (SetStartingPosition) {
                CurrentValue = _StartValue;
            }
            // The sign of the acceleration is flipped when the target lies below the current
            // value, so the speed builds toward the target in either direction.
            if (CurrentValue > TargetValue) {
                //Minus Acceleration
                Acceleration = - Acceleration;
            }
            Active = true;
        }

        public bool UpdateCrashLerper(float DeltaTime) {

            bool LerpFinished = false;
            if (Active) {

                Speed += Acceleration * DeltaTime;
                CurrentValue += Speed * DeltaTime;
                // The move ends once the value is at or past the target in the direction it is
                // moving. It is then snapped onto the target and Active is cleared, so later
                // updates return false.
                if ( ((CurrentValue >= TargetValue) && (Speed > 0.0f)) || ((CurrentValue <= TargetValue) && (Speed < 0.0f)) ) {
                    Active = false;
                    CurrentValue = TargetValue;
                    LerpFinished = true;
                }
            }
            return LerpFinished;
        }

    }
}
