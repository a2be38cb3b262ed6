/*
 * Cutscene step that places a character at a spawn point and walks it to a target. Construction
 * puts the character at the spawn point with its target set to the same point, so it stays put
 * until PlayEvent sets the real target. An interrupt speeds its movement up sharply. EndEvent
 * snaps it to the target in a standing pose. Drawing chooses the texture depending on whether the
 * character is built from pieces.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Camera;
using PixelCharacter.Speech;
using GalvoVio.Input;

namespace PixelCharacter.Cutscenes
{
    public class SpawnCharacterEvent : BaseEvent
    {
        Vector2 targetLocation;
        public PixelCharacter.Character character;

        bool interruptedByTouch;
        bool characterUsesCharacterPieces = false;

        public SpawnCharacterEvent(PixelCharacter.Character spawnedCharacter ,Vector2 vLocationToSpawn, Vector2 _targetLocation, float walkSpeedOverride, System.Random rnd, bool _canInterrupt, bool _useWorldOffsetDraw, float delayBeforeInterrupt = 0)
        {
            this.character = spawnedCharacter;
            this.targetLocation = _targetLocation;
            this.character.vLocation = vLocationToSpawn;
            // With its target equal to its position, the character has nowhere to walk before the
            // event plays.
            this.character.TargetLocation = vLocationToSpawn;
            this.character.WalkSpeed = walkSpeedOverride;
            this.character.WillWorldOffsetDraw = _useWorldOffsetDraw;
            eventData.canInterrupt = _canInterrupt;
            eventData.interruptDelay = delayBeforeInterrupt;
            // This is checked once at construction. Pieces assigned later do not change which
            // sheet is drawn.
            if (spawnedCharacter.CharacterPieces != null)
            {
                this.characterUsesCharacterPieces = true;
            }
        }

        public override void PlayEvent()
        {
            base.PlayEvent();
            this.character.TargetLocation = this.targetLocation;
        }

        public override void EndEvent()
        {
            base.EndEvent();
            this.character.SetCharacterToStanding();
            // The position is set exactly on the target, so the equality check and the final pose
            // agree even when the event ends in other ways.
            this.character.vLocation = this.targetLocation;
            this.character.TargetLocation = this.targetLocation;
        }

        public override void UpdateEvent(float DeltaTime, TouchInput touchInput)
        {
            base.UpdateEvent(DeltaTime, touchInput);
            if (eventData.startEvent == true && this.eventData.eventFinished == false)
            {
                if (this.eventData.eventInterrupted == true)
                {
                    // After an interrupt, time runs 20 times the skip multiplier. With multiplier
                    // 1 and DeltaTime 0.016, the character moves by 0.32 per update.
                    DeltaTime = DeltaTime * this.eventData.skipMultiplier*20;
                }
                if (touchInput.MultiTouchTapArray[0].X > 0 && this.eventData.canInterrupt == true && this.eventData.eventInterrupted == false)
                {
                    this.interruptedByTouch = true;
                    InterruptEvent();
                    touchInput.EmptyTouchInput();
                }
                this.character.UpdateCharacter(DeltaTime);
                // Reaching the target exactly ends the event. EndEvent then also sets the standing
                // pose.
                if (this.character.vLocation == this.character.TargetLocation)
                {
                    this.EndEvent();
                }
            }
        }

        public override void DrawEvent(SpriteBatch spriteBatch, Texture2D spriteSheet, Texture2D fullCharacterSheet, Texture2D characterPiecesSheet, Texture2D HUDSheet, SpriteFont gameFont, Vector2 offset)
        {
            if (eventData.startEvent == true)
            {
                // Piece-based characters draw from the character pieces sheet, and others from the
                // full character sheet.
                if (this.characterUsesCharacterPieces == true)
                {
                    this.character.DrawCharacter(spriteBatch, characterPiecesSheet, offset, true,true,false,true);
                }
                else
                {
                    this.character.DrawCharacter(spriteBatch, fullCharacterSheet, offset, true, true, false, true);
                }
                
            }
        }

        public override void DrawEvent(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset)
        {
            if (eventData.startEvent == true)
            {
                if (this.characterUsesCharacterPieces == true)
                {
                    // Both branches take the texture from the textureToUse index, so the right
                    // sheet has to be chosen through SetOverrideTextureToUse.
                    this.character.DrawCharacter(spriteBatchList[this.spriteBatchToUse], textureList[this.textureToUse], offset, true, true, false, true);
                }
                else
                {
                    this.character.DrawCharacter(spriteBatchList[this.spriteBatchToUse], textureList[this.textureToUse], offset, true, true, false, true);
                }

            }
        }
    }
}
