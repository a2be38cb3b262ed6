/*
 * Wraps a GalvoVio TextBox so it draws as a speech bubble placed relative to a point: Position is
 * the anchor, and offsetToDrawFromAnchor moves the box away from it. The font, texture and default
 * SpeechBubbleParams are static and shared by all instances, while each instance edits its own
 * copy of the params to widen the bottom corner pieces. Resizing and resetting need params loaded
 * by SetSpeechBubbleParameters first, since they edit currentSBP and restore widths recorded
 * there.
 */
using GalvoVio;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio.Input;

namespace PixelCharacter.Speech
{
    public class TextBoxWithAnchor
    {
        /// <summary>
        /// Zero until UseSpeechAnchorAsVLocation sets it; drawing and tap checks both add it to
        /// Position.
        /// </summary>
        private Vector2 offsetToDrawFromAnchor = Vector2.Zero;
        private static SpriteFont fontReference;
        public static Texture2D textureReference;

        public GalvoVio.Text.TextBox textbox;

        public Vector2 Position;

        SpeechBubbleParams currentSBP;
        static SpeechBubbleParams defaultSBP;

        /// <summary>
        /// Recorded by SetSpeechBubbleParameters and used by ResetTextBoxDimensions; both stay 0
        /// until that method runs.
        /// </summary>
        int defaultBottomLeftWidth;
        int defaultBottomRightWidth;

        /// <summary>
        /// Longer runs of X than the default StringLength, available to other code in the assembly.
        /// </summary>
        internal static string BalancedWidth = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
        internal static string FullWidth = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";

        public TextBoxWithAnchor(SpriteFont GameFont, Vector2 vLocationOfSource, string StringToDraw, bool isSpeechBubble,
            string StringLength = "XXXXXXXXXXXXXXX", bool _AtTop = false, float textScale = 4, bool flashingCursor = true, float LineHeightModifier = 1)
        {
            // fontReference is static, so a non-null font passed here becomes the internal font
            // for every instance.
            if (GameFont != null)
                fontReference = GameFont;

            Position = vLocationOfSource;
            MakeNewTextBox(GameFont, StringToDraw, isSpeechBubble, StringLength, textScale, flashingCursor, LineHeightModifier);
        }

        static public void SetDefaultSpeechBubbleParams(SpeechBubbleParams sbp)
        {
            defaultSBP = sbp;
        }

        public static void SetSpriteFontToUse(SpriteFont fontToUse)
        {
            fontReference = fontToUse;
        }

        public static void SetTextureToUse(Texture2D textureToUse)
        {
            textureReference = textureToUse;
        }

        /// <summary>
        /// The other corner getters add the frame's own vLocation to Position, but this one returns
        /// Position alone; none of them include offsetToDrawFromAnchor.
        /// </summary>
        public Vector2 GetTopRightLocationOfSpeechBubble()
        {
            Vector2 location = this.Position + this.textbox.paragraph.textframe.vLocation + new Vector2(this.textbox.paragraph.textframe.WidthAndHeight.X, 0);
            return location;
        }

        public Vector2 GetTopLeftLocationOfSpeechBubble()
        {
            Vector2 location = this.Position;
            return location;
        }

        public Vector2 GetBottomRightLocationOfSpeechBubble()
        {
            // The height is multiplied by the text box's VerticalScale; the width is not.
            Vector2 location = this.Position + this.textbox.paragraph.textframe.vLocation
                + new Vector2(this.textbox.paragraph.textframe.WidthAndHeight.X, this.textbox.paragraph.textframe.WidthAndHeight.Y * this.textbox.VerticalScale);
            return location;
        }

        public Vector2 GetBottomLeftLocationOfSpeechBubble()
        {
            Vector2 location = this.Position + this.textbox.paragraph.textframe.vLocation + new Vector2(0, this.textbox.paragraph.textframe.WidthAndHeight.Y * this.textbox.VerticalScale);
            return location;
        }

        //pass in a bunch of parameters initially for easier instantiation
        public void MakeNewTextBox(SpriteFont GameFont, string StringToDraw, bool isSpeechBubble, 
            string StringLength = "XXXXXXXXXXXXXXX", float textScale = 4, bool flashingCursor = true, float LineHeightModifier = 1)
        {
            //set skel rectangle parameters

            if (defaultSBP != null)
                currentSBP = defaultSBP.Copy();

            SpriteFont tempFont = fontReference;
            if (GameFont != null)
                tempFont = GameFont;

            this.textbox = new GalvoVio.Text.TextBox();
            this.textbox.SetUpTextBox(StringToDraw, tempFont, new Vector2(0, 0), StringLength, textScale, -1, flashingCursor, 2, LineHeightModifier);
            // Text is drawn black, without a drop shadow.
            this.textbox.paragraph.linemaker.SetAllColours(0f, 0f, 0f);
            this.textbox.paragraph.linemaker.DrawWithDropShadow = false;
            this.textbox.paragraph.textframe.IsSpeechBubble = isSpeechBubble;
        }

