/*
 * Draws and hit-tests the game's reusable on-screen buttons, plus an animated flag sprite and an
 * on-screen pointer for controller play. UIButton holds the shared hit tests: each one reads the
 * first entry of a touch array or the mouse position and checks it against the button rectangle,
 * using different geometry for landscape and portrait. UITextButton measures its title to size a
 * UI_Frame, picks frame and text colours from a colour state, and rebuilds that layout through
 * SetPositionOnRotate whenever the base scale or text changes. Layout must run before any colour
 * call, because the colour step writes into the frame that layout creates.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using GalvoVio.Input;
using GalvoVio.Rendering;
using GalvoVio.Camera;

namespace CampaignClicker.GenericUI
{
    /// <summary>
    /// Base class
    /// </summary>
    class UIButton:GameObject 
    {
        /// <summary>
        /// BaseScale is the scale before orientation is applied; UITextButton.SetPositionOnRotate
        /// restores scale from it and then converts it again.
        /// </summary>
        public float BaseScale,BaseFontScale,BasetitleSizeMod;
        public bool MouseOver;

        /// <summary>
        /// Buttons start active at scale 3, and BaseScale records that value so later rotation
        /// handling has a known starting point.
        /// </summary>
        public UIButton()
        {
            MouseOver = false;
            scale = 3;
            BaseScale = scale;
            bActive = true;
        }

        /// <summary>
        /// Fires on the frame a touch lands, unlike UpdateButton, which fires on release; a
        /// negative X in the first tap slot means no tap this frame.
        /// </summary>
        public bool IsClickedTapArray(TouchInput touchinput, Vector2 offset, float ExtraWidth = 0, float ExtraHeight = 0)
        {
            if (touchinput.MultiTouchTapArray[0].X >= 0 && bActive==true)
            {
                bool b = false;
                if (Orientation.IsLandscape)
                {
                    b=MathStuff.CheckPointCollision(true, offset + vLocation, scale,
                        DrawRect.Width + ExtraWidth, (DrawRect.Height + ExtraHeight) * Galvovio.ScreenRatioUpwardsMultiplier.Y, touchinput.MultiTouchTapArray[0]);
                }
                else
                {
                    // In portrait the scale argument is passed as 1, and scale is instead folded
                    // into the height together with LesserAspectRatio.
                    b=MathStuff.CheckPointCollision(true, offset + vLocation, 1,
                        DrawRect.Width + ExtraWidth,
                        (DrawRect.Height + ExtraHeight) * Galvovio.LesserAspectRatio * scale, touchinput.MultiTouchTapArray[0]);
                }

                if(b==true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// MouseOver is cleared first, so it reads false whenever the platform has no mouse-over or
        /// the button is inactive.
        /// </summary>
        public bool CheckMouseOver(Player player, Vector2 offset, float ExtraWidth = 0, float ExtraHeight = 0)
        {
            MouseOver = false;
            if (Gameflags.HasMouseOver && bActive == true)
            {
                if (Orientation.IsLandscape)
                {
                    MouseOver = MathStuff.CheckPointCollision(true, offset + vLocation, scale,
                        DrawRect.Width + ExtraWidth, (DrawRect.Height + ExtraHeight) * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.inputmap.MousePosition);
                }
                else
                {
                    MouseOver = MathStuff.CheckPointCollision(true, offset + vLocation, 1,
                        DrawRect.Width + ExtraWidth,
                        (DrawRect.Height + ExtraHeight) * Galvovio.LesserAspectRatio * scale, player.inputmap.MousePosition);
                }
            }
            return MouseOver;
        }

        /// <summary>
        /// Same geometry as IsClickedTapArray but tested on ReleaseTapArray, so a press only counts
        /// once the finger or button is released over the button.
        /// </summary>
        public bool UpdateButton(TouchInput touchinput, Vector2 offset, float ExtraWidth = 0, float ExtraHeight = 0)
        {
            if (touchinput.ReleaseTapArray[0].X >= 0 && bActive == true)
            {
                bool b = false;
                if (Orientation.IsLandscape)
                {
                    b=MathStuff.CheckPointCollision(true, offset + vLocation, scale,
                        DrawRect.Width + ExtraWidth, (DrawRect.Height + ExtraHeight) * Galvovio.ScreenRatioUpwardsMultiplier.Y, touchinput.ReleaseTapArray[0]);
                }
                else
                {
                    b=MathStuff.CheckPointCollision(true, offset + vLocation, 1,
                        DrawRect.Width + ExtraWidth,
                        (DrawRect.Height + ExtraHeight) * Galvovio.LesserAspectRatio * scale, touchinput.ReleaseTapArray[0]);
                }

                if (b == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Empty in the base class; UITextButton overrides it to draw its frame and title.
        /// </summary>
        public virtual void DrawButton(SpriteBatch pointspritebatch, Vector2 offset,
            SpriteBatch spritebatchForText, float Alpha = 1)
        {

        }
    }
    /// <summary>
    /// handles text buttons
    /// </summary>
    class UITextButton : UIButton
    {
        protected GameObject buttonFrame;
        private bool textExceedsFrameWidth;
        private float fontSize;
        private int centerLocalWidth;
        /// <summary>
        /// Left cap, one-pixel middle slice and right cap of the frame sprite; these are only built
        /// when the title is too wide for the fixed 45-pixel frame.
        /// </summary>
        private Rectangle[] buttonRects;
        private float titleSizeMod;
        public Color textColor;
        public UI_Frame frame;
        /// <summary>
        /// Vertical offset added to the title's position when drawing; DoSizeForNewFrame sets it to
        /// 3 scaled for the current orientation.
        /// </summary>
        private float SpecialMagicNumberForTextOffset;

        CurrentClr currentclr;

        /// <summary>
        /// BaseFontScale is computed from scale as it stands before SetPositionOnRotate resets
        /// scale from the new BaseScale. The offset is set back to plain 3 after the layout pass.
        /// </summary>
        public void SetScale(float _scale)
        {
            currentclr = CurrentClr.Normal;
            BaseScale = _scale;
            BaseFontScale = 2*scale  * titleSizeMod;

            SetPositionOnRotate();

            SpecialMagicNumberForTextOffset = 3;

        }
        /// <summary>
        /// Measuring string used to size the frame; title can change without it, so the frame keeps
        /// the width of this string until SetText is asked to overwrite it.
        /// </summary>
        string BaseLengthString;
        string title = "";

        /// <summary>
        /// MakeNew must run before SetToRed, because SetToRed ends in SetFrameClr, which writes
        /// colours into the frame that MakeNew creates through DoSizeForNewFrame.
        /// </summary>
        public UITextButton(string _title,float _titleSizeMod=1)
        {
            BasetitleSizeMod = _titleSizeMod;
            BaseLengthString = _title;
            title = _title;
            buttonFrame = new GameObject();
            buttonFrame.DrawRect = new Rectangle(271, 24, 45, 18);
            buttonFrame.SetDrawOriginToCentre();

            MakeNew();
            SetToRed(false);


            DoSizeForNewFrame();
        }

        /// <summary>
        /// Builds a new UI_Frame sized to the GillSans-measured title plus padding. Because the
        /// frame is new, colours are applied again, and DrawRect.Width is replaced with a width
        /// derived from the text.
        /// </summary>
        private void DoSizeForNewFrame()
        {
            SpecialMagicNumberForTextOffset = 3;

            // Padding grows with font size: at scale 3 and title modifier 1, fontSize is 0.9,
            // giving 45 extra width and 3.6 extra height.
            Vector2 pucemultiplierToAddscaleandHeighttotitlebeforeframecentred = new Vector2(50, 4) * fontSize;



            // Uses the same font and fontSize * GiilsMult product that DrawButton uses for the
            // title, so the frame matches the drawn text.
            Vector2 titlelength = AssetContainer.GillSana_Font.MeasureString(BaseLengthString);
            titlelength *= (fontSize * Game1.GiilsMult);

            if (!Orientation.IsLandscape)
            {
                titlelength.Y *= Galvovio.LesserAspectRatio * Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
                SpecialMagicNumberForTextOffset = 3;
                SpecialMagicNumberForTextOffset *= Galvovio.LesserAspectRatio * Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }
            else
            {
                SpecialMagicNumberForTextOffset *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
            }

            frame = new UI_Frame(titlelength + pucemultiplierToAddscaleandHeighttotitlebeforeframecentred, false, 2);

            SetFrameClr();

            frame.SetPositionOnRotate(false, false);

            float reductionadditional = 1 - Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;

            // Softens the portrait reduction by half. If the reduction multiplier is 0.8, this
            // gives 1 - 0.2 * 0.5 = 0.9, and a 100-wide title gives a width of 100 * 1.8 * 0.9 =
            // 162. A multiplier of 1 leaves the factor at 1.
            reductionadditional = 1 - (reductionadditional * 0.5f * 1);
            DrawRect.Width = (int)((titlelength.X * 1.8f) *reductionadditional );
        }

        /// <summary>
        /// Recomputes fontSize from the current scale, then decides between the single fixed frame
        /// sprite and the three-slice layout by measuring with MainFont.
        /// </summary>
        private void MakeNew()
        {
            titleSizeMod = BasetitleSizeMod;

            fontSize = 0.3f * scale * titleSizeMod;


            Vector2 titlelength = AssetContainer.MainFont.MeasureString(BaseLengthString);

            
            buttonFrame.scale = scale;
            float val = titlelength.X * fontSize;

            // The fixed frame is 45 * scale wide; at scale 3 the limit is 135 - 10 = 125, so a
            // title measuring over 125 switches to three slices.
            if (val > (buttonFrame.DrawRect.Width * scale) - 10)
            {
                textExceedsFrameWidth = true;
                buttonRects = new Rectangle[3];

                buttonRects[0] = new Rectangle(271, 24, 3, 18);
                buttonRects[1] = new Rectangle(274, 24, 1, 18);
                buttonRects[2] = new Rectangle(313, 24, 3, 18);

                 DrawRect = buttonFrame.DrawRect;

                // Number of middle-slice pixels, rounded to nearest, plus 2. For example val 150
                // at scale 3 gives (int)(50.5) + 2 = 52, and DrawRect.Width becomes 3 + 3 + 52 =
                // 58, until DoSizeForNewFrame replaces the width.
                centerLocalWidth = (int)((val / scale) + 0.5f) + 2;


                DrawRect.Width = buttonRects[0].Width + buttonRects[2].Width + (buttonRects[1].Width * centerLocalWidth);
            }
            else
            {
                DrawRect = buttonFrame.DrawRect;
            }

            DoSizeForNewFrame();
        }

        /// <summary>
        /// Without the flag only the drawn text changes; with it the new text also becomes the
        /// measuring string and the whole layout is rebuilt.
        /// </summary>
        public void SetText(string text, bool OverwriteBaseStringLength = false)
        {
             title = text;
            if (OverwriteBaseStringLength)
            {
                BaseLengthString = title;
                SetPositionOnRotate();
            }
            
         

        }

        /// <summary>
        /// Tints the sprite frame as well as setting the colour state; the state then drives the
        /// UI_Frame and text colours in SetFrameClr.
        /// </summary>
        public void SetToRed(bool toRed = true)
        {
            if (toRed)
            {
                currentclr = CurrentClr.Red;
                buttonFrame.SetAllColours(1, 0.25f, 0.25f);
            }
            else
            {
                currentclr = CurrentClr.Normal;
                buttonFrame.SetAllColours(1, 1, 1);

            }
            SetFrameClr();
        }

        /// <summary>
        /// Besides the grey colour, this clears bActive, so every click test here returns false and
        /// DrawButton draws at alpha 0.25.
        /// </summary>
        public void SetToGreyedOut()
        {
            bActive = false;
            currentclr = CurrentClr.GreyedOut;
         
            SetFrameClr();
        }
        public void SetToGreen(bool toGreen=true)
        {
            
            if (toGreen == true)
            {
                currentclr = CurrentClr.Green;
            
                textColor = new Color(ColourData.DarkGreen.X, ColourData.DarkGreen.Y, ColourData.DarkGreen.Z);
            }
            else
            {
                currentclr = CurrentClr.Normal;
            

                textColor = new Color(ColourData.DarkRed.X, ColourData.DarkRed.Y, ColourData.DarkRed.Z);
            }
            SetFrameClr();
            
            
        }


        /// <summary>
        /// Maps the colour state to a frame colour and a text colour. Layout calls this again
        /// because each rebuild creates a new frame.
        /// </summary>
        private void SetFrameClr()
        {
            switch (currentclr)
            {
                case CurrentClr.Green:
                    {
                        frame.SetColours(false, 0, ColourData.UIButton_FrameGreen);
                        textColor = new Color(ColourData.UIButton_FrameGreenTextClr.X, ColourData.UIButton_FrameGreenTextClr.Y, ColourData.UIButton_FrameGreenTextClr.Z);
                    }
                    break;
                case CurrentClr.Red:
                    {

                        frame.SetColours(false, 0,ColourData.UIButton_FrameRed);
                        textColor = new Color(ColourData.UIButton_FrameRedTextClr.X, ColourData.UIButton_FrameRedTextClr.Y, ColourData.UIButton_FrameRedTextClr.Z);
                    }
                    break;
                case CurrentClr.Normal:
                    {
                        frame.SetColours(false, 0, ColourData.UIButton_FrameNormal);
                        textColor = new Color(ColourData.UIButton_FrameNormalTextClr.X, ColourData.UIButton_FrameNormalTextClr.Y, ColourData.UIButton_FrameNormalTextClr.Z);
                    }
                    break;
                case CurrentClr.GreyedOut:
                    {
                        frame.SetColours(false, 0, ColourData.UIButton_FrameGrey);
                        textColor = new Color(ColourData.UIButton_FrameGreyTextClr.X, ColourData.UIButton_FrameGreyTextClr.Y, ColourData.UIButton_FrameGreyTextClr.Z);

                        // This later assignment is the text colour greyed-out buttons end up with.
                        textColor = new Color(0.4f,0.4f,0.4f);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// scale must be back at BaseScale before MakeNew, so sizes are measured at base scale. The
        /// orientation conversion of scale and fontSize must come after, because MakeNew recomputes
        /// fontSize from scale.
        /// </summary>
        public void SetPositionOnRotate()
        {
            scale = BaseScale;

            buttonFrame.scale = scale;
            MakeNew();

            scale = OrientationMath.GetScaleToMatchRotation(BaseScale);

            fontSize = OrientationMath.GetScaleToMatchRotation(fontSize);

            if (Orientation.IsLandscape)
            {
                fontSize *= Galvovio.ScreenRationReductionMultiplier.Y;
            }
            else
            {
                fontSize *= Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;

            }
        }

        /// <summary>
        /// Three-slice path: switches to a top-left origin, starts at the left edge of a rectangle
        /// centred on vLocation + offset, draws the left cap, then the one-pixel slice stretched
        /// centerLocalWidth * scale wide, then the right cap. buttonFrame.DrawRect is left holding
        /// the right cap afterwards.
        /// </summary>
        void DrawFrame(SpriteBatch pointspritebatch, Vector2 offset)
        {
            if (textExceedsFrameWidth)
            {
                buttonFrame.DrawOrigin = new Vector2(0, 0);
                buttonFrame.vLocation.X = vLocation.X + offset.X - (DrawRect.Width * 0.5f * scale);
                buttonFrame.vLocation.Y = vLocation.Y + offset.Y - (DrawRect.Height * 0.5f * scale * Galvovio.ScreenRatioUpwardsMultiplier.Y);

                buttonFrame.vLocation.X += (1 * scale);
                buttonFrame.DrawRect = buttonRects[0];
                buttonFrame.Draw(pointspritebatch, AssetContainer.UISheet);
               

                buttonFrame.vLocation.X += ( (buttonRects[0].Width) * scale);
                buttonFrame.DrawRect = buttonRects[1];
                buttonFrame.Draw(pointspritebatch, AssetContainer.UISheet, Vector2.Zero, new Vector2(centerLocalWidth * scale, scale * Galvovio.ScreenRatioUpwardsMultiplier.Y));

                buttonFrame.vLocation.X += (centerLocalWidth * scale);
                buttonFrame.DrawRect = buttonRects[2];
                buttonFrame.Draw(pointspritebatch, AssetContainer.UISheet);
              
            }
            else
            {
               
                buttonFrame.vLocation = vLocation + offset;
                buttonFrame.Draw(pointspritebatch, AssetContainer.UISheet);


            }
        }

        /// <summary>
        /// MouseOver is only refreshed when the platform has mouse-over; otherwise it keeps its
        /// previous value. The click itself needs bActive and the frame's own tap test, and
        /// UseTap_NotRelease is passed through to choose which input is tested.
        /// </summary>
        public bool IsClickedUseFrameForCollision( Player player,  Vector2 offset, bool UseTap_NotRelease = false)
        {

            if (Gameflags.HasMouseOver == true)
            {
                MouseOver = frame.CheckFrameForTap(offset + vLocation,
                     player, true, UseTap_NotRelease, Gameflags.HasMouseOver);
            }

            return bActive == true && frame.CheckFrameForTap(offset + vLocation,
                player, true, UseTap_NotRelease);
        }

        /// <summary>
        /// Unlike the base tests, this has no portrait branch. ScreenRatioUpwardsMultiplier.Y is
        /// applied to DrawRect.Height and then again to the height sum. The click counts on
        /// release.
        /// </summary>
        public bool IsClicked( Player player,  Vector2 offset, float ExtraWidth = 0, float ExtraHeight = 0)
        {
            MouseOver = false;

            if (Gameflags.HasMouseOver)
            {
                MouseOver = MathStuff.CheckPointCollision(/*drawOriginOnRelativeHorizon*/true, offset + vLocation, scale,
                   DrawRect.Width + ExtraWidth, (DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y + ExtraHeight) * Galvovio.ScreenRatioUpwardsMultiplier.Y , player.inputmap.MousePosition);


            }
            if (player.player.touchinput.ReleaseTapArray[0].X >= 0 && bActive == true)
            {

                if (MathStuff.CheckPointCollision(/*drawOriginOnRelativeHorizon*/true, offset + vLocation, scale,
                    DrawRect.Width + ExtraWidth, (DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y + ExtraHeight) * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.ReleaseTapArray[0]) == true)
                {
                    return true;
                }

            }

            return false;

        }

        public override void DrawButton(SpriteBatch pointspritebatch, Vector2 Offset,
            SpriteBatch spritebatchForText, float alpha = 1)
        {

            // Inactive buttons draw at a quarter alpha whatever the caller passed.
            if (bActive == false)
            {
                alpha = 0.25f;
            }
             buttonFrame.fAlpha = alpha;

            // MouseOver from the latest hit test is passed in so the frame can show its hover
            // look.
            frame.DrawFrame(Offset + vLocation, pointspritebatch,MouseOver);
          
            TextFunctions.DrawJustifiedText(title, fontSize * Game1.GiilsMult,
               Offset + vLocation + new Vector2(0, SpecialMagicNumberForTextOffset), textColor, alpha, AssetContainer.GillSana_Font, spritebatchForText);

        }
    }

    /// <summary>
    /// Looping animated sprite drawn from the icons sheet at scale 4, adjusted for orientation on
    /// rotate.
    /// </summary>
    class USAFlag:AnimatedGameObject
    {


        float FrameRate;
        int Frame;
        float FrameTimer;
        Rectangle BaseRect;

        public USAFlag()
        {
            scale = 4;
           


            SetUpAnimation(new Rectangle(251, 0, 257, 292), 7,true,0.12f, .12f, Game1.Rnd,true,3);
            

            
        }

        /// <summary>
        /// Colours are updated before the animation frame each tick.
        /// </summary>
        public void UpdateUSAFlag(float DeltaTime)
        {
            UpdateColours(DeltaTime);
            UpdateAnimation(DeltaTime);
        }

        public void DrawUSAFlag()
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.IconsSheet);
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(4);
        }
    }

    /// <summary>
    /// Drawn only while input comes from a controller, following the position the input map reports
    /// as the mouse.
    /// </summary>
    class MousePointer:GameObject
    {
        private float BaseTimer;
        public MousePointer()
        {
            DrawRect = new Rectangle(103,505,15,23);
            scale = 1;
            DrawOrigin = new Vector2(5,1);
            bActive = false;
        }
        Rectangle FingerDown = new Rectangle(115, 655, 15, 23);
        Rectangle FingerUp = new Rectangle(103, 505, 15, 23);
        public void UpdateMousePointer(Player player)
        {
            // Visibility is re-derived every update, so switching away from a controller hides the
            // pointer on the next frame.
            bActive = player.inputmap.UsingController;

            if (bActive)
            {
                vLocation = player.inputmap.MousePosition;
            }
        }

        public void DrawMousePointer()
        {
            // Skips drawing until the texture it draws from has been loaded.
            if (bActive == true && AssetContainer.TitleScreen_CC!=null)
            {
                Draw(AssetContainer.pointspritebatchTopLayer2, AssetContainer.TitleScreen_CC);
            }
        }
    }
}
