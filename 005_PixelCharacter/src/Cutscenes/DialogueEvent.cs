/*
 * Cutscene step that shows a speech bubble or text box. The bubble sits at a fixed point or
 * follows a character's mouth. While the event runs, each update advances the text, and a tap
 * either finishes the event once the paragraph is complete or pushes the text forward while it is
 * still appearing. Drawing can happen in world space or screen space, with either one explicit
 * sprite batch or lists indexed by the base class's override indices.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Input;
using PixelCharacter.Speech;
using PixelCharacter.Costumes;
using GalvoVio.Animation;
using GalvoVio.Camera;

namespace PixelCharacter.Cutscenes
{
    public class DialogueEvent : BaseEvent
    {
        /// <summary>
        /// This extra offset is only applied when a character is being followed.
        /// </summary>
        Microsoft.Xna.Framework.Vector2 extraOffsetForSpeechBubble = Microsoft.Xna.Framework.Vector2.Zero;
        bool drawInWorldSpace = true;

        TextBoxWithAnchor speechBubble;
        Character charToFollow;
        Vector2 posOftextBox;
        SpeechDirection directionOfThisSpeechBubble;
        string _dialogue;

        /// <summary>
        /// This form fixes the bubble at vLocationOfSource. Its position is never updated after
        /// construction.
        /// </summary>
        public DialogueEvent(SpriteFont GameFont, Vector2 vLocationOfSource, SpeechBubbleParams speechBubbleRects, string dialogue, bool _canInterrupt, float textBoxScale, SpeechDirection directionOfSpeech, bool isSpeechBubble = true, float _interruptDelay=0, string StringLength="XXXXXXXXXXXXXX", float textScale=4, float LineHeightModifier = 1)
        {

            eventData.interruptDelay = _interruptDelay;
            eventData.canInterrupt = _canInterrupt;
            _dialogue = dialogue;
            posOftextBox = vLocationOfSource;


            speechBubble = new TextBoxWithAnchor(GameFont, posOftextBox, dialogue, isSpeechBubble, StringLength, false, textScale, true, LineHeightModifier);
            speechBubble.SetSpeechBubbleParameters(speechBubbleRects, directionOfSpeech, isSpeechBubble, textBoxScale);
            speechBubble.UseSpeechAnchorAsVLocation();
            this.directionOfThisSpeechBubble = directionOfSpeech;
        }

        /// <summary>
        /// This form reads the character's mouth position once for the initial bubble. The update
        /// moves the bubble to follow it afterwards.
        /// </summary>
        public DialogueEvent( SpriteFont GameFont, Character characterToFollow, SpeechBubbleParams speechBubbleRects, string dialogue, bool _canInterrupt, float textBoxScale, SpeechDirection directionOfSpeech, bool isSpeechBubble = true, float _interruptDelay = 0, string StringLength = "XXXXXXXXXXXXXX", float textScale = 4, float LineHeightModifier = 1)
        {
            this.eventData.interruptDelay = _interruptDelay;
            this.eventData.canInterrupt = _canInterrupt;
            this.charToFollow = characterToFollow;

            speechBubble = new TextBoxWithAnchor(GameFont, characterToFollow.GetMouthPositionOfCharacter(), dialogue, isSpeechBubble, StringLength, false,textScale, true, LineHeightModifier);
            speechBubble.SetSpeechBubbleParameters( speechBubbleRects, directionOfSpeech, isSpeechBubble, textBoxScale);
            speechBubble.UseSpeechAnchorAsVLocation();
            this.directionOfThisSpeechBubble = directionOfSpeech;
        }
        public void SetExtraOffsetForSpeechBubble(Vector2 extraOffset)
        {
            this.extraOffsetForSpeechBubble = extraOffset;
        }

        public void SetToUseScreenSpace()
        {
            this.drawInWorldSpace = false;
        }

        public void SetAnchorToCentreOfTextBox()
        {
            this.speechBubble.SetAnchorToCentreOfTextBox(directionOfThisSpeechBubble);
        }

        /// <summary>
        /// The box is resized by the given amount at its current text frame scale, keeping the
        /// bubble's direction.
        /// </summary>
        public void NudgeBox(int valueToNudge)
        {
            this.speechBubble.ResizeTextbox(valueToNudge, speechBubble.textbox.paragraph.textframe.scale, this.directionOfThisSpeechBubble);
        }

        public override void EndEvent()
        {
            base.EndEvent();
            speechBubble.textbox.DeactivateBox();
        }

        public void CloseTextBox() { speechBubble.textbox.DeactivateBox(); }

        /// <summary>
        /// The text box is advanced by a step of 100.
        /// </summary>
        void InterruptText()
        {
            speechBubble.textbox.UpdateTextBox(100);
        }

        public override void InterruptEvent()
        {
            base.InterruptEvent();
            speechBubble.textbox.DeactivateBox();
        }


        /// <summary>
        /// The bubble keeps updating after the event has finished, while startEvent is set.
        /// Following the character and handling taps only happen before it finishes.
        /// </summary>
        public override void UpdateEvent(float DeltaTime, TouchInput touchInput)
        {
            base.UpdateEvent(DeltaTime, touchInput);
            if (eventData.startEvent == true)
            {

                speechBubble.UpdateTextBoxWithAnchor(DeltaTime);
                
                if (this.eventData.eventFinished == false)
                {
                    if (this.charToFollow != null)
                    {
                        speechBubble.Position = this.charToFollow.GetMouthPositionOfCharacter()+this.extraOffsetForSpeechBubble;
                    }
                    if (touchInput.MultiTouchTapArray[0].X > 0)
                    {
                        if (speechBubble.textbox.paragraph.ParagraphIsComplete == true)
                        {
                            this.EndEvent();
                            // The tap is cleared only when this is not the last event. After the
                            // last dialogue the tap is left in place.
                            if (this.eventData.isLastEvent == false)
                            {
                                touchInput.EmptyTouchInput();
                            }
                        }
                        else
                        {
                            // This tap path does not set eventInterrupted, so every tap before the
                            // paragraph completes calls InterruptText again. InterruptEvent, which
                            // would close the box, is not used here.
                            if (this.eventData.canInterrupt == true && this.eventData.eventInterrupted == false)
                            {
                                InterruptText();
                            }
                        }
                    }
                }

            }
        }

        public override void DrawEvent(SpriteBatch spriteBatch, Texture2D spriteSheet, Texture2D fullCharacterSheet, Texture2D characterPiecesSheet, Texture2D HUDSheet, SpriteFont gameFont, Vector2 offset)
        {
            if (this.drawInWorldSpace == false)
            {
                // In screen space the offset is scaled by the world zoom. For example, an offset
                // of (10, 0) at Z 2 becomes (20, 0).
                offset = offset * Galvovio.WorldOriginandScale.Z;
            }
            if (eventData.startEvent == true)
            {
                speechBubble.DrawTextBoxWithAnchor(gameFont, HUDSheet, spriteBatch, offset);
            }
        }

        public override void DrawEvent(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset)
        {
            if (this.drawInWorldSpace == false)
            {
                offset = offset * Galvovio.WorldOriginandScale.Z;
            }
            if (eventData.startEvent == true)
            {
                // Each list must contain an entry at the event's override index. A missing entry
                // throws ArgumentOutOfRangeException.
                speechBubble.DrawTextBoxWithAnchor(spriteFontList[this.fontToUse], textureList[this.textureToUse], spriteBatchList[this.spriteBatchToUse], offset);
            }
        }




    }
}
