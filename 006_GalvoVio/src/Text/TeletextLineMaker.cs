/*
 * Holds one TeleText per wrapped line and advances them in order. Only the active line reveals
 * letters, and the maker moves on when that line reports completion. Lines up to the active one
 * are drawn stacked, spaced by the font's "X" height adjusted for scale, orientation and
 * LineHeightModifier. Scale, colour, alpha and location come from the GameObject base.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace GalvoVio.Text

{
    public class TeletextLineMaker : GameObject
    {
        /// <summary>
        /// Per-letter delay and end-of-line hold, shared by every line.
        /// </summary>
        private static float TextRate = 0.020f;
        private static float PauseTimeAtEndOfLastLine = 0.01f;


        public bool DrawWithDropShadow;

        private float LineSpace;

        TeleText[] teletext;

        private int ActiveLine;

        public bool ParagraphComplete;

        private float LineHeightModifier;

        public TeletextLineMaker(List<string> strings, SpriteFont GameFont, bool DrawCursorAtEnd, bool _DrawWithDropShadow = true, float _LineHeightModifier = 1.0f)
        {
            LineHeightModifier = _LineHeightModifier;

            teletext = new TeleText[strings.Count];

            ParagraphComplete = false;
            for (int i = 0; i < strings.Count; i++)
            {

                // Only the last line gets the cursor flag.
                teletext[i] = new TeleText(strings[i], TextRate, PauseTimeAtEndOfLastLine, false);
                if (i == strings.Count - 1)
                {
                    teletext[i].ShowCursorAtEnd = DrawCursorAtEnd;
                }
            }

            ActiveLine = 0;

            // Default scale; ParagraphTeletext overwrites it right after construction.
            scale = 4.0f;

            LineSpace = GameFont.MeasureString("X").Y;

            if (!Orientation.IsLandscape)
            {
                LineSpace = Rendering.OrientationMath.GetFloatToMatchLowerRotation(LineSpace, true);
            }

            LineSpace *= LineHeightModifier;
            
        }

        /// <summary>
        /// Completes the visible text of every line and makes the last line active.
        /// ParagraphComplete is not set yet; it waits until that line's hold time passes in a later
        /// update.
        /// </summary>
        public void AutoCompleteLineMaker()
        {
            for (int i = 0; i < teletext.Length; i++)
            {
                teletext[i].SetLineComplete();
                ActiveLine = teletext.Length - 1;
            }
        }

        public void UpdateLineMaker(float DeltaTime)
        {
            for (int i = 0; i < teletext.Length; i++)
            {
                if (i == 0)
                {
                    teletext[0].UpdateFlashingCursor(DeltaTime);
                }
                if (i == ActiveLine)
                {
                    bool IsGroupLost = teletext[i].UpdateTeleText(DeltaTime);

                    // ActiveLine rises inside the loop, so the next line also updates in this same
                    // call with the same DeltaTime; a large DeltaTime can finish many lines at
                    // once.
                    if (IsGroupLost == true)
                    {
                        ActiveLine += 1;
                        if (ActiveLine >= teletext.Length)
                        {
                            ParagraphComplete = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns " " when there are no lines; otherwise it returns the padded builder, including
        /// any '^'.
        /// </summary>
        public string getFirstString()
        {
            string str = " ";
            if (teletext.Length > 0)
            {
                str = Convert.ToString(teletext[0].builder);
            }
            return str;
        }

        public void DrawLineMaker(Vector2 TopLeft, SpriteFont GameFont, SpriteBatch pointspritebatch, Vector2 Offset, bool CenterJustify = false)
        {
            float rotationmodifier = 1.0f;

            if (!Orientation.IsLandscape)
            {
                rotationmodifier = Galvovio.LesserAspectRatio * Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }

            for (int j = 0; j < teletext.Length; j++)
            {
                if (j <= ActiveLine)
                {
                    if (CenterJustify)
                    {
                        TextFunctions.DrawJustifiedText(Convert.ToString(teletext[j].builderNoCursor), scale, Offset + new Vector2(TopLeft.X, TopLeft.Y + LineSpace * j * rotationmodifier * scale), GetColour(), fAlpha, GameFont, pointspritebatch, DrawWithDropShadow, false, teletext[j].TargetString);
                    }
                    else
                    {
                        TextFunctions.DrawTextWithDropShadow(Convert.ToString(teletext[j].builderNoCursor), scale, Offset + new Vector2(TopLeft.X, TopLeft.Y + LineSpace * j * rotationmodifier * scale), GetColour(), fAlpha, GameFont, pointspritebatch, DrawWithDropShadow, false);
                    }
                }
            }
        }

    }
}
