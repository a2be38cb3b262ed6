/*
 * Draws a string through SpriteBatch with optional black drop shadows. SetText stores the text,
 * measures it with the font and sets DrawOrigin's X for left, centre or right alignment, and
 * SetVerticalAllignment then sets its Y. DrawText draws using the object's location, colour,
 * alpha, scale and rotation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace GalvoVio.Objects
{
    public class TextObject : BObject
    {
        Vector2 StringSize;
        public string StringToDraw { get { return stringToDraw; } set { stringToDraw = value; } }

        public Vector2 MeasuredStringSize { get { return StringSize; } }
        public string stringToDraw = string.Empty;

        public TextObject()
        {
            fAlpha = 1;
            fTargetAlpha = 1;
            SetAllColours(1, 1, 1);
            scale = 1;
        }

        public void SetText(string StringToDraw, SpriteFont FontThatWillBeUsedToDraw, 
            bool CenterJustify, bool RightJustify = false, bool ForceUpperCase = false,
           string StringToMeasure = "")
        {
            stringToDraw = StringToDraw;
            if (ForceUpperCase)
            {
                stringToDraw = stringToDraw.ToUpper();
            }

            // An empty StringToMeasure means the drawn text is measured; passing another string
            // bases the alignment on that string's size instead.
            if (StringToMeasure == string.Empty)
            {
                StringToMeasure = stringToDraw;
            }
            StringSize = FontThatWillBeUsedToDraw.MeasureString(StringToMeasure);
            // Centre wins when both flags are set. Each branch sets Y to 0, so
            // SetVerticalAllignment must come after SetText; e.g. a 200 x 40 measure centred gives
            // (100, 0), and 0.5 then makes it (100, 20).
            if (CenterJustify)
            {
                DrawOrigin = new Vector2(StringSize.X * 0.5f, 0);
            }
            else
            if (RightJustify)
            {
                DrawOrigin = new Vector2(StringSize.X, 0);
            }
            else
            {
                DrawOrigin = Vector2.Zero;
            }
        }

        public void SetVerticalAllignment(float PercentZero_ToOne)
        {
            DrawOrigin.Y =  StringSize.Y *PercentZero_ToOne;
        }

        public void DrawText(SpriteFont font, SpriteBatch spritebatch, Vector2 Offset,
            bool DrawWithDropShadow)
        {
            // This overload always asks for the full three-copy shadow when a shadow is drawn.
            DrawText(stringToDraw, font, Offset, scale, vLocation,
                GetColour(), fAlpha, spritebatch, DrawWithDropShadow, true);
        }

        /// <summary>
        /// DONT INCLUDE GET COLOR(0 )IN PARAM
        /// </summary>
        public void DrawText(string stringToDraw, SpriteFont BigFont, Vector2 Offset, float scale, Vector2 Location, Color clr, float Alpha, SpriteBatch spritebatch,
                bool DrawWithDropShadow, bool drawFullShadow)
        {
            // The parameters scale and stringToDraw hide the fields of the same name, so only the
            // passed values are used here, while Rotation and DrawOrigin still come from the
            // object.
            scale = RenderMath.Rescale(scale);


            Location = RenderMath.Reposition(Location + Offset);

            if (DrawWithDropShadow)
            {
                // Shadow copies are drawn first so the main text covers them. Their offset is
                // ScreenResolution.X / 400, e.g. 4.8 for a 1920-wide resolution, and the full
                // shadow adds right-only and down-only copies to the diagonal one.
                spritebatch.DrawString(
                    BigFont,
                    stringToDraw,
                    Location + new Vector2(Game1.ScreenResolution.X / 400f, Game1.ScreenResolution.X / 400f), Color.Black * Alpha, Rotation, DrawOrigin, scale, SpriteEffects.None, 0);
                if (drawFullShadow)
                {
                    spritebatch.DrawString(
                        BigFont,
                        stringToDraw,
                        Location + new Vector2(Game1.ScreenResolution.X / 400f, 0), Color.Black * Alpha, Rotation, DrawOrigin, scale, SpriteEffects.None, 0);


                    spritebatch.DrawString(
                        BigFont,
                        stringToDraw,
                        Location + new Vector2(0, Game1.ScreenResolution.X / 400f), Color.Black * Alpha, Rotation, DrawOrigin, scale, SpriteEffects.None, 0);
                }
            }

            spritebatch
                .DrawString(
                BigFont,
                stringToDraw,
                Location, clr * Alpha, Rotation,
                DrawOrigin,
                scale,
                SpriteEffects.None, 0);
        }
    }
}
