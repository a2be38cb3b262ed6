/*
 * Simulates one point bouncing on a horizontal floor, where a larger Y is lower on screen. Gravity
 * pulls it down, and each floor hit reflects and damps the vertical speed and damps the sideways
 * speed. After a set number of bounces it stops. Callers add the returned per-frame change to
 * their own position.
 */
using Microsoft.Xna.Framework;

namespace GalvoVio.Particles
{
    public class BounceController
    {
        float Gravity;
        float HorizontalDirection;
        float HorizontalMultiplierOnBouce;
        float VerticalMultiplierOnBouce;
        int MaxBounces;
        float GroundY;

        float VerticalVelocity;

        public Vector2 CurrentLoc;

        public bool IsActive;

        /// <summary>
        /// ForceStartingVelocity is the initial vertical speed, so a negative value moves the point
        /// upward first.
        /// </summary>
        public BounceController(Vector2 StartPosition, float _HorizontalDirection, float _GroundY = 0, float _VerticalMultiplierOnBouce = 0.3f, float _HorizontalMultiplierOnBouce = 0.5f, float ForceStartingVelocity = 150, float _Gravity = 500,int _MaxBounces = 5)
        {
            
            IsActive = true;
            CurrentLoc = StartPosition;
            Gravity = _Gravity;
            HorizontalDirection = _HorizontalDirection;
            HorizontalMultiplierOnBouce = _HorizontalMultiplierOnBouce;
            VerticalMultiplierOnBouce = _VerticalMultiplierOnBouce;
            MaxBounces = _MaxBounces;
            GroundY = _GroundY;
            VerticalVelocity = ForceStartingVelocity;
        }

        public void ForceGroundY(float NewGroundY)
        {
            GroundY = NewGroundY;
        }

        public void ForceSetMaxBounces(int NewMaxBounces)
        {
            MaxBounces = NewMaxBounces;
        }

        public void ForceSetGravity(int NewGravity_Default500)
        {
            Gravity = NewGravity_Default500;
        }

        public Vector2 UpdateBounceController_GetChangeFromLastFrame(float DeltaTIme)
        {
            if (IsActive) {

                Vector2 oldPos = CurrentLoc;

                // Velocity is updated before position, so this frame's gravity already affects
                // this frame's move.
                VerticalVelocity += Gravity * DeltaTIme;
                
                CurrentLoc.Y += VerticalVelocity * DeltaTIme;
                CurrentLoc.X += HorizontalDirection * DeltaTIme;

                if (CurrentLoc.Y > GroundY) {
                    CurrentLoc.Y = GroundY;

                    // The speed is reflected and scaled: a hit at 200 leaves -60 with the default
                    // 0.3, and a sideways speed of 100 becomes 50.
                    VerticalVelocity = -VerticalVelocity;
                    VerticalVelocity *= VerticalMultiplierOnBouce;
                    HorizontalDirection *= HorizontalMultiplierOnBouce;

                    // The check comes before the decrement. With MaxBounces 5, the point stops on
                    // its sixth floor hit, when the count has already reached 0.
                    if (MaxBounces == 0) {
                        IsActive = false;

                    }

                    MaxBounces--;

                }

                return CurrentLoc - oldPos;
            }
            else {
                return Vector2.Zero;

            }
        }



    }

}
