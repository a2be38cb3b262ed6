/*
 * Wraps a paragraph into display lines that fit a width, then hands those lines to a
 * TeletextLineMaker that reveals them letter by letter, optionally inside a TextFrame sized to the
 * wrapped text. SetUpParagraph must run before any update or draw call, since it builds the line
 * list, the line maker and the frame. It breaks the string first, then measures the lines for the
 * frame, then shifts the text origin by the frame's padding. Callers then call
 * UpdateParagraphTeleText each frame and read ParagraphIsComplete; AutoCompleteParagraph shows all
 * the text at once.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GalvoVio.Text
{
    public class ParagraphTeletext
    {
        /// <summary>
        /// Replaced by every SetUpParagraph call and null until the first one, so updating or
        /// drawing before setup fails.
        /// </summary>
        public TeletextLineMaker linemaker;
        Vector2 ParagraphTopLeft;
        float Padding;
        float TextScale;
        private List<string> Strings;

        /// <summary>
        /// Count of wrapped lines, reset and incremented by BreakInToStrings; it drives both the
        /// frame height and the height that SetUpParagraph returns.
        /// </summary>
        public int Numberoflines;

        /// <summary>
        /// Copied from the line maker at the start of each update, so it reports the state from
        /// before that update's progress.
        /// </summary>
        public bool ParagraphIsComplete;
        public TextFrame textframe;

        /// <summary>
        /// Set only by the constructor; it decides whether SetUpParagraph builds a frame and
        /// whether drawing draws one.
        /// </summary>
        public bool DrawWithFrame;

        public ParagraphTeletext(bool DrawWithaFrame)
        {
            DrawWithFrame = DrawWithaFrame;
            
            DrawCursorAtEnd = false;
           
        }

        private bool DrawCursorAtEnd;

        /// <summary>
        /// Shortcut that starts at the origin with no cursor and wraps at LengthOfStringAsFloat.
        /// The "x" target string only feeds the size measurement, which runs here only when the
        /// object was built to draw a frame.
        /// </summary>
        public float SetUpParagraph(SpriteFont GameFont, string ParagraphString,float LengthOfStringAsFloat, float TextScale, float LineHeightModifier = 1.0f)
        {
            float height = SetUpParagraph(Vector2.Zero, 3.0f, GameFont, TextScale, ParagraphString, "x", false, false, 2.0f, LineHeightModifier, false, LengthOfStringAsFloat);
            linemaker.scale = TextScale;
            return height;
        }
		
		private Vector2 Size;

        /// <summary>
        /// Returns Numberoflines times TextScale times the height of "A"; for example, 3 lines at
        /// scale 2 with a 20-pixel glyph height gives 120. A LengthOfStringAsFloat of -1 means the
        /// text wraps at the measured width of TgtLength.
        /// </summary>
        public float SetUpParagraph(Vector2 TopLeft, float PadSize, SpriteFont GameFont, float Textscale, string ParagraphString, string TgtLength, bool drawWithFrame, bool FlashingCursorAtEnd = false, float FrameScale = 2.0f,float LineHeightModifier = 1.0f, bool CalculateSize = false,float LengthOfStringAsFloat = -1)
        {
            
            DrawCursorAtEnd = FlashingCursorAtEnd;

            ParagraphIsComplete = false;
            TextScale = Textscale;
            Padding = PadSize;
            ParagraphTopLeft = TopLeft;
            BreakInToStrings(ParagraphString, TgtLength, GameFont, FlashingCursorAtEnd, LengthOfStringAsFloat);

            // The line maker is built without a drop shadow, and it passes the cursor flag to the
            // last line only.
            linemaker = new TeletextLineMaker(Strings, GameFont, FlashingCursorAtEnd,false, LineHeightModifier);
            linemaker.scale = TextScale;

            if (DrawWithFrame || CalculateSize)
            {
                // Line height comes from measuring TgtLength, and width comes from the widest
                // wrapped line below. For example, a 10-pixel line height, 4 lines, scale 2 and
                // modifier 1 in landscape give Size.Y = 10*2*4 = 80.
                Size = GameFont.MeasureString(TgtLength) * TextScale;

                if (Orientation.IsLandscape)
                {
                    Size.Y *= (float)Numberoflines * LineHeightModifier;
                }
                else
                {
                    // In portrait, the height is also multiplied by the Galvovio aspect factors.
                    Size.Y *= (float)Numberoflines * Galvovio.GreaterAspectRatio * Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant * LineHeightModifier;
                }

				float Width = 0;

                for(int i = 0; i < Strings.Count; i++)
                {
                    Vector2 StringSizeTemp = GameFont.MeasureString(Strings[i]) * TextScale;

                    if (StringSizeTemp.X > Width)
                    {
                        Width = StringSizeTemp.X;
                    }
                }
                Size.X = Width;
				
				if (DrawWithFrame)
				{
					textframe = new TextFrame(TopLeft, Size, TextScale, FrameScale);
				}
            }

            // Runs after the frame exists, so the frame's padding is applied to the text origin.
            SetPositionsOnRotate();

            return (float)Numberoflines * TextScale * GameFont.MeasureString("A").Y;
        }

        public Vector2 GetSize()
        {
            return Size;
        }

        /// <summary>
        /// Builds lines from whole words. Characters are read up to and including each space, and
        /// words accumulate while the measured width stays within LengthOfStringAsFloat; the last
        /// text that fit becomes a line. A '~' forces a break, and a word too wide on its own is
        /// cut and ended with '-'. Strings and Numberoflines are rebuilt from scratch on each call.
        /// </summary>
        public void BreakInToStrings(string StringToBeBroken, string TargetStringLength, SpriteFont GameFont, bool FlashingCursorAtEnd, float LengthOfStringAsFloat = -1f)
        {
            if (FlashingCursorAtEnd)
            {
                // The '^' marker is wrapped like any other character; TeleText later reveals it
                // without drawing it.
                StringToBeBroken += "^";
            }

            Numberoflines = 0;

            bool FinishedBreakingString = false;

            Strings = new List<string>();

            int TotalLength = 0;

            int target = StringToBeBroken.Length;

            int LoopCounter = 0;

            int StringAddX = 0;

            int Spaces = 0;

            int Dashes = 0;

            while (FinishedBreakingString == false)
            {
                StringBuilder Buffer = new StringBuilder("");
                bool FinishedFindingBufferString = false;

                int BuilderNumberOfCharactersTotal = 0; 

                string buffer = "";

                bool AddedADash = false;

                while (FinishedFindingBufferString == false)
                {
                    bool IsItNewLine = false;

                    while (IsItNewLine == false)
                    {
                        if (StringAddX >= StringToBeBroken.Length)
                        {
                            FinishedFindingBufferString = true;
                            IsItNewLine = true;
                        }
                        else if (StringToBeBroken[StringAddX] == '~')
                        {
                            // The '~' becomes a space that ends the line, and both the '~' and the
                            // character after it are stepped over.
                            Buffer.Append(' ');
                            IsItNewLine = true;
                            FinishedFindingBufferString = true;
                            StringAddX += 2;
                        }
                        else
                        {
                            Buffer.Append(StringToBeBroken[StringAddX]);
                        }

                        if (IsItNewLine == false)
                        {
                            // Checks the character just appended; a space ends the current word.
                            if (Convert.ToString(Buffer)[BuilderNumberOfCharactersTotal] == ' ')
                            {
                                IsItNewLine = true;
                                BuilderNumberOfCharactersTotal++;
                                StringAddX++;
                            }
                            else if (IsItNewLine == false)
                            {
                                BuilderNumberOfCharactersTotal++;
                                StringAddX++;
                            }
                        }

                        if (StringAddX >= target)
                        {
                            IsItNewLine = true;
                        }
                    }


                    string strin = " ";
                    Vector2 Measurer = Measure_String.MeasuerstringFromBuilder(Buffer, GameFont, ref strin);
                    // -1 means no width was given, so the unscaled width of the target string
                    // becomes the wrap limit for the rest of this call.
                    if (LengthOfStringAsFloat == -1.0f)
                    {
                        LengthOfStringAsFloat = GameFont.MeasureString(TargetStringLength).X;
                    }
                    // On overflow, buffer keeps the previous fitting text. The overflowing word is
                    // not lost: the read position is recomputed below from the accepted lines, so
                    // the word is read again for the next line.
                    if (Measurer.X > LengthOfStringAsFloat)
                    {
                        FinishedFindingBufferString = true;
                    }
                    else if (strin.Length + TotalLength >= StringToBeBroken.Length)
                    {
                        FinishedFindingBufferString = true;
                        buffer = strin;
                        FinishedBreakingString = true;
                    }
                    else
                    {
                        buffer = strin;
                    }

                    if (FinishedFindingBufferString == true)
                    {
                        // An empty buffer means even the first word overflowed, so the word is
                        // cut. Characters from TotalLength onward that exist in the font are added
                        // until the width passes the limit minus one "X" width, or the text runs
                        // out; then '-' is appended.
                        if (buffer == "")
                        {
                            Buffer = new StringBuilder();

                            bool NoSpaces = false;

                            int LetterCounter = TotalLength;

                            float XWidth = GameFont.MeasureString("X").X;

                            while (NoSpaces == false)
                            {
                                Spaces = 1;

                                bool Last = false;

                                if (LetterCounter >= StringToBeBroken.Length)
                                {
                                    Last = true;
                                }
                                else if (GameFont.Characters.Contains(StringToBeBroken[LetterCounter]))
                                {
                                    Buffer.Append(StringToBeBroken[LetterCounter]);
                                }

                                if (GameFont.MeasureString(Convert.ToString(Buffer)).X > (LengthOfStringAsFloat - XWidth) || Last == true)
                                {
                                    Buffer.Append('-');
                                    Dashes++;
                                    Spaces = 1;
                                    NoSpaces = true;
                                    buffer = Convert.ToString(Buffer);
                                    AddedADash = true;
                                    break;
                                }

                                LetterCounter++;
                            }
                        }
                        Numberoflines++;
                    }
                }

                Strings.Add(buffer);
                TotalLength += buffer.Length;
                // Spaces is 1 only after a hyphenated line, so the added '-' is not counted and
                // TotalLength stays a count of source characters.
                TotalLength -= Spaces;

                Spaces = 0;

                StringAddX = 0;

                // The next read position is the total length of the accepted lines minus the
                // dashes added, so reading restarts just after the last accepted text.
                for (int i = 0; i < Strings.Count; i++)
                {
                    StringAddX += Strings[i].Length;
                }

                StringAddX -= Dashes;

                if (StringAddX >= target)
                {
                    FinishedBreakingString = true;
                }
                else
                {
                    LoopCounter++;
                }
            }

            // Trims the trailing space left by word breaks from lines of three or more characters;
            // for example, "AB " becomes "AB", while "A " keeps its space.
            for (int i = 0; i < Strings.Count; i++)
            {
                int length = Strings[i].Length;
                length--;
                if (length > 1)
                {
                    if (Strings[i][length] == ' ')
                    {
                        StringBuilder Buffer = new StringBuilder("");
                        for (int j = 0; j < length; j++)
                        {
                            Buffer.Append(Strings[i][j]);
                        }
                        Strings[i] = Convert.ToString(Buffer);
                    }
                }
            }
        }

        public void AutoCompleteParagraph()
        {
            linemaker.AutoCompleteLineMaker();
        }

        public void UpdateParagraphTeleText(float DeltaTime)
        {
            // Read before the update runs, so completion shows up one update later.
            ParagraphIsComplete = linemaker.ParagraphComplete;

            linemaker.UpdateLineMaker(DeltaTime);

        }

        /// <summary>
        /// VerticalScaleForFrame goes only to the frame; the text is not scaled by it.
        /// </summary>
        public void DrawParagraphTeletext(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet,float VerticalScaleForFrame, Vector2 Offset, bool drawText, bool CenterJustify = false)
        {
            if (DrawWithFrame)
            {
                textframe.DrawFF_Frame(pointspritebatch, HUDSheet, VerticalScaleForFrame, Offset);
                
            }

           
            if (drawText == true)
            {
                DrawParagraphTeletext(GameFont, pointspritebatch, Offset, CenterJustify);
            }
        }

        public void DrawParagraphTeletext(SpriteFont GameFont, SpriteBatch pointspritebatch, Vector2 Offset, bool CenterJustify = false)
        {
           
                 linemaker.DrawLineMaker(ParagraphTopLeft, GameFont, pointspritebatch, Offset, CenterJustify);
            
            
        }

        /// <summary>
        /// Adds to the current ParagraphTopLeft instead of recomputing from the setup position, so
        /// each call shifts it by another pad. Landscape adds Pad; portrait adds Pad_Base and maps
        /// Y through OrientationMath. Without a frame, nothing moves.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            if (null != textframe)
            {
                if (Orientation.IsLandscape)
                {
                    ParagraphTopLeft = ParagraphTopLeft + textframe.Pad;
                }

                if (false == Orientation.IsLandscape)
                {
                    ParagraphTopLeft = ParagraphTopLeft + textframe.Pad_Base;

                    ParagraphTopLeft.Y = Rendering.OrientationMath.GetFloatToMatchLowerRotation(ParagraphTopLeft.Y, true);
                }
            }
        }
    }
}
