using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;



namespace GalvoVio {
    public class SinOscillator {

        public static float OscillateWithSin(ref float time, float speed, float DeltaTime) {
            //Translate Sin Timer .. This will run between 1.0f to -1.0f..
            float TranslatedSinValue = 0.0f;
            // The sample uses time before it advances, so the first call returns 0. speed is in
            // cycles per unit of time.
            TranslatedSinValue = (float)Math.Sin(time * 2.0f * 3.14159f * speed);

            time += DeltaTime;
            return TranslatedSinValue;
        }


    }
}
