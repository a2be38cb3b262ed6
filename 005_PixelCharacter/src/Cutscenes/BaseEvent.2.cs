/*
 * Base class for timed cutscene events. An EventData record holds their flags and timers, and
 * subclasses override the play, update, interrupt, end and draw methods while calling the base
 * versions. PlayEventN or PlayEventSkipN sets startEvent. From then on each UpdateEvent advances
 * elapsedTimeSinceStartEvent scaled by skipMultiplier; before that it advances the idle timer
 * instead. InterruptEvent only takes effect once the interrupt delay has elapsed. HasDelayExpired
 * and HasToExpireOnEndFlag let the caller decide when an event may be left.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Input;

namespace PixelCharacter.Cutscenes
{
    public enum EventState
    {
        NOT_STARTED,
        PLAYING,
        END
    }

    /// <summary>
    /// Per-event state shared between the base class and its subclasses.
    /// </summary>
    public class EventData
    {


        public EventData(bool _canInterupt, float _interruptDelay)
        {
            this.canInterrupt = _canInterupt;
            this.interruptDelay = _interruptDelay;
        }

        public EventData() { }
        public bool isLastEvent;
        public bool startEvent;
        public bool canInterrupt = true;
        public bool eventFinished;
        public bool eventInterrupted;
        public float interruptDelay;
        /// <summary>
        /// The multiplier scales the started timer and, in subclasses, movement or lerp speed. At
        /// 1, time runs unscaled.
        /// </summary>
        public float skipMultiplier = 1;
        public float elasdpsedTimeSinceLastEvent;
        public float elapsedTimeSinceStartEvent;
        public float elapsedTimeSinceFinishEvent;
    }

    public class BaseEvent
    {

        public EventData eventData;

        /// <summary>
        /// These byte fields index the sprite font, texture and sprite batch lists given to the
        /// list-based DrawEvent. They default to 0, the first entry of each list.
        /// </summary>
        protected byte fontToUse;
        protected byte textureToUse;
        protected byte spriteBatchToUse;

        #region Public Functions

        public BaseEvent()
        {
            this.eventData = new EventData();
        }

        public void SetOverrideTextureToUse(int toUse)
        {
            // Convert.ToByte throws OverflowException for values outside 0 to 255.
            this.textureToUse = Convert.ToByte(toUse);
        }

        public void SetOverrideFontToUse(int toUse)
        {
            this.fontToUse = Convert.ToByte(toUse);
        }

        public void SetOverrideSpriteBatchToUse(int toUse)
        {
            this.spriteBatchToUse = Convert.ToByte(toUse);
        }

        public void SetInterruptData(bool _canInterrupt, float interruptDelay, float skipMultiplier)
        {
            this.eventData.canInterrupt = _canInterrupt;
            this.eventData.interruptDelay = interruptDelay;
            this.eventData.skipMultiplier = skipMultiplier;
        }
        
        public void SetInterruptData(bool _canInterrupt, float interruptDelay)
        {
            this.eventData.canInterrupt = _canInterrupt;
            this.eventData.interruptDelay = interruptDelay;
        }

        /// <summary>
        /// Starts the event already past its interrupt delay and marked interrupted, with a new
        /// speed multiplier. A later tap therefore cannot interrupt it again, and HasDelayExpired
        /// is true at once.
        /// </summary>
        public void PlayEventSkipN(float delay, float skipMultiplier)
        {
            this.eventData.elapsedTimeSinceStartEvent = delay;
            this.eventData.eventInterrupted = true;
            this.eventData.skipMultiplier = skipMultiplier;
            this.eventData.elasdpsedTimeSinceLastEvent = 0;
            eventData.startEvent = true;
            PlayEvent();
        }

        public virtual void PlayEvent()
        {
            eventData.startEvent = true;
        }

        /// <summary>
        /// A positive propagate value starts the event as if that many seconds had already passed.
        /// With propagate 0.5 and an interrupt delay of 0.5, the first tap can interrupt.
        /// </summary>
        public void PlayEventN(float propagate=0)
        {
            this.eventData.elasdpsedTimeSinceLastEvent = 0;
            this.eventData.elapsedTimeSinceStartEvent = propagate;
            eventData.startEvent = true;
            PlayEvent();
        }

        /// <summary>
        /// The elapsed timers are left as they are. PlayEventN and PlayEventSkipN set them again
        /// when the event restarts.
        /// </summary>
        public void ResetEventData()
        {
            this.eventData.eventFinished = false;
            this.eventData.eventInterrupted = false;
            this.eventData.startEvent = false;
            this.eventData.skipMultiplier = 1;
        }

        public virtual void EndEvent()
        {
            this.eventData.elapsedTimeSinceFinishEvent = 0;
            this.eventData.eventFinished = true;
        }

        public virtual void InterruptEvent()
        {

            var theEvent = this;



            // The interrupt needs both permission and enough elapsed time. With delay 1.0 and
            // elapsed 0.6, the call does nothing and the event stays uninterrupted.
            if (theEvent.eventData.canInterrupt == true)
            {
                if (theEvent.eventData.elapsedTimeSinceStartEvent >= theEvent.eventData.interruptDelay)
                {
                    theEvent.eventData.eventInterrupted = true;
                }
            }
        }

        public virtual void UpdateEvent(float DeltaTime, TouchInput touchInput)
        {
            // With skipMultiplier 2 and DeltaTime 0.5, the started timer gains 1.0 per update.
            // Before start, the idle timer gains the raw DeltaTime.
            if (eventData.startEvent == true)
            {
                eventData.elapsedTimeSinceStartEvent += DeltaTime*eventData.skipMultiplier;
            }
            else
            {
                eventData.elasdpsedTimeSinceLastEvent += DeltaTime;
            }
        }

        public virtual void DrawEvent(SpriteBatch spriteBatch, Texture2D spriteSheet, Texture2D fullCharacterSheet, Texture2D characterPiecesSheet, Texture2D HUDSheet, SpriteFont gameFont, Vector2 offset)
        {
        }

        public virtual void DrawEvent(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset)
        {
        }

        /// <summary>
        /// Either an interrupt or the delay passing is enough. With delay 0, this is true from the
        /// first check.
        /// </summary>
        public bool HasDelayExpired()
        {
            if (this.eventData.eventInterrupted == true || this.eventData.elapsedTimeSinceStartEvent >= this.eventData.interruptDelay)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The event must both have finished and have passed its delay or been interrupted.
        /// </summary>
        public bool HasToExpireOnEndFlag()
        {
            if (this.eventData.eventFinished == true)
            {
                if (this.HasDelayExpired())
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
