/*
 * Abstract base for one cutscene event. It holds render indices, three callbacks and an
 * EventPlayData record that the cue sheet reads. PlayEvent, InterruptEvent and EndEvent each set
 * their flag and then call the matching handler with this event, so the flag is already set when
 * the handler runs. EndEvent then clears all handlers through Dispose. UpdateEvent counts the
 * interrupt timer and interrupts at most once. The draw overloads are empty for subclasses to
 * override.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio.Input;
using System;
using System.Collections.Generic;

namespace PixelCharacter.Cutscenes
{
    public abstract class BaseEvent : IDisposable
    {
        /// <summary>
        /// Indices into the sprite batch, texture and font lists given to the list-based DrawEvent.
        /// Being bytes, each ranges from 0 to 255.
        /// </summary>
        public byte spriteBatchToUse;
        public byte textureToUse;
        public byte fontToUse;

        public EventDelegates.OnEventStarted eventStartHandler;
        public EventDelegates.OnEventEnded eventEndHandler;
        public EventDelegates.OnEventInterrupted eventInterruptHandler;

        public EventPlayData eventData = new EventPlayData();

        public BaseEvent()
        {
            eventData = new EventPlayData();
        }
        public void SetRenderData(byte spriteBatchIndex, byte textureIndex, byte spriteFontIndex)
        {
            spriteBatchToUse = spriteBatchIndex;
            textureToUse = textureIndex;
            fontToUse = spriteFontIndex;
        }

        /// <summary>
        /// Event starts with this
        /// </summary>
        public virtual void PlayEvent()
        {
            eventData.startEvent = true;
            if (eventStartHandler != null)
                eventStartHandler(this);
        }

        /// <summary>
        /// Event might be _skipped_ (not officially, it should ideally be ended) with this
        /// </summary>
        public virtual void InterruptEvent()
        {
            eventData.eventInterrupted = true;
            if (eventInterruptHandler != null)
                eventInterruptHandler(this);
        }

        /// <summary>
        /// Event finishes with this
        /// </summary>
        public virtual void EndEvent()
        {
            eventData.eventFinished = true;
            if (eventEndHandler != null)
                eventEndHandler(this);
            // Runs after the end handler, so the cue sheet still hears this end. Any later Play,
            // Interrupt or End call on this event notifies nobody.
            Dispose();
        }
        public virtual void SetAsLastEvent()
        {
            eventData.isLastEvent = true;
        }

        public void Dispose()
        {
            eventStartHandler = null;
            eventEndHandler = null;
            eventInterruptHandler = null;
        }

        public virtual void UpdateEvent(float DeltaTime, TouchInput touchInput)
        {
            //If this is -1 then it is not interruptable and otherwise it is continued to keep checking
            if (eventData.interruptDelay != -1f && eventData.startEvent && !eventData.eventFinished && eventData.canInterrupt && !eventData.eventInterrupted)
            {
                eventData.interruptTimer += DeltaTime;

                // The test is strictly greater-than: with a delay of 2 and 0.5 per frame, the
                // timer reaches 2.0 on frame four without firing and interrupts on frame five.
                // After that, the eventInterrupted check stops the counting.
                if (eventData.interruptTimer > eventData.interruptDelay)
                    InterruptEvent();
            }
        }

        public virtual void DrawEvent(SpriteBatch spriteBatch, Texture2D spriteSheet, Texture2D fullCharacterSheet, Texture2D characterPiecesSheet, Texture2D HUDSheet, SpriteFont gameFont, Vector2 offset) {}
        public virtual void DrawEvent(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset) {}
    }
}
