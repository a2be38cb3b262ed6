/*
 * Moves a point along a jump from a take-off point to a randomly shifted landing point. X advances
 * at a constant speed, Y blends linearly from the start height to the landing height, and a sine
 * offset scaled by JumpHeight is laid on top. StartJump fills in the jump and sets Active;
 * UpdateJumpAction is then called each frame and returns the new position up to the landing frame.
 */
using Microsoft.Xna.Framework;
using System;

namespace GalvoVio.Objects
{
    /// <summary>
    /// Recreates Chomp Jump, Move Left Right While Jumping<br />
    /// </summary>
    public class SimpleSinJumpController_Depricated
    {
        public JumpingState jumpstate;
        Vector2 StartLocation;
        Vector2 FinalLocation;
        float ForwardSSpeed;
        int IsJumpingRight; //1 is right -1 is left
        float TimerForSin;
        float SinDeltaTimeMultiplier;
        float JumpHeight;

        public Vector2 CurrentLocation;


        /// <summary>
        /// Used to Return If Jump has beened completed or has already begun<br />
        /// Since Started Jump
        /// </summary>
        public bool Active;

        public SimpleSinJumpController_Depricated()
        {
            Active = false;
        }

        public void StartJump(Vector2 _TargetLocation, Vector2 TakeOffPoint, 
            float _JumpHeight, int JumpHeightRandomWidth, Random Rnd, float HorizontalSpeed,
            int WidthOfLandingOfZone = 0)
        {
            Active = true;

            // Height is randomized around the given value: e.g. 100 with width 20 starts at 90 and
            // adds Rnd.Next(0, 20), giving 90 to 109.
            JumpHeight = _JumpHeight - JumpHeightRandomWidth * 0.5f;
            JumpHeight += Rnd.Next(0, JumpHeightRandomWidth);

            ForwardSSpeed = HorizontalSpeed;
            StartLocation = TakeOffPoint;
            FinalLocation = _TargetLocation;

            // The landing X shifts by -width / 2 (integer division) plus a random 0 to width - 1,
            // spreading landings across the zone; a width of 0 leaves it unchanged, since
            // Rnd.Next(0, 0) returns 0.
            int LandingLocPlaceOnWidth = Rnd.Next(0, WidthOfLandingOfZone);
            FinalLocation.X -= WidthOfLandingOfZone / 2;
            FinalLocation.X += LandingLocPlaceOnWidth;

            // Direction is decided against the target X before the landing shift.
            if (StartLocation.X < _TargetLocation.X)
            {
                IsJumpingRight = 1;
            }
            else
            {
                IsJumpingRight = -1;
            }

            TimerForSin = 0.5f;

            float DistanceX = Math.Abs(StartLocation.X - FinalLocation.X);
            SinDeltaTimeMultiplier = DistanceX / ForwardSSpeed;
            SinDeltaTimeMultiplier *= 0.5f;
           

            CurrentLocation = StartLocation;
            jumpstate = JumpingState.Jumping;
        }

        /// <summary>
        /// Used to update CurrentLocation<br />
        /// You will have to add CurrentLocation + GetPositionOffset in you sprite draw code
        /// </summary>
        public Vector2 UpdateJumpAction(float DeltaTime)
        {
            if (Active)
            {
                if (jumpstate == JumpingState.ApproachingJumpLocation)
                {
                    //Make sure X Not to fast
                    if (IsJumpingRight == 1)
                    {
                        if (CurrentLocation.X >= FinalLocation.X)
                        {
                            jumpstate = JumpingState.Jumping;
                            CurrentLocation.X = FinalLocation.X;
                        }
                    }
                    else
                    {
                        if (CurrentLocation.X <= FinalLocation.X)
                        {
                            jumpstate = JumpingState.Jumping;
                            CurrentLocation.X = FinalLocation.X;
                        }
                    }
                }
                if (jumpstate == JumpingState.Jumping)
                {
                    CurrentLocation.X += (ForwardSSpeed * DeltaTime * IsJumpingRight);

                    float TravelledDistance = CurrentLocation.X - StartLocation.X;

                    float LatestDistance = FinalLocation.X - StartLocation.X;
                    // Progress is the fraction of the horizontal gap covered, mapped into 0.5 to 1
                    // for TimerForSin, and it divides by landing X minus start X, so the two must
                    // differ. E.g. start (0, 100), landing (200, 50) and X at 100 give fraction
                    // 0.5, timer 0.75 and baseY = 100 + (-50) * 0.5 = 75.
                    TimerForSin = TravelledDistance / LatestDistance;
                    TimerForSin *= 0.5f;
                    TimerForSin += 0.5f;

                    float SinOffset = SinOscillator.OscillateWithSin(ref TimerForSin, 1, 0);
                    float baseY = StartLocation.Y;
                    //difference between TARGET POINT AND STARTING GRAVE
                    float Difference_BetweenTargetpoint_AndStartRegion = (FinalLocation.Y) - StartLocation.Y;
                    baseY += (Difference_BetweenTargetpoint_AndStartRegion) * ((TimerForSin - 0.5f) * 2);

                    // The sine offset is negated before scaling, so a positive SinOffset lowers Y,
                    // which is upward on a Y-down screen.
                    CurrentLocation.Y = baseY + SinOffset * (-JumpHeight);

                    // Landing snaps to FinalLocation and clears Active; from then on the method
                    // returns Vector2.Zero instead of a position.
                    if (TimerForSin >= 1f)
                    {
                        jumpstate = JumpingState.JumpComplete;
                        CurrentLocation = FinalLocation;
                        Active = false;
                    }
                }
                return CurrentLocation;
            }
            return Vector2.Zero;
        }
    }
}
