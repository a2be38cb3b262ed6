using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using GalvoVio;
using GalvoVio.Objects;
using GalvoVio.Input;

namespace PixelCharacter.CustomisationScreen
{
    /// <summary>
    /// A nine-piece frame button with shadowed text and an optional icon. OnUpdate reports taps on
    /// it and presses held on it.
    /// </summary>
    class SubPieceButton
    {
        public NinePieceFrame buttonFrame;
        public GameObject optionalIcon;

        TextObject m_textDisplay;
        TextObject m_textDisplayShadow;

        public ButtonResultBaseClass buttonResultType = null;

        float depressOffset;
         bool colourCycling = false;

        public void SetUpOptionalIcon(Rectangle _drawRect, float _scale, Vector3 _color)
        {
            optionalIcon = new GameObject();
            optionalIcon.DrawRect = _drawRect;
            optionalIcon.scale = _scale;
            optionalIcon.fRed = _color.X;
            optionalIcon.fGreen = _color.Y;
            optionalIcon.fBlue = _color.Z;
            optionalIcon.SetDrawOriginToCentre();
            optionalIcon.vLocation = this.buttonFrame.middlePiece.vLocation;
        }
        /// <summary>
        /// The getter reads the live colour, which can differ from the target while the colour is
        /// easing. The setter writes both, so the new colour applies at once.
        /// </summary>
        public Vector3 MainColor
        {
            get { return new Vector3(buttonFrame.middlePiece.fRed, buttonFrame.middlePiece.fGreen, buttonFrame.middlePiece.fBlue); }
            set
            {
                buttonFrame.middlePiece.fRed = buttonFrame.middlePiece.fTargetRed = value.X;
                buttonFrame.middlePiece.fGreen = buttonFrame.middlePiece.fTargetGreen = value.Y;
                buttonFrame.middlePiece.fBlue = buttonFrame.middlePiece.fTargetBlue = value.Z;
            }
        }
        /// <summary>
        /// The border colour is read from and written to the right piece only.
        /// </summary>
        public Vector3 BorderColor
        {
            get { return new Vector3(buttonFrame.rightPiece.fRed, buttonFrame.rightPiece.fGreen, buttonFrame.rightPiece.fBlue); }
            set
            {
                buttonFrame.rightPiece.fRed = buttonFrame.rightPiece.fTargetRed = value.X;
                buttonFrame.rightPiece.fGreen = buttonFrame.rightPiece.fTargetGreen = value.Y;
                buttonFrame.rightPiece.fBlue = buttonFrame.rightPiece.fTargetBlue = value.Z;
            }
        }

        public SubPieceButton(ButtonResultBaseClass _resultType, SpriteFont _targetFont, string _textDisplay, float _textScale, Vector2 _frameScale, Vector2 _buttonPosition, float _borderScale, Vector3 _mainColor, Vector3 _borderColor, Vector3 _textColor, bool _applyUpwardsScaleMultiplierToBorder = true)
        {
            // Unless the caller opts out, the border scale is multiplied by the upward screen
            // ratio. For example, 2 with a multiplier of 1.5 gives 3.
            if(_applyUpwardsScaleMultiplierToBorder)
            {
                _borderScale *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
            }
            //set the result type
            buttonResultType = _resultType;
            //create the 9 piece frame
            buttonFrame = NinePieceFrameGenerator.GetNinePieceFrameForSubPieceButton(_borderScale);
            //set the main piece colour to that given
            buttonFrame.middlePiece.fRed = buttonFrame.middlePiece.fTargetRed = _mainColor.X;
            buttonFrame.middlePiece.fGreen = buttonFrame.middlePiece.fTargetGreen = _mainColor.Y;
            buttonFrame.middlePiece.fBlue = buttonFrame.middlePiece.fTargetBlue = _mainColor.Z;
            //set vLocation of the main pieces in the 9 piece frame
            buttonFrame.middlePiece.vLocation = _buttonPosition;
            //set the scale of the middle piece
            buttonFrame.middleScale = _frameScale;
            //set the colour of the border of the 9 piece frame
            buttonFrame.rightPiece.fRed = buttonFrame.rightPiece.fTargetRed = _borderColor.X;
            buttonFrame.rightPiece.fGreen = buttonFrame.rightPiece.fTargetGreen = _borderColor.Y;
            buttonFrame.rightPiece.fBlue = buttonFrame.rightPiece.fTargetBlue = _borderColor.Z;

            //set and align the text on it 
            SetText(_targetFont, _textDisplay, _textColor, _textScale);
            //move the colours closer to the designated points
            buttonFrame.OnUpdate(0);
        }
        public void SetText(SpriteFont GameFont, string StringToDraw,Vector3 _TextColor, float TextScale = -1)
        {
            // -1 means keep the current text scale. On a first call there is nothing to reuse, so
            // -1 stays as the scale.
            if(m_textDisplay != null && TextScale == -1)
            {
                TextScale = m_textDisplay.scale;
            }

            //create the textobject that will be clientside to draw the text
            m_textDisplay = new TextObject();
            //set the text its going to draw
            m_textDisplay.SetText(StringToDraw, GameFont, true, false,false, StringToDraw);

            m_textDisplay.vLocation = this.buttonFrame.middlePiece.vLocation;
            //shift text a bit to the right to compensate for discreprency in text size pixel count
            m_textDisplay.vLocation.X += 2;

            //set the colour of the text
            m_textDisplay.fRed = m_textDisplay.fTargetRed = _TextColor.X;
            m_textDisplay.fGreen = m_textDisplay.fTargetGreen = _TextColor.Y;
            m_textDisplay.fBlue = m_textDisplay.fTargetBlue = _TextColor.Z;
            //do stuff I arrived at experimentally to get the text to be in the middle of the button
            m_textDisplay.SetVerticalAllignment(.42f);
                        
            m_textDisplay.scale = TextScale;


            // The shadow is black at 75% alpha. It is drawn before the text so it sits underneath.
            m_textDisplayShadow = new TextObject();
            m_textDisplayShadow.scale = TextScale;

            m_textDisplayShadow.SetText(StringToDraw, GameFont, true,false, false, StringToDraw);

            // This shadow offset must stay in step with the one recomputed in OnUpdate.
            m_textDisplayShadow.vLocation = m_textDisplay.vLocation + new Vector2(-2.5f,2.5f);
            m_textDisplayShadow.fRed = m_textDisplayShadow.fTargetRed = 0;
            m_textDisplayShadow.fGreen = m_textDisplayShadow.fTargetGreen = 0;
            m_textDisplayShadow.fBlue = m_textDisplayShadow.fTargetBlue = 0;
            m_textDisplayShadow.fAlpha = m_textDisplayShadow.fTargetAlpha = .75f;
            m_textDisplayShadow.SetVerticalAllignment(.42f);
        }