        public void UseSpeechAnchorAsVLocation()
        {
            UseSpeechAnchorAsVLocation(Vector2.Zero);
        }

        public void UseSpeechAnchorAsVLocation(Vector2 ExtraOffset)
        {
            //if the speechbubble should be on the left
            if (this.textbox.paragraph.textframe.SpeechBubblePointsLeft)
            {
                // Left-pointing: shift left by the scaled bottom-left width and up by the frame
                // height plus the scaled left pointer height. Example: height 40, pointer height
                // 5, scale 4 give a y offset of -60. ExtraOffset is negated on this side.
                this.offsetToDrawFromAnchor = new Vector2(-(this.currentSBP.bottomLeft.Width * this.textbox.paragraph.textframe.scale), -(this.textbox.paragraph.textframe.WidthAndHeight.Y + currentSBP.speechAnchorLeft.Height * this.textbox.paragraph.textframe.scale)); //height
                this.offsetToDrawFromAnchor += ExtraOffset * -1;
            }
            else //if the speechbubble should be on the right side
            {
                // Right-pointing: shift left by the whole frame width, with the same vertical
                // shift using the right pointer's height; ExtraOffset is added unchanged.
                this.offsetToDrawFromAnchor = new Vector2(-(this.textbox.paragraph.textframe.WidthAndHeight.X), -(this.textbox.paragraph.textframe.WidthAndHeight.Y + currentSBP.speechAnchorRight.Height * this.textbox.paragraph.textframe.scale)); //height
                this.offsetToDrawFromAnchor += ExtraOffset;
            }
        }

        public void SetSpeechBubbleDefaultParams(SpeechDirection direction, bool isSpeechBubble, float frameScale)
        {
            // Does nothing when no default params have been set.
            if (defaultSBP != null)
                SetSpeechBubbleParameters(defaultSBP, direction, isSpeechBubble, frameScale);
        }

        public void SetDirection(SpeechDirection direction)
        {
            if (direction == SpeechDirection.LEFT)
                this.textbox.paragraph.textframe.SpeechBubblePointsLeft = true;
            else
                this.textbox.paragraph.textframe.SpeechBubblePointsLeft = false;
        }

        public void ResetTextBoxDimensions()
        {
            // Undoes a left nudge, which moved bottomRight.X left by the amount it added to the
            // width. Example: default width 4 at X 20, nudged by 6 to width 10 at X 14; X += 10 -
            // 4 gives 20, and the width returns to 4.
            currentSBP.bottomRight.X += currentSBP.bottomRight.Width - defaultBottomRightWidth;
            currentSBP.bottomRight.Width = defaultBottomRightWidth;
            currentSBP.bottomLeft.Width = defaultBottomLeftWidth;
            SetSpeechBubbleParametersOnly(currentSBP, 6);
        }

        public void SetAnchorToCentreOfTextBox(SpeechDirection direction)
        {
            // The nudge is the frame width without its two scaled corners, halved, then divided by
            // the scale into unscaled sheet pixels and truncated to an int. Example: width 200,
            // corner 4, scale 4 give (200 - 32) / 2 / 4 = 21.
            float ScaleOfFrame = textbox.paragraph.textframe.scale;

            //this is the total length of the speech bubble
            float WidthOfFrame = textbox.paragraph.textframe.WidthAndHeight.X;

            //minus the total length of the corners to make it relative
            WidthOfFrame -= textbox.paragraph.textframe.CornerSize.X * 2 * ScaleOfFrame;

            if (direction == SpeechDirection.LEFT)
            {
                float NumToMove = WidthOfFrame * 0.5f;
                NumToMove /= ScaleOfFrame;
                ResizeTextbox((int)NumToMove, ScaleOfFrame, direction);
            }
            else
            {
                float NumToMove = WidthOfFrame * 0.5f;
                NumToMove /= ScaleOfFrame;
                ResizeTextbox((int)NumToMove, ScaleOfFrame, direction);
            }
        }

        /// <summary>
        /// currentSBP must already be set, or the first access below throws. Nudges add to the
        /// current widths, so repeated calls build up until ResetTextBoxDimensions is called.
        /// </summary>
        public void ResizeTextbox(int valueToNudgeAnchor, float frameScale, SpeechDirection direction)
        {
            if (direction == SpeechDirection.LEFT)
            {
                //+= 1 is one pixel of padding, but the padding is calculated relative to the scale, so we go framescalue
                currentSBP.bottomRight.Width += valueToNudgeAnchor;
                // Moving X left by the amount added to the width keeps the right edge of
                // bottomRight where it was; on the other side bottomLeft grows from its fixed left
                // edge.
                currentSBP.bottomRight.X -= valueToNudgeAnchor;
            }
            else
                currentSBP.bottomLeft.Width += valueToNudgeAnchor;

            SetSpeechBubbleParametersOnly(currentSBP, frameScale);
            // Recomputes the anchor offset, since the frame's size has changed.
            UseSpeechAnchorAsVLocation(Vector2.Zero);
        }

