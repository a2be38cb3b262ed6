/*
 * Cutscene step that walks an existing character to a new location. Playing it sets the target and
 * turns on animation for pieces whose costume piece is animated. Each update moves the character,
 * faster after an interrupt, and the event ends when its position equals the target exactly.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Camera;
using PixelCharacter.Speech;
using GalvoVio.Input;
using PixelCharacter.Spawnables;

namespace PixelCharacter.Cutscenes
{
    public class MoveSpawnedCharacterEvent : BaseEvent
    {
        Character characterToMove;
        Vector2 newLocationForChar = Vector2.Zero;

        public MoveSpawnedCharacterEvent( Character _characterToMove, Vector2 endLocation, float _walkSpeedOverride, bool _useWorldOffsetDraw, bool _canInterrupt, float interruptDelay = 0)
        {
            this.eventData.canInterrupt = _canInterrupt;
            this.eventData.interruptDelay = interruptDelay;
            this.characterToMove = _characterToMove;
            this.newLocationForChar = endLocation;
        }


        public override void EndEvent()
        {
            base.EndEvent();
        }

        /// <summary>
        /// Setting the target only in PlayEvent means the character does not walk before the event
        /// starts.
        /// </summary>
        public override void PlayEvent()
        {
            base.PlayEvent();
            this.characterToMove.TargetLocation = this.newLocationForChar;
            if (this.characterToMove.CharacterPieces!=null)
            {
                foreach (CharacterPiece piece in this.characterToMove.CharacterPieces)
                {
                    piece.IsAnimating = piece.cosPiece.isAnimated;
                }
            }
        }

        public override void UpdateEvent(float DeltaTime, TouchInput touchInput)
        {
            base.UpdateEvent(DeltaTime, touchInput);
            if (eventData.startEvent == true && this.eventData.eventFinished == false)
            {
                if (this.eventData.eventInterrupted == true)
                {
                    // The frame time is scaled only after an interrupt. With skipMultiplier 3 and
                    // DeltaTime 0.016, the character moves by 0.048 of time.
                    DeltaTime = DeltaTime * this.eventData.skipMultiplier;
                }
                // If the interrupt delay has not passed, InterruptEvent leaves eventInterrupted
                // false. The tap is still used up, and a later tap can try again.
                if (touchInput.MultiTouchTapArray[0].X > 0 && this.eventData.canInterrupt==true&&this.eventData.eventInterrupted==false)
                {
                    InterruptEvent();
                    touchInput.EmptyTouchInput();
                }
                this.characterToMove.UpdateCharacter(DeltaTime);
                // This needs exact vector equality between the position and the target.
                if (this.characterToMove.vLocation == this.characterToMove.TargetLocation)
                {
                    this.EndEvent();
                }
            }
        }

    }
}
