/*
 * Produces a 2D offset from two independent sine oscillators, one per axis, each with its own
 * speed, scale and timer advanced through SinOscillator.OscillateWithSin.
 */
using Microsoft.Xna.Framework;
using System;

namespace GalvoVio.Objects
{
    public class DualSinOscillator
    {
        float YScale;
        float XScale;
        float XTimer;
        float YTimer;
        float XSpeed;
        float YSpeed;
        public Vector2 CurrentOffset;
        public DualSinOscillator(float _XSpeed, float _YSpeed, float _XScale = 1, float _YScale = 1)
        {
            XSpeed = _XSpeed;
            YSpeed = _YSpeed;


            XScale = _XScale;
            YScale = _YScale;


        }

        public void SetRandomStart(Random Rnd)
        {
            // Random starting timers keep several oscillators from moving in step.
            YTimer = MathStuff.getRandomFloat(0.0f, 6.5f, Rnd);
            XTimer = MathStuff.getRandomFloat(0.0f, 6.5f, Rnd);
        }
        public void UpdateDualSinOscillator(float DeltaTime)
        {
            CurrentOffset.X = SinOscillator.OscillateWithSin(ref XTimer, XSpeed, DeltaTime) * XScale;
            CurrentOffset.Y = SinOscillator.OscillateWithSin(ref YTimer, YSpeed, DeltaTime) * YScale;
        }
    }
}
