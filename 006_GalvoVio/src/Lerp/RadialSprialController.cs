/*
 * Spins a ring of RadialObject items around a shared origin and eases the ring's rotation speed
 * and radius toward targets that can be set at any time. Setup spaces the items evenly in angle
 * and converts the full-circle time into radians per second. Each UpdateRadialController call
 * rotates every item by the current speed, applies the current radius, then steps speed and radius
 * toward their targets. The static Lerp methods do the easing: the float and Vector2 forms wrap
 * their value in a Vector3 and pass it to LerpVector3, which keeps one ramp timer per eased value
 * in the caller's field.
 */
using System;
using Microsoft.Xna.Framework;
using System.Linq;

namespace GalvoVio.Lerp
{
    public class RadialSprialController
    {
        Vector2 OriginForSpin;

        public RadialObject[] RadialObjects;
        float Radius = 0;

        float RotationSpeed = 0;
        float LerpTimerForSpeed = 0;
        float TargetSpeed = 0;
        float SpeedTransitionRate = 0;   
        
        float LerpTimerFor_Radius = 0;
        float TargetRadius = 0;   
        float DIstanceTransitionRate = 0;

        public void CreateEvenlySpacedRadialController(int NumberOfThings, Vector2 _OriginForSpin, float _FullCircleRotationTime, float _Radius)
        {
            SpeedTransitionRate = 1;
            DIstanceTransitionRate = 1;

            OriginForSpin = _OriginForSpin;
            RadialObjects = new RadialObject[NumberOfThings];
            // For example, 4 items are π/2 apart, at angles 0, π/2, π and 3π/2.
            float AngleBetweenEach = (MathHelper.Pi * 2) / (float)NumberOfThings;
            float AngleToSet = 0;

            // For example, a 2 second full circle gives π radians per second.
            RotationSpeed = (MathHelper.TwoPi / _FullCircleRotationTime);
            TargetSpeed = RotationSpeed;

            Radius = _Radius;
            TargetRadius = Radius;

            for (int i=0; i<RadialObjects.Length; i++)
            {
                RadialObjects[i] = new RadialObject();
                RadialObjects[i].SetUpRadialObject(OriginForSpin, AngleToSet, Radius);
                AngleToSet += AngleBetweenEach;
            }

        }

        public float GetRotationSpeed()
        {
            return RotationSpeed;
        }

        public void SetNewRadius(float NewRadius, float TransitionSpeed)
        {
            // The ramp timer restarts only when no radius transition is under way. Retargeting in
            // the middle of a transition keeps the current ramp, so the motion does not slow back
            // down.
            if (TargetRadius == Radius)
            {
                if (NewRadius != TargetRadius)
                    LerpTimerFor_Radius = 0;
            }
            
            TargetRadius = NewRadius;
            DIstanceTransitionRate = TransitionSpeed;
        }

        public void SetNewSpeed(float NewTimePerRotation, float TrasitionSpeed)
        {
            // A rate of -1 skips easing and assigns the passed value as it is to both speed
            // fields.
            if (TrasitionSpeed == -1)
            {
                TargetSpeed = NewTimePerRotation;
                RotationSpeed = NewTimePerRotation;
                return;
            }

            float NewSpeedSet = (MathHelper.TwoPi / NewTimePerRotation);

            if (TargetSpeed == RotationSpeed)
            {
                if (TargetSpeed != NewSpeedSet)
                    LerpTimerForSpeed = 0;
            }

            TargetSpeed = NewSpeedSet;
            SpeedTransitionRate = TrasitionSpeed;
        }

        public bool AreLerpsComplete()
        {
            bool ReturnBool = false;
            // Exact equality works because LerpVector3 snaps each component to its target once it
            // is within 0.001.
            if (TargetSpeed == RotationSpeed &&
                TargetRadius == Radius)
            {
                ReturnBool = true;
            }

            return ReturnBool;
        }

