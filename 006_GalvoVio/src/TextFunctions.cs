/*
 * Measures, trims, formats and draws SpriteFont text for the UI. Most drawing helpers pass
 * positions through RenderMath.Reposition and scales through RenderMath.Rescale before calling
 * SpriteBatch.DrawString, so callers give coordinates and scales in the space those methods
 * convert from. MeasureString results are in unscaled font units and are multiplied by a scale
 * wherever a pixel offset is needed. The DrawTextWithDropShadow overloads chain down to one full
 * version, filling in defaults at each step. Every drawing method calls DrawString directly, so it
 * must run between the caller's SpriteBatch Begin and End, and shadows are drawn first so the text
 * sits on top.
 */
using System;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace GalvoVio
{
    public class TextFunctions
    {
        /// <summary>
        /// Returns the factor that scales stringtodraw to the width of TargetLengthString in the
        /// same font: a 400-pixel string with a 200-pixel target gives 0.5. With clampTo1 the
        /// factor never exceeds 1, so short strings keep their size and only long ones shrink. An
        /// empty stringtodraw measures 0 wide, and float division then gives infinity, which the
        /// clamp turns into 1.
        /// </summary>
        public static float GetStringPercentageReScaledToSpecificLength(string stringtodraw, string TargetLengthString, SpriteFont ThisFont, bool clampTo1)
        {
            Vector2 ThisStringLength = ThisFont.MeasureString(stringtodraw);
            Vector2 TargetLength = ThisFont.MeasureString(TargetLengthString);
            float l_returnVal = TargetLength.X / ThisStringLength.X;
            if(clampTo1)
                l_returnVal = MathHelper.Min(1.0f, l_returnVal);
            return l_returnVal;
        }

        /// <summary>
        /// Hours absorb whole days, and seconds are rounded up using the milliseconds, so 1 day, 2
        /// h, 3 m and 4.2 s gives "26h:3m:5s".
        /// </summary>
        public static string GetTimeRemainingStatusString(TimeSpan TimeNow, TimeSpan TimeAtEnd)
        {
            TimeSpan Ts = TimeAtEnd.Subtract(TimeNow);
            string RemainingTimeStr;
            int seconds = (int)Math.Ceiling(Ts.Seconds + (Ts.Milliseconds / 1000f));
            RemainingTimeStr = Ts.Days * 24 + Ts.Hours + "h:";
            RemainingTimeStr += Ts.Minutes + "m:";
            RemainingTimeStr += seconds + "s";
            
            return RemainingTimeStr;
        }

        /// <summary>
        /// Grows a prefix one character at a time, measuring after each, until its width reaches
        /// MaxLength or the string runs out. Running out forces Width past MaxLength only to end
        /// the loop, and the original string comes back unchanged. Example with 10-pixel characters
        /// and MaxLength 32: "Hello" grows to "Hell" at 40, the crossing character is dropped to
        /// give "Hel", or "He" when the flag asks for room for one more. If MaxLength is zero or
        /// less the loop never runs and nothing is trimmed.
        /// </summary>
        public static string TrimString(float MaxLength, string StringToTrim, SpriteFont font, bool IfTrimRemoveOneExtraCharacterSoYouCanAddADashOrSomethingOutsideOfThisFunction, out bool WasTrimmed)
        {
            string ReturnString = StringToTrim;
            StringBuilder sb = new StringBuilder();
            float Width = 0;
            int i = 0;
            bool TrimDetected=false;
            WasTrimmed = false;
            while (Width < MaxLength)
            {
                if (i < StringToTrim.Length)
                {
                    sb.Append(StringToTrim[i]);
                    i++;
                    Width = font.MeasureString(sb.ToString()).X;
                    if (Width >= MaxLength)
                    {
                        TrimDetected = true;
                    }

                    
                }
                else
                {
                    Width = MaxLength + 1;
                    
                }
            }

            if (TrimDetected)
            {
                if (IfTrimRemoveOneExtraCharacterSoYouCanAddADashOrSomethingOutsideOfThisFunction)
                    sb.Remove(Math.Max(0, sb.Length - 2), Math.Min(2, sb.Length));
                else
                    sb.Remove(sb.Length-1, 1);
                WasTrimmed = true;
                ReturnString = sb.ToString();
            }

            return ReturnString;
        }

        /// <summary>
        /// Raises Location.Y by 42 percent of the scaled text height, in the caller's coordinates
        /// before Reposition, so the text sits roughly centred on that line. It then uses the
        /// nine-argument overload's defaults, including upper-casing.
        /// </summary>
        public static void DrawVerticalCentredTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont ThisFont, SpriteBatch spritebatch, bool DrawWithDropShadow, bool RightJustified)
        {
            Vector2 BoundingBox = ThisFont.MeasureString(stringToDraw) * scale;
            DrawTextWithDropShadow(stringToDraw,scale, new Vector2(Location.X, Location.Y -= BoundingBox.Y * 0.42f), clr,Alpha, ThisFont, spritebatch, DrawWithDropShadow, RightJustified);
        }

        public static void DrawTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont ThisFont, SpriteBatch spritebatch, bool DrawWithDropShadow, bool RightJustified)
        {
            // Fills in upper-case conversion, top anchoring and shadow alpha 1. The following
            // overloads switch on Reposition/Rescale and leave the full shadow off.
            DrawTextWithDropShadow(stringToDraw, scale, Location, clr, Alpha, ThisFont, spritebatch, DrawWithDropShadow, RightJustified, true, 1, 0);
        }

        // handleMiddle = 0 is Top, 1 = middle, 2 = bottom
        public static void DrawTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont ThisFont, SpriteBatch spritebatch, bool DrawWithDropShadow, bool RightJustified, bool ConvertToUpper, float DropShadowAlpha, int VerticalHandle_Top_Middle_Bottom)
        {
            DrawTextWithDropShadow(stringToDraw, scale, Location, clr, Alpha, ThisFont, spritebatch, DrawWithDropShadow, RightJustified, ConvertToUpper, 1, VerticalHandle_Top_Middle_Bottom,true);
        }

        public static void DrawTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont ThisFont, SpriteBatch spritebatch, bool DrawWithDropShadow, bool RightJustified, bool ConvertToUpper, float DropShadowAlpha, int VerticalHandle_Top_Middle_Bottom, bool RepositionAndRescale)
        {
            DrawTextWithDropShadow(stringToDraw, scale, Location, clr, Alpha, ThisFont, spritebatch, DrawWithDropShadow, RightJustified, ConvertToUpper, DropShadowAlpha, VerticalHandle_Top_Middle_Bottom, RepositionAndRescale, false);
        }
        /// <summary>
        /// Builds an offset so that Location can be the top-left or top-right corner, or the middle
        /// or bottom edge. The offset stays in unscaled font units and is multiplied by the final
        /// scale at draw time, so it matches the drawn size. Null or empty text draws nothing.
        /// </summary>
        public static void DrawTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont ThisFont, SpriteBatch spritebatch, bool DrawWithDropShadow, bool RightJustified, bool ConvertToUpper, float DropShadowAlpha, int VerticalHandle_Top_Middle_Bottom, bool RepositionAndRescale, bool DrawFullShadow)
        {
            if (String.IsNullOrEmpty(stringToDraw))
                return;
            Vector2 offset = Vector2.Zero;
            if (RepositionAndRescale)
            {
                scale = RenderMath.Rescale(scale);
                Location = RenderMath.Reposition(Location + offset);
            }
            // Upper-casing comes before any measuring so that the offsets match the glyphs that
            // are actually drawn.
            if (ConvertToUpper)
                stringToDraw = stringToDraw.ToUpper();
            offset = Vector2.Zero;


            // Top anchor needs no vertical shift. The string is measured only when it is
            // right-justified, where its width moves the text left so that it ends at Location.X.
            if (VerticalHandle_Top_Middle_Bottom == 0)
            {
                offset.Y = 0;
                if (RightJustified)
                    offset.X = ThisFont.MeasureString(stringToDraw).X;
            }
            else
            {
                // Middle and bottom take half or all of the string height. Any other handle value
                // leaves the fraction at 0, which behaves like top.
                if (VerticalHandle_Top_Middle_Bottom == 1)
                {
                    offset.Y = 0.5f;
                    
                }
                else if (VerticalHandle_Top_Middle_Bottom == 2)
                {
                    offset.Y = 1;
                }

                Vector2 Stringmeasurements = ThisFont.MeasureString(stringToDraw);
                offset.Y = offset.Y * Stringmeasurements.Y;
                if (RightJustified)
                    offset.X = Stringmeasurements.X;

            }


            // The main shadow sits 3 unscaled pixels right and down. The full shadow adds copies
            // shifted only down and only right, which fill the gaps so the shadow reads as solid.
            if (DrawWithDropShadow)
            {
                float shadowOffsetX = 3;
                float shadowOffsetY = 3;

                spritebatch.DrawString(ThisFont, stringToDraw, new Vector2(Location.X + shadowOffsetX, Location.Y + shadowOffsetY) - offset * scale, Color.Black * Alpha, 0, new Vector2(0, 0), scale, SpriteEffects.None, 0);
                if (DrawFullShadow)
                {
                    spritebatch.DrawString(ThisFont, stringToDraw, new Vector2(Location.X, Location.Y + shadowOffsetY) - offset * scale, Color.Black * Alpha, 0, new Vector2(0, 0), scale, SpriteEffects.None, 0);
                    spritebatch.DrawString(ThisFont, stringToDraw, new Vector2(Location.X + shadowOffsetX, Location.Y) - offset * scale, Color.Black * Alpha, 0, new Vector2(0, 0), scale, SpriteEffects.None, 0);
                }

            }

            spritebatch.DrawString(ThisFont, stringToDraw, Location - offset*scale, clr * Alpha, 0, new Vector2(0, 0), scale, SpriteEffects.None, 0);

            
        }

        /// <summary>
        /// Draws stings end to end on one line, each in the matching Colours entry, so Colours
        /// needs at least as many entries as stings. Each piece starts at Location plus the scaled
        /// width of all earlier pieces joined together: after "AB" and "C", the next piece starts
        /// at the width of "ABC" times the scale. The optional shadow sits 3 pixels left and down
        /// of each piece.
        /// </summary>
        public static void DrawConcatinatedText(string[] stings, Color[] Colours, float scale, Vector2 Location, float Alpha, SpriteFont ThisFont, SpriteBatch spritebatch, Vector2 ScreenResolution, bool DrawWithDropShadow, bool RightJustified, bool ConvertToUpper, float DropShadowAlpha)
        {
            string FullString = "";
            Vector2 offset = Vector2.Zero;
            scale = RenderMath.Rescale(scale);
            Location = RenderMath.Reposition(Location);
            for (int i = 0; i < stings.Length;i++)
            {
                FullString += stings[i];

            }
            if (ConvertToUpper)
                FullString = FullString.ToUpper();

            Vector2 length = ThisFont.MeasureString(FullString);

            string currentString = "";
            for (int i = 0; i < stings.Length; i++)
            {
                Vector2 myoffset = ThisFont.MeasureString(currentString);
                myoffset.X = myoffset.X * scale;
                myoffset.Y = 0;

                Vector2 location = myoffset + Location;

                if (DrawWithDropShadow)
                {


                    float shadowOffset = 3;

                    spritebatch.DrawString(ThisFont, stings[i], location + new Vector2(-shadowOffset, shadowOffset) - offset * scale, Color.Black *Alpha, 0, new Vector2(0, 0), scale, SpriteEffects.None, 0);

                }

                spritebatch.DrawString(ThisFont, stings[i], location, Colours[i] * Alpha, 0, new Vector2(0, 0), scale, SpriteEffects.None, 0);
                currentString += stings[i];
            }

                

            
        }

        /// <summary>
        /// Formats Value to a fixed number of decimals using integers. It scales by a power of ten,
        /// truncates toward zero, pads to at least NumberOfDecimalPoints + 1 digits and puts the
        /// point before the last NumberOfDecimalPoints digits. A Value of 0 returns the preset zero
        /// string for that count, such as "0.00" for 2.
        /// </summary>
        public static String GetFloatToDecimalPoints(float Value, int NumberOfDecimalPoints)
        {
            String RETURN_STR = "0.0";
            // The space-filled buffer leaves room for the digits to move one place right when the
            // point is inserted. Leftover spaces are dropped by the second loop.
            StringBuilder paddedDigits = new StringBuilder("                         ");
            float decimalMultiplier = 10f;
            if (NumberOfDecimalPoints == 2)
            {
                decimalMultiplier = 100f;
                RETURN_STR = "0.00";
            }
            if (NumberOfDecimalPoints == 3)
            {
                decimalMultiplier = 1000f;
                RETURN_STR = "0.000";
            }
            if (NumberOfDecimalPoints == 4)
            {
                decimalMultiplier = 10000f;
                RETURN_STR = "0.0000";
            }
            if (Value != 0)
            {
                // With 2 decimals, 3.14159 becomes 314 and gives "3.14", and 0.5 becomes 50,
                // padded to "050", giving "0.50". With 1 decimal, -1.5 becomes -15; the sign is
                // kept outside the padding, giving "-1.5".
                int scaledValue = (int)(Value * decimalMultiplier);
                String temp = (scaledValue < 0 ? "-" : "") + Math.Abs(scaledValue).ToString().PadLeft(NumberOfDecimalPoints + 1, '0');
                int j = 0;
                for (int i = 0; i < temp.Length; i++)
                {
                    paddedDigits[i + j] = temp[i];

                    // At the last digit of the whole-number part, j becomes 1, so the point fills
                    // the next slot and every later digit lands one place further right.
                    if (i == temp.Length - (NumberOfDecimalPoints + 1))
                    {
                        j = 1;
                        paddedDigits[i + j] = '.';

                    }

                }



                StringBuilder ReturnText = new StringBuilder("");

                for (int i = 0; i < paddedDigits.Length; i++)
                {
                    if (paddedDigits[i] != ' ')
                    {
                        ReturnText.Append(paddedDigits[i]);
                    }
                }





                RETURN_STR = ReturnText.ToString();

            }
            return RETURN_STR;

        }
        /// <summary>
        /// Draws up to four strings as one line, each with its own scale, colour and alpha. In
        /// layout coordinates each string's bottom sits at Location.Y, because it is placed at
        /// Location.Y minus its own scaled height. Widths are measured with the scales as passed
        /// in, before Rescale, and each position goes through Reposition just before drawing.
        /// Returns at once if the first string is null or empty.
        /// </summary>
        public static void DrawConcatinatedJustifiedText(string FirststringToDraw, float Firstscale, Color Firstclr, float FirstAlpha,
                                                        string SecondstringToDraw, float Secondscale, Color Secondclr, float SecondAlpha,
                                                        string ThirdstringToDraw, float Thirdscale, Color Thirdclr, float ThirdAlpha,
                                                        string FourthstringToDraw, float Fourthscale, Color Fourthclr, float FourthAlpha,
                                                         Vector2 Location, SpriteFont BigFont, SpriteBatch spritebatch, bool Uppercase, bool CentreJustify, bool DrawWithDropShadow)
        {
            if (String.IsNullOrEmpty(FirststringToDraw))
            {
                return;
            }
            if (Uppercase)
            {
                FirststringToDraw = FirststringToDraw.ToUpper();
                SecondstringToDraw = SecondstringToDraw.ToUpper();
                ThirdstringToDraw = ThirdstringToDraw.ToUpper();
                FourthstringToDraw = FourthstringToDraw.ToUpper();
            }
            Vector2 FirstVector = BigFont.MeasureString(FirststringToDraw);
            FirstVector *= Firstscale;
            Vector2 SecondVector = BigFont.MeasureString(SecondstringToDraw);
            SecondVector *= Secondscale;
            Vector2 ThirdVector = BigFont.MeasureString(ThirdstringToDraw);
            ThirdVector *= Thirdscale;
            Vector2 FourthVector = BigFont.MeasureString(FourthstringToDraw);
            FourthVector *= Fourthscale;




            Firstscale = RenderMath.Rescale(Firstscale);
            Secondscale = RenderMath.Rescale(Secondscale);
            Thirdscale = RenderMath.Rescale(Thirdscale);
            Fourthscale = RenderMath.Rescale(Fourthscale);
            Vector2 StartLocation = Location;
            if (CentreJustify)
            {
                // Centring moves the start X left by half the combined width of the first three
                // strings. The next line undoes the Y shift that the same subtraction causes.
                StartLocation = Location - (FirstVector + SecondVector + ThirdVector) * 0.5f;
            }
            StartLocation.Y = Location.Y;
            float AlphaIntensity = 1;



            if (DrawWithDropShadow)
            {
                // This offset is added after Reposition, so it is 2 units in the converted
                // coordinates whatever the scale.
                Vector2 dropShadowOffset = new Vector2(2, 2);
                spritebatch.DrawString(BigFont, FirststringToDraw, dropShadowOffset + RenderMath.Reposition(new Vector2(StartLocation.X, Location.Y - FirstVector.Y * AlphaIntensity)), Color.Black * FirstAlpha, 0, new Vector2(0, 0), Firstscale, SpriteEffects.None, 0);
                spritebatch.DrawString(BigFont, SecondstringToDraw, dropShadowOffset + RenderMath.Reposition(new Vector2(StartLocation.X + FirstVector.X, Location.Y - SecondVector.Y * AlphaIntensity)), Color.Black * SecondAlpha, 0, new Vector2(0, 0), Secondscale, SpriteEffects.None, 0);
                spritebatch.DrawString(BigFont, ThirdstringToDraw, dropShadowOffset + RenderMath.Reposition(new Vector2(StartLocation.X + FirstVector.X + SecondVector.X, Location.Y - ThirdVector.Y * AlphaIntensity)), Color.Black * ThirdAlpha, 0, new Vector2(0, 0), Thirdscale, SpriteEffects.None, 0);
                spritebatch.DrawString(BigFont, FourthstringToDraw, dropShadowOffset + RenderMath.Reposition(new Vector2(StartLocation.X + FirstVector.X + SecondVector.X + ThirdVector.X, Location.Y - FourthVector.Y * AlphaIntensity)), Color.Black * FourthAlpha, 0, new Vector2(0, 0), Fourthscale, SpriteEffects.None, 0);
            }
            spritebatch.DrawString(BigFont, FirststringToDraw, RenderMath.Reposition(new Vector2(StartLocation.X, Location.Y - FirstVector.Y * AlphaIntensity)), Firstclr * FirstAlpha, 0, new Vector2(0, 0), Firstscale, SpriteEffects.None, 0);
            spritebatch.DrawString(BigFont, SecondstringToDraw, RenderMath.Reposition(new Vector2(StartLocation.X + FirstVector.X, Location.Y - SecondVector.Y * AlphaIntensity)), Secondclr * SecondAlpha, 0, new Vector2(0, 0), Secondscale, SpriteEffects.None, 0);
            spritebatch.DrawString(BigFont, ThirdstringToDraw, RenderMath.Reposition(new Vector2(StartLocation.X + FirstVector.X + SecondVector.X, Location.Y - ThirdVector.Y * AlphaIntensity)), Thirdclr * ThirdAlpha, 0, new Vector2(0, 0), Thirdscale, SpriteEffects.None, 0);
            spritebatch.DrawString(BigFont, FourthstringToDraw, RenderMath.Reposition(new Vector2(StartLocation.X + FirstVector.X + SecondVector.X + ThirdVector.X, Location.Y - FourthVector.Y * AlphaIntensity)), Fourthclr * FourthAlpha, 0, new Vector2(0, 0), Fourthscale, SpriteEffects.None, 0);



        }

        public static void DrawJustifiedText(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont BigFont, SpriteBatch spritebatch, bool DrawWithDropShadow = false, bool Uppercase = false)
        {
            DrawJustifiedText(stringToDraw, scale, Location, clr, Alpha, BigFont, spritebatch, DrawWithDropShadow, Uppercase, stringToDraw);
        }

        public static void DrawJustifiedText(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont BigFont, SpriteBatch spritebatch, bool DrawWithDropShadow, bool Uppercase, string StringToMeasure)
        {
            DrawJustifiedText(stringToDraw, scale, Location, clr, Alpha, BigFont, spritebatch, DrawWithDropShadow, Uppercase, StringToMeasure, false);
        }
        /// <summary>
        /// Centres stringToDraw on Location using the size of StringToMeasure, so varying text can
        /// be placed by the size of a fixed reference string. A null StringToMeasure gives a zero
        /// size, which puts the text's top-left at Location. Centring uses the rescaled scale and
        /// the repositioned Location.
        /// </summary>
        public static void DrawJustifiedText(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont BigFont, SpriteBatch spritebatch, bool DrawWithDropShadow, bool Uppercase, string StringToMeasure, bool drawFullShadow)
        {
            if (String.IsNullOrEmpty(stringToDraw))
                return;
            #region CENTRE_JUSTIFIED

            Vector2 ScreenResolution = Game1.ScreenResolution;
            scale = RenderMath.Rescale(scale);

            Location = RenderMath.Reposition(Location);


            if (Uppercase)
            {
                stringToDraw = stringToDraw.ToUpper();
                if (StringToMeasure != null)
                    StringToMeasure = StringToMeasure.ToUpper();
            }

            Vector2 BoundingStringSize = new Vector2(0, 0);
            if (StringToMeasure != null)
                BoundingStringSize = BigFont.MeasureString(StringToMeasure);

            // The shadow offset follows screen width: ScreenResolution.X / 400, which is 3.2 at
            // 1280 wide, to the left and down. The full shadow adds one copy shifted only down and
            // one shifted only left.
            if (DrawWithDropShadow)
            {
                spritebatch.DrawString(BigFont, stringToDraw, new Vector2(Location.X - BoundingStringSize.X * 0.5f * scale - ScreenResolution.X / 400, Location.Y - BoundingStringSize.Y * 0.5f * scale + ScreenResolution.X / 400), Color.Black * Alpha, 0, new Vector2(0, 0), scale, SpriteEffects.None, 0);
                if (drawFullShadow)
                {
                    spritebatch.DrawString(BigFont, stringToDraw, new Vector2(Location.X - BoundingStringSize.X * 0.5f * scale, Location.Y - BoundingStringSize.Y * 0.5f * scale + ScreenResolution.X / 400), Color.Black * Alpha, 0, new Vector2(0, 0), scale, SpriteEffects.None, 0);
                    spritebatch.DrawString(BigFont, stringToDraw, new Vector2(Location.X - BoundingStringSize.X * 0.5f * scale - ScreenResolution.X / 400, Location.Y - BoundingStringSize.Y * 0.5f * scale), Color.Black * Alpha, 0, new Vector2(0, 0), scale, SpriteEffects.None, 0);
                }


            }
            spritebatch.DrawString(BigFont, stringToDraw, new Vector2(Location.X - BoundingStringSize.X * 0.5f * scale, Location.Y - BoundingStringSize.Y * 0.5f * scale), clr * Alpha, 0, new Vector2(0, 0), scale, SpriteEffects.None, 0);
            #endregion
        }
    }
}
