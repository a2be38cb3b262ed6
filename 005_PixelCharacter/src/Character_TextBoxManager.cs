using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter.Speech;
using GalvoVio.Rendering;

namespace PixelCharacter
{
    /// <summary>
    /// Keeps the last SayThis arguments so the box can be rebuilt after a rotation without the
    /// caller passing them again.
    /// </summary>
    public class Character_TextBoxManager
    {
        private SpeechDirection speechdirection_base;
        string textToSay_Base;
        string stringLengthBase;
        SpriteFont fonttexture_base_REF;
        float textScale_Base;
        Vector2 ExtraOffset_Base;

        public Character_TextBoxManager()
        {

        }

        /// <summary>
        /// the function to set all the personal settings
        /// </summary>
        /// <param name="spriteFont"></param>
        /// <param name="_speechDirection"></param>
        /// <param name="_textScale_Base"></param>
        /// <param name="textToSay"></param>
        /// <param name="ExtraOffset"></param>
        /// <param name="personalTextBox"></param>
        /// <param name="currentBoxDirection"></param>
        /// <param name="pixelcharacter"></param>
        /// <param name="stringLength"></param>
        /// <param name="LineHeightModifier"></param>
        public void SayThis(SpriteFont spriteFont, SpeechDirection _speechDirection, float _textScale_Base, string textToSay, Vector2 ExtraOffset, ref TextBoxWithAnchor personalTextBox, ref SpeechDirection currentBoxDirection, Character pixelcharacter, string stringLength = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX", float LineHeightModifier = 1)
        {
            //SetUp Initials
            this.speechdirection_base = _speechDirection;
            // These fields have to be stored before SetUpText runs, because it reads only these
            // fields.
            this.textToSay_Base = textToSay;
            this.stringLengthBase = stringLength;
            this.fonttexture_base_REF = spriteFont;
            textScale_Base = _textScale_Base;
            this.ExtraOffset_Base = ExtraOffset;

            //Set      Text
            SetUpText(ref personalTextBox, pixelcharacter, LineHeightModifier);

        }

        /// <summary>
        /// this function is to be called if rotated... it resets the locations of the Textbox
        /// </summary>
        public void SetPositionsOnRotate(ref TextBoxWithAnchor personalTextBox, Character pixelcharacter)
        {
            // LineHeightModifier is not forwarded, so a rebuild uses 1 rather than the value given
            // to SayThis.
            SetUpText(ref personalTextBox, pixelcharacter);
        }

        /// <summary>
        /// sets up the textbox and the internal settings of any parameters stored
        /// </summary>
        /// <param name="personalTextBox"></param>
        /// <param name="pixelcharacter"></param>
        /// <param name="LineHeightModifier"></param>
        private void SetUpText(ref TextBoxWithAnchor personalTextBox, Character pixelcharacter, float LineHeightModifier = 1)
        {
            // The scale is re-snapped to the current rotation on every rebuild.
            float tempScaleFactor = OrientationMath.GetResolutionSnappedScaleToMatchRotation(textScale_Base);

            // This replaces the caller's box through ref. The new box starts at the character's
            // mouth position.
            personalTextBox = new TextBoxWithAnchor(fonttexture_base_REF, pixelcharacter.GetMouthPositionOfCharacter(), textToSay_Base, true, stringLengthBase, false, tempScaleFactor, false, LineHeightModifier);

            personalTextBox.SetSpeechBubbleDefaultParams(speechdirection_base, true, 4.0f);

            // The extra offset is applied only here at setup. The per-frame update calls the
            // overload without it.
            personalTextBox.UseSpeechAnchorAsVLocation(ExtraOffset_Base);

        }

        /// <summary>
        /// called from the extended object of the character class teh mcharacter inits
        /// </summary>
        /// <param name="personalTextBox"></param>
        /// <param name="DeltaTime"></param>
        /// <param name="pixelcharacter"></param>
        public void UpdateCharacter_TextBoxManager(TextBoxWithAnchor personalTextBox, float DeltaTime, Character pixelcharacter)
        {
            // Any direction other than LEFT makes the bubble point right.
            if (speechdirection_base == SpeechDirection.LEFT)
            {
                personalTextBox.textbox.paragraph.textframe.SpeechBubblePointsLeft = true;
            }
            else
            {
                personalTextBox.textbox.paragraph.textframe.SpeechBubblePointsLeft = false;
            }

            personalTextBox.UseSpeechAnchorAsVLocation();

            // This runs after the anchor update, so each frame the box position is overwritten to
            // follow the mouth.
            personalTextBox.Position = pixelcharacter.GetMouthPositionToFollowCurrentBoxDirection();

            personalTextBox.UpdateTextBoxWithAnchor(DeltaTime);

        }
        /// <summary>
        /// called from the extended object of the character class teh mcharacter inits
        /// </summary>
        /// <param name="personalTextBox"></param>
        /// <param name="pointspritebatch"></param>
        /// <param name="Offset_NoEffectOnWorldOffset"></param>
        public void DrawCharacter_TextBoxManager(TextBoxWithAnchor personalTextBox, SpriteBatch pointspritebatch, Vector2 Offset_NoEffectOnWorldOffset)
        {
            personalTextBox.DrawTextBoxWithInternalSpriteFont(pointspritebatch, Offset_NoEffectOnWorldOffset, true);
        }
    }

}