        public void UpdateRadialController(float DeltaTime)
        {
            for (int i = 0; i < RadialObjects.Length; i++)
            {
                RadialObjects[i].AngleInRadians += RotationSpeed * DeltaTime;
                RadialObjects[i].Radius = Radius;
                RadialObjects[i].UpdatePosition();
            }

            if (TargetSpeed != RotationSpeed)
            {
                // The transition rate scales the time passed in, so a rate of 2 doubles both the
                // ramp and the approach.
                LerpFloat(DeltaTime * SpeedTransitionRate, 0.5f, 0.5f, ref LerpTimerForSpeed, TargetSpeed, ref RotationSpeed);
            }
            if (Radius != TargetRadius)
            {
                LerpFloat(DeltaTime * DIstanceTransitionRate, 0.5f, 0.5f, ref LerpTimerFor_Radius, TargetRadius, ref Radius);
            }
    
        }


        public static void LerpFloat(float DeltaTime, float EaseOutSpeed, float EaseInSpeed, ref float LerpTimer, float TargetValue, ref float Value)
        {
            Vector2 NewTargetLocation = new Vector2(TargetValue, 0);
            Vector2 OldLocation = new Vector2(Value, 0);
            LerpVector(DeltaTime, EaseOutSpeed, EaseInSpeed, ref LerpTimer, NewTargetLocation, ref OldLocation);
            Value = OldLocation.X;
        }


        public static void LerpVector(float DeltaTime, float EaseOutSpeed, float EaseInSpeed, ref float LerpTimer, Vector2 vTargetLocation, ref Vector2 vLocation)
        {
            Vector3 InOutVector = new Vector3(vLocation.X, vLocation.Y, 0);
            LerpVector3(DeltaTime, EaseOutSpeed, EaseInSpeed, ref LerpTimer, new Vector3(vTargetLocation.X, vTargetLocation.Y, 0), ref InOutVector);
            vLocation = new Vector2(InOutVector.X, InOutVector.Y);
        }

        public static void LerpVector3_smoothed(float DeltaTime, float TotalLerpTime, Vector3 TotalDistance, ref float LerpTimer, ref float LerpModifierValue_startatzero, Vector3 vTargetLocation, ref Vector3 vLocation)
        {
            // Advances LerpTimer by the elapsed share of TotalLerpTime; for example, 0.25 s of a 1
            // s lerp adds 0.25.
            LerpTimer += (DeltaTime / TotalLerpTime);
        }

        public static void LerpVector3(float DeltaTime, float EaseOutSpeed, float EaseInSpeed, ref float LerpTimer, Vector3 vTargetLocation, ref Vector3 vLocation)
        {
                float EPSILON = 0.001f;
                if (EaseInSpeed == 0)
                    LerpTimer = 1;
                else
                {
                    // LerpTimer ramps toward 1 over EaseInSpeed seconds, and the lower clamp of
                    // 0.05 makes even the first step move. An EaseInSpeed of 0 gives full speed at
                    // once.
                    LerpTimer += DeltaTime / EaseInSpeed;
                    LerpTimer = MathHelper.Clamp(LerpTimer, 0.05f, 1);
                }

                if (vLocation != vTargetLocation)
                {
                    // Moves a fraction of the remaining distance, capped at 1 so it never
                    // overshoots. With both speeds at 0.5 and 60 updates per second, the first
                    // step moves 0.5 × 1/60 × 30 × 0.05 = 1.25% of the gap. Once the timer reaches
                    // 1 after 0.5 s, each step moves 25%.
                    vLocation = vLocation + ((vTargetLocation - vLocation) * Math.Min((EaseOutSpeed * DeltaTime * 30f * LerpTimer), 1));

                    if (Math.Abs(vLocation.X - vTargetLocation.X) < EPSILON)
                        vLocation.X = vTargetLocation.X;

                    if (Math.Abs(vLocation.Y - vTargetLocation.Y) < EPSILON)
                        vLocation.Y = vTargetLocation.Y;

                    if (Math.Abs(vLocation.Z - vTargetLocation.Z) < EPSILON)
                        vLocation.Z = vTargetLocation.Z;
                }
        }

    }

}
