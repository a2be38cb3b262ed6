/*
 * Moves a balloon horizontally across the screen with a randomised sine sway. SetUp picks a side,
 * a height, a speed and sway parameters. UpdateBalloonFlightController then advances the position
 * each frame and returns its screen-space point for hit tests. It also deactivates the balloon
 * once it passes the far edge. Edge checks assume a screen width of 1024.
 */
using System;
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace CampaignClicker.GameWindow.SpecialBalloons.Balloons
{
    class BalloonFlightController
    {
        Boolean StartedLeft_GoingRight;
        public Vector2 Position;

        GalvoVio.Objects.DualSinOscillator Oscillator;

        float Speed;
        /// <summary>
        /// Read by Ballon each frame for drawing. It may be damped below the oscillator's value
        /// while the sway fades in.
        /// </summary>
        public  Vector2 SinOffset;

        /// <summary>
        /// Runs from 0 to 1 and scales the sway so it grows in gradually while the balloon is on
        /// screen.
        /// </summary>
        float SinMultForEnsureingNoOnScreenSpawn;
        /// <summary>
        /// Half of the scaled balloon width, used as the off-screen margin on both edges.
        /// </summary>
        float Width;

        float DeathTimer;

        public BalloonFlightController() { }

        public void SetUp(ref Vector2 vlocation, float WidthOfEntireBalloonWithScale) 
        {
            Width = WidthOfEntireBalloonWithScale * 0.5f;
            SinMultForEnsureingNoOnScreenSpawn = 0;
            // Converts screen x=0 and x=1024 to world space so the spawn point sits just beyond a
            // visible edge.
            Vector2 Left = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
            Vector2 Panel = RenderMath.TranslateScreenSpaceToWorldSpace(new Vector2(1024, 0));

            Oscillator = new GalvoVio.Objects.DualSinOscillator(MathStuff.getRandomFloat(0.1f, .4f, Game1.Rnd), 
                MathStuff.getRandomFloat(0.1f, .4f, Game1.Rnd), Game1.Rnd.Next(10,50), Game1.Rnd.Next(10, 50));

            StartedLeft_GoingRight = Game1.Rnd.Next(0, 2) == 0;

            // Defaults to starting past the right edge. Random.Next excludes its upper bound, so Y
            // ranges from -300 to -201.
            vlocation = new Vector2(Panel.X + Width, Game1.Rnd.Next(-300, -200));

            if (StartedLeft_GoingRight) 
            {
                vlocation.X = Left.X - Width;
            }

            // Speed ranges from 20 to 39 units per second and is negated for right-to-left
            // flights.
            Speed = Game1.Rnd.Next(20, 40);
            if (!StartedLeft_GoingRight)
            {
                Speed *= -1;
            }

            DeathTimer = 0;
        }

        public Vector2 UpdateBalloonFlightController(ref Vector2 vlocation, float DeltaTime, ref Boolean bActive)
        {
            vlocation.X += Speed * DeltaTime;

            Oscillator.UpdateDualSinOscillator(DeltaTime);
            SinOffset = Oscillator.CurrentOffset;

            Vector2 CurrentPosition = RenderMath.TranslateWorldSpaceToScreenSpace(vlocation + SinOffset);


            if (SinMultForEnsureingNoOnScreenSpawn < 1)
            {
                // If the balloon is off screen, the sway switches to full at once. On screen, it
                // ramps over about one second of accumulated DeltaTime. CurrentPosition was
                // computed before this damping, so only the drawn offset is reduced.
                if (CurrentPosition.X < -Width || CurrentPosition.X > 1024 + Width)
                {
                    SinMultForEnsureingNoOnScreenSpawn = 1;
                }
                else 
                {
                    SinOffset *= SinMultForEnsureingNoOnScreenSpawn;
                    SinMultForEnsureingNoOnScreenSpawn += DeltaTime;
                }
            }


            // Only the exit edge in the direction of travel counts, so the spawn edge never ends a
            // flight.
            if (StartedLeft_GoingRight)
            {
                if (CurrentPosition.X > 1024 + Width)
                {
                    DeathTimer += DeltaTime;
                }
            }
            else 
            {
                if (CurrentPosition.X < -Width)
                {
                    DeathTimer += DeltaTime;
                }
            }

            // Any positive time past the edge deactivates the balloon. For example, going right
            // with Width 20, a screen X of 1045 ends the flight on that frame.
            if (DeathTimer > 0) 
            {
                bActive = false;
            }
            return CurrentPosition;
        }

        

    }
}