        private void SetSpeechBubbleParametersOnly(SpeechBubbleParams sbp, float frameScale)
        {
            textbox.paragraph.textframe.setNewRectangles(sbp.topLeft, sbp.topRight, sbp.bottomLeft, sbp.bottomRight, sbp.topBar,
                        sbp.bottomBar, sbp.leftBar, sbp.rightBar, sbp.gradientRect, sbp.speechAnchorLeft, sbp.speechAnchorRight, sbp.frameWidth, sbp.cornerSize);
        }

        /// <summary>
        /// specialSpeechBubbleParams, if null it'll pass in default params
        /// </summary>
        /// <param name="sbp"></param>
        public void SetSpeechBubbleParameters(SpeechBubbleParams sbp, SpeechDirection direction, bool isSpeechBubble, float frameScale)
        {
            // A null sbp falls back to the shared defaults, which must then have been set. Copying
            // keeps later resizing from editing the caller's object or the shared one.
            if (sbp != null)
                currentSBP = sbp.Copy();
            else
                currentSBP = defaultSBP.Copy();

            SetSpeechBubbleParametersOnly(currentSBP, frameScale);

            SetDirection(direction);
            this.textbox.paragraph.textframe.IsSpeechBubble = isSpeechBubble;
            this.textbox.paragraph.textframe.scale = frameScale;

            // Recorded from the copy so that ResetTextBoxDimensions can return to these widths.
            defaultBottomLeftWidth = currentSBP.bottomLeft.Width;
            defaultBottomRightWidth = currentSBP.bottomRight.Width;
        }

        public bool CheckTextBoxForTap(TouchInput touchInput, float minimumWidthToCheckTap = 60, float minimumHeightToCheckTap = 30)
        {
            // This overload never waits for the paragraph to complete; the Offset overload below
            // waits by default.
            return CheckTextBoxForTap(touchInput, minimumWidthToCheckTap, minimumHeightToCheckTap, Vector2.Zero, false);
        }

        public bool CheckTextBoxForTap(TouchInput touchInput, Vector2 Offset, bool OnlyCheckIfTextBoxComplete = true, float minimumWidthToCheckTap = 60, float minimumHeightToCheckTap = 30)
        {
            return CheckTextBoxForTap(touchInput, minimumWidthToCheckTap, minimumHeightToCheckTap, Offset, OnlyCheckIfTextBoxComplete);
        }

        public bool CheckTextBoxForTap(TouchInput touchInput, float minimumWidthToCheckTap, float minimumHeightToCheckTap, Vector2 Offset, bool OnlyCheckIfTextBoxComplete)
        {
            if (OnlyCheckIfTextBoxComplete && this.textbox.paragraph.ParagraphIsComplete == false)
                return false;

            float widthToUse = textbox.paragraph.textframe.WidthAndHeight.X;
            float heightToUse = textbox.paragraph.textframe.WidthAndHeight.Y;

            // The hit area is never smaller than the minimums (60 by 30 by default). The point
            // tested is the middle of the drawn box, Offset + Position + half the frame size + the
            // anchor offset, against the first entry of MultiTouchTapArray.
            if (widthToUse < minimumWidthToCheckTap)
                widthToUse = minimumWidthToCheckTap;

            if (heightToUse < minimumHeightToCheckTap)
                heightToUse = minimumHeightToCheckTap;

            return MathStuff.CheckPointCollision(true, Offset + this.Position + new Vector2(
                        this.textbox.paragraph.textframe.WidthAndHeight.X * 0.5f, this.textbox.paragraph.textframe.WidthAndHeight.Y * 0.5f) + offsetToDrawFromAnchor, 1,
                            widthToUse, heightToUse, touchInput.MultiTouchTapArray[0]);
        }

        public void UpdateTextBoxWithAnchor(float DeltaTime)
        {
            this.textbox.UpdateTextBox(DeltaTime);
            this.textbox.paragraph.textframe.UpdateColours(DeltaTime);
        }

        public void DrawTextBoxWithInternalSpriteFont(SpriteBatch pointspritebatch, Vector2 offset, bool drawWithFrame = true)
        {
            // Draws with the shared static font and texture instead of passed ones, at the same
            // place as DrawTextBoxWithAnchor.
            this.textbox.DrawTutorialBox(fontReference, pointspritebatch, textureReference, Position + offset + offsetToDrawFromAnchor, false);
        }

        public void DrawTextBoxWithAnchor(SpriteFont GameFont, Texture2D HUDSheet, SpriteBatch pointspritebatch, Vector2 offset, bool DrawWithFrame = true)
        {
            this.textbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Position + offset + offsetToDrawFromAnchor, false);
        }
    }
}
