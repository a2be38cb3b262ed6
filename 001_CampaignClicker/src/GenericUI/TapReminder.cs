/*
 * Shows a colour-cycling prompt word with a bouncing arrow, either at its own location or tracked
 * above a character's speech bubble. The constructor picks the word and the arrow's rotation.
 * UpdateTapReminder moves the anchor and advances the arrow and colour. SetPositionsOnRotate sets
 * offsets and arrow rotation for the current orientation, and DrawTapReminder places the text and
 * arrow from those values. Until SetPositionsOnRotate runs, both offsets stay zero and the arrow
 * does not bob.
 */
using CampaignClicker.GameWindow;
using CampaignClicker.GameWindow.UI.TextPopUp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using System;

namespace CampaignClicker.GenericUI
{
    class TapReminder : GameObject
    {
        public Vector2 Position;
        public BouncingArrow bouncingarrow;

        bool IsHold;
        string TextToDraw;
        bool IsSideWays;
        bool SkipDrawText;
        /// <summary>
        /// Vertical gap that lifts the text above the arrow in the upright layout; only
        /// SetPositionsOnRotate sets it.
        /// </summary>
        Vector2 TextOffset;
        Vector2 ExtraOffsetForLandscape;

        public TapReminder(bool _IsHold = false,bool _IsSideWays = false,bool DrawNoText = false)
        {
            SkipDrawText = DrawNoText;
            scale = SnappedPixelScale.TextScaleFour;
            IsSideWays = _IsSideWays;
            IsHold = _IsHold;
            if (IsHold)
            {
                TextToDraw = "HOLD";
            }
            else
            {
                TextToDraw = "TAP!";
            }
            // This check runs last, so when its flag is set the word is CLICK regardless of
            // IsHold.
            if (FlagSettings.IsSteamVersion)
            {
                TextToDraw = "CLICK";
            }
            bActive = true;
            bouncingarrow = new BouncingArrow();
            bouncingarrow.vLocation = new Vector2(0, -20);
            SetAllColours(ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y, ColourData.GoldTextColour.Z);


            if (IsSideWays)
            {
                // A quarter turn, pi/2 radians. SetPositionsOnRotate later overwrites the rotation
                // with 1.5708 or 0 according to orientation, not according to IsSideWays.
                bouncingarrow.Rotation = (float)Math.PI*0.5f;
            }
        }


        public void SetPosition(Vector2 ScreenPosition)
        {
            Position = ScreenPosition;
        }

        public void UpdateTapReminder(float DeltaTime,PixelCharacter.Character hero)
        {
            bouncingarrow.UpdateBouncingArrow(DeltaTime);
            // With no hero or no text box, Position keeps its last value, such as one given
            // through SetPosition.
            if (hero != null)
            {
                if (hero.personalTextBox != null)
                {
                    Position = hero.personalTextBox.GetTopLeftLocationOfSpeechBubble();
                    Vector2 TR = hero.personalTextBox.GetTopRightLocationOfSpeechBubble();
                    // The anchor is centred between the bubble's top corners, then moved 10 left
                    // and 100 up. For example, corners at X 200 and 400 give X 290, and Y ends 100
                    // above the top edge.
                    Position.X += (TR.X - Position.X) * 0.5f;
                    Position.X -= 10;
                    Position.Y -= 100f;
                }
            }
            GenericUpdate(DeltaTime);
        }
        void GenericUpdate(float DeltaTime)
        {
            base.ColourCycle(0.2f, ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y, ColourData.GoldTextColour.Z, 1, 1, 1);
            UpdateColours(DeltaTime);
        }

        public void DrawTapReminder(SpriteBatch pointspritebatch)
        {
            if (bActive)
            {
                // The upright layout anchors on vLocation, while the sideways layout anchors on
                // Position, which is the value tracked from the speech bubble.
                if (IsSideWays == false)
                {
                    if (SkipDrawText == false)
                    {
                        TextFunctions.DrawJustifiedText(TextToDraw, scale, vLocation + ExtraOffsetForLandscape - TextOffset, GetColour(), fAlpha, AssetContainer.MainFont, pointspritebatch, false, true);
                    }
                    // Here the bob direction follows the orientation: horizontal in landscape and
                    // vertical in portrait.
                    bouncingarrow.DrawBouncingArrow(pointspritebatch, vLocation + ExtraOffsetForLandscape, 1, Orientation.IsLandscape);
                }
                else
                {
                    if (SkipDrawText == false)
                    {
                        // Subtracting (-55, 17) moves the text 55 right of the anchor and 17 above
                        // it.
                        TextFunctions.DrawJustifiedText(TextToDraw, scale, ExtraOffsetForLandscape + Position - new Vector2(-55, 17), GetColour(), fAlpha, AssetContainer.MainFont, pointspritebatch, false,true);
                    }
                    bouncingarrow.DrawBouncingArrow(pointspritebatch, ExtraOffsetForLandscape + Position, 1, IsSideWays);
                }
            }

        }

        public void SetPositionsOnRotate()
        {
            bouncingarrow.SetPositionsOnRotate();
            this.scale = SnappedPixelScale.TextScaleFour;
          
            // Sideways reminders leave TextOffset at zero because their text uses the fixed offset
            // in DrawTapReminder instead.
            if (IsSideWays == false)
            {
                TextOffset = new Vector2(0, 60);
                if (Orientation.IsLandscape == false)
                {
                    TextOffset = new Vector2(0, 40);
                }
            }

            if (Orientation.IsLandscape)
            {
                bouncingarrow.Rotation = 1.5708f;
                ExtraOffsetForLandscape = new Vector2(100, 74);
            }
            else
            {
                bouncingarrow.Rotation = 0;
                ExtraOffsetForLandscape =Vector2.Zero;
            }
        }
    }
}