        //update the button
        public ButtonResultBaseClass OnUpdate(TouchInput touchInput, float _dt, out bool _didPlayerPressButtonThisFrame, Vector2 _offset)
        {
            //simulate its animation
            buttonFrame.OnUpdate(_dt);

            //if theres an icon set uo, update its position to be in line with the middle piece
            if (optionalIcon != null)
            {
                // The frame's owners move the middle piece after construction, so the icon and
                // text are re-centred every frame.
                this.optionalIcon.vLocation = this.buttonFrame.middlePiece.vLocation;
            }
            //set text's position to the centre of the middle piece
            m_textDisplay.vLocation = this.buttonFrame.middlePiece.vLocation;
            m_textDisplay.vLocation.X += 2;
            
            m_textDisplayShadow.vLocation = m_textDisplay.vLocation + new Vector2(-2.5f, 2.5f);
            //tell the invoking function if the button was pressed this frame
            _didPlayerPressButtonThisFrame = false;
            //get reference to the type of button it is
            ButtonResultBaseClass toReturn = buttonResultType;
            

            //handle when the button is pressed
            for (int i = 0; i < touchInput.MultiTouchTapArray.Length; i++)
            {
                // A negative X marks an empty tap slot.
                if (touchInput.MultiTouchTapArray[i].X >= 0)
                {
                    // The hit box runs from the top-left corner piece to the bottom-right corner
                    // piece, both shifted by _offset.
                    _didPlayerPressButtonThisFrame = EditedCharacterUI.PointVsAABB(touchInput.MultiTouchTapArray[i], buttonFrame.topLeftCornerPiece.vLocation + _offset, buttonFrame.bottomRightCornerPiece.vLocation + _offset);

                    if (_didPlayerPressButtonThisFrame)
                    {
                        // On a press the frame animation is stepped a second time with the same
                        // dt.
                        buttonFrame.OnUpdate(_dt);
                        touchInput.MultiTouchTapArray[i] = new Vector2(float.NegativeInfinity, float.NegativeInfinity);
                        break;
                    }
                }
            }
            // This is reset every frame and becomes 5 while any held touch is over the frame,
            // which draws the whole button 5 units lower.
            depressOffset = 0;

            for (int i = 0; i < touchInput.MultiTouchTouchLocations.Length; i++)
            {
                if (touchInput.MultiTouchTouchLocations[i].X >= 0)
                {
                    if (EditedCharacterUI.PointVsAABB(touchInput.MultiTouchTouchLocations[i], buttonFrame.topLeftCornerPiece.vLocation + _offset, buttonFrame.bottomRightCornerPiece.vLocation + _offset))
                    {
                        depressOffset = 5;
                        break;
                    }
                }
            }
            if(colourCycling)
            {
                buttonFrame.middlePiece.ColourCycle(.3f, CustomisationScreenMasterManager.mainColour.X, CustomisationScreenMasterManager.mainColour.Y, CustomisationScreenMasterManager.mainColour.Z, CustomisationScreenMasterManager.frameColour.X, CustomisationScreenMasterManager.frameColour.Y, CustomisationScreenMasterManager.frameColour.Z);
            }
            // The result object is returned whether or not the button was pressed, so callers must
            // check the out flag.
            return toReturn;
        }

        /// <summary>
        /// Draw order is frame, icon, shadow, then text, and all of them use the same press offset.
        /// </summary>
        public void OnDraw(SpriteBatch _targetSpriteBatch, Texture2D _spriteSheet,Texture2D _hudCommon, SpriteFont _targetFont, Vector2 _offset)
        {
            buttonFrame.OnDraw(_targetSpriteBatch,_hudCommon, _offset + new Vector2(0,depressOffset));

            //draw the optional icon
            if(optionalIcon != null)
            {
                this.optionalIcon.Draw(_targetSpriteBatch, _hudCommon, _offset + new Vector2(0, depressOffset));
            }
            
                m_textDisplayShadow.DrawText(_targetFont, _targetSpriteBatch,_offset + new Vector2(0, depressOffset), false);
                //draw the text over the frame graphic
            m_textDisplay.DrawText(_targetFont, _targetSpriteBatch, _offset + new Vector2(0,depressOffset), false);
        }
    }
}
