/*
 * Shows a framed, uppercase teletext paragraph that opens and closes by animating VerticalScale
 * between 0 and 1 at 8 per second. Text advances only while the box is fully open. DeactivateBox
 * starts the closing animation and hides the text. After a short delay, a tap or the back button
 * pushes a large time step through UpdateTextBox to skip ahead.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using System;
using System.Linq;

namespace GalvoVio.Text
{
    public class TextBox
    {
        public static bool SetUpTutorialReady;

        public ParagraphTeletext paragraph;
        public bool ActiveForUpdate;

        public float VerticalScale;

        private bool Deactivating;

        public TextBox()
        {
            Deactivating = false;
        }

        public void ResetTutorial()
        {
            VerticalScale = 0;
        }
        public static float tapDelay = 0.3f;
        private float timer = 0;



        private string debugString;
        /// <summary>
        /// Resets the animation and the skip timer, then rebuilds the paragraph with a frame and no
        /// padding; the wrap width comes from measuring stringLength.
        /// </summary>
        public void SetUpTextBox(string StringToDraw, SpriteFont GameFont, Vector2 Position, string stringLength, float tscale,  float ForceWidthToThisValue = -1, bool FlashingCursorAtEnd = false, float FrameScale = 2.0f, float LineHeightModifier = 1.0f)
        {
            timer = 0;
            Deactivating = false;

            VerticalScale = 0;
            ActiveForUpdate = true;

            StringToDraw = StringToDraw.ToUpper();

            paragraph = new ParagraphTeletext(true);
            debugString = StringToDraw;
            paragraph.SetUpParagraph(Position, 0, GameFont, tscale, StringToDraw, stringLength, true, FlashingCursorAtEnd, FrameScale,LineHeightModifier);
            paragraph.linemaker.scale = tscale;
        }

        /// <summary>
        /// Needs SetUpTextBox to have run first, because it reads the frame's size.
        /// </summary>
        public void SetToDrawFromBottomSpeechTag()
        {
            paragraph.linemaker.vLocation.Y -= paragraph.textframe.WidthAndHeight.Y + paragraph.textframe.SpechBubbleExtraHeightForTag;
        }
        
		public void AutoCompleteParagraph()
        {
            VerticalScale = 1.0f;
            paragraph.AutoCompleteParagraph();
        }

        public void UpdateTextBox(float DeltaTime)
        {
            if (ActiveForUpdate == true)
            {
                if (Deactivating == true && VerticalScale > 0)
                {
                    // At 8 per second, a full close or open takes about 0.125 s.
                    VerticalScale -= DeltaTime * 8.0f;
                    VerticalScale = Math.Max(0, VerticalScale);
                    if (VerticalScale < 0.010f)
                    {
                        VerticalScale = 0;
                    }
                }
                else if (VerticalScale < 1 && Deactivating == false)
                {
                    VerticalScale += DeltaTime * 8.0f;
                    VerticalScale = Math.Min(1, VerticalScale);
                }
                else
                {
                    // Reached only when the box is fully open and not closing, or when closing has
                    // already reached 0.
                    paragraph.UpdateParagraphTeleText(DeltaTime);
                }
            }

            // Counts even while the box is inactive, and it gates skipping against tapDelay.
            timer += DeltaTime;
        }

        public void CheckForTapToSkipText(Vector2[] MultiTouchTapArray, bool clearInputs, GalvoVio.Player.PlayerInputState playerinputstate)
        {
            if (paragraph != null && paragraph.ParagraphIsComplete == false && timer >= tapDelay)
            {
                if (playerinputstate.BackbuttonPressed)
                {
                    // A 100 s step finishes the opening animation if it is still running, or drops
                    // a closing box to 0. Otherwise it gives each line time for up to 5000 letters
                    // at 0.02 s each, and because the line maker chains lines within one call,
                    // every shorter line completes at once.
                    UpdateTextBox(100);
                    timer = 0;
                }
                else
                {
                    for (int i = 0; i < MultiTouchTapArray.Length; i++)
                    {
                        // Only taps with both coordinates positive count, and every such tap
                        // triggers its own step. Cleared taps are moved to (-1000,-1000) so that
                        // later checks skip them.
                        if (MultiTouchTapArray[i].X > 0 && MultiTouchTapArray[i].Y > 0)
                        {
                            UpdateTextBox(100);
                            timer = 0;
                            if (clearInputs)
                            {
                                MultiTouchTapArray[i] = new Vector2(-1000, -1000);
                            }
                        }
                    }
                }
            }
        }

        public void DeactivateBox()
        {
            Deactivating = true;
        }

        public void DrawTutorialBox(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet)
        {
            DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Vector2.Zero);
        }

        public void DrawTutorialBox(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, bool DrawFromCentre = false)
        {
            if (VerticalScale > 0)
            {
                if (DrawFromCentre)
                {
                    // Centres the box by shifting it left by half the frame width, which requires
                    // a frame.
                    Offset.X -= paragraph.textframe.WidthAndHeight.X * 0.5f;
                }
                paragraph.DrawParagraphTeletext(GameFont, pointspritebatch, HUDSheet, VerticalScale, Offset, !Deactivating);
            }
        }
    }
}
