/*
 * Wraps SinOscillator.OscillateWithSin with its own timer, speed and scale, storing the scaled
 * result in CurrentOffset on each update.
 */
using System;

namespace GalvoVio.Objects
{
    public class SinSocillator
    {
        float XScale;
        float XTimer;
        float XSpeed;

        public float CurrentOffset;

        public SinSocillator(float _XSpeed, float _XScale = 1f)
        {
            XSpeed = _XSpeed;
            XScale = _XScale;
        }

        public void SetRandomStart(Random Rnd)
        {
            // A random starting timer between 0 and 6.5 keeps instances created together from
            // moving in step.
            XTimer = MathStuff.getRandomFloat(0, 6.5f, Rnd);
        }

       public void UpdateDualSinOscillator(float DeltaTime)
        {
            CurrentOffset = SinOscillator.OscillateWithSin(ref XTimer, XSpeed, DeltaTime)* XScale;
        }
    }
}
