/*
 * Measures text with a SpriteFont.
 */
using System;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio.Rendering;

namespace GalvoVio.Text
{
    public class Measure_String
    {
        /// <summary>
        /// Appends 'x' until the scaled width is at least TargetMaxWidth + 60, so the returned
        /// string is the shortest run of 'x' that clears that width.
        /// </summary>
        public static string SetStringLength_ForOrientationSnappedPixelScale(float TargetMaxWidth, float BaseScale, SpriteFont spritefont)
        {
            float TestWidth = 0;
            string StringBeingMeasured = "";

            // Scale from OrientationMath that is applied to every measured width.
            float Modifier = OrientationMath.GetResolutionSnappedScaleToMatchRotation(BaseScale);
            while (TestWidth < TargetMaxWidth + 60)
            {
                StringBeingMeasured += "x";
                TestWidth = spritefont.MeasureString(StringBeingMeasured).X * Modifier;

            }
            return StringBeingMeasured;
        }
        internal static Vector2 MeasuerstringFromBuilder(StringBuilder builder, SpriteFont GameFont, ref string TextAsString_WithStrippedCharacters)
        {
            TextAsString_WithStrippedCharacters = "";

            Vector2 Return = Vector2.Zero;
            try
            {
                TextAsString_WithStrippedCharacters = Convert.ToString(builder);
                // On success, the ref string holds the full text.
                return Return = GameFont.MeasureString(TextAsString_WithStrippedCharacters);
            }
            catch
            {

            }

          
            // Fallback after MeasureString throws, as SpriteFont does for a character it lacks
            // when it has no default character. Only characters the font contains are kept, so
            // three characters with the middle one missing from the font measure as the outer two,
            // and the stripped text is returned through the ref parameter.
            TextAsString_WithStrippedCharacters = "";
            for (int i = 0; i < builder.Length; i++)
            {
                if(GameFont.Characters.Contains(builder[i]))
                TextAsString_WithStrippedCharacters +=  builder[i].ToString();
            }

            Return = GameFont.MeasureString(TextAsString_WithStrippedCharacters);
            return Return;
        }
    }
}
