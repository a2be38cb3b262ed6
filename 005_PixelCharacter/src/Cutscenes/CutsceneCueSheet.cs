/*
 * Keeps an ordered list of events and chains them through callbacks it subscribes on each event it
 * adds. StartCuesheetAtEvent marks the final entry as last and plays the chosen entry. When a
 * non-last event ends normally or is interrupted, the first event in list order that has not yet
 * started is played. When the last event ends, the sheet reports ended. Every event is updated and
 * drawn each frame, whether or not it has started.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio.Input;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PixelCharacter.Cutscenes
{
    public class CutsceneCueSheet
    {
        List<BaseEvent> events;

        bool cuesheetEnded;

        public CutsceneCueSheet(List<BaseEvent> _events)
        {
            events = new List<BaseEvent>();

            foreach (BaseEvent e in _events)
            {
                e.eventStartHandler += EventStartedCallback;
                e.eventEndHandler += EventEndedCallback;
                e.eventInterruptHandler += EventInterruptedCallback;
                events.Add(e);
            }
        }

        public CutsceneCueSheet()
        {
            events = new List<BaseEvent>();
        }

        public void AddEvent(BaseEvent _newEvent)
        {
            _newEvent.eventStartHandler += EventStartedCallback;
            _newEvent.eventEndHandler += EventEndedCallback;
            _newEvent.eventInterruptHandler += EventInterruptedCallback;
            events.Add(_newEvent);
        }

        public void EventStartedCallback(BaseEvent _event)
        {
        }

        public void EventEndedCallback(BaseEvent _event)
        {
            // Take events A, B, C: if A is interrupted, B plays from the interrupt callback, and
            // A's later end does not advance again here, so C waits for B. First throws if every
            // event has already started.
            if (_event.eventData.isLastEvent)
            {
                cuesheetEnded = true;
            }
            else if(!_event.eventData.eventInterrupted)
                events.First(BaseEvent => !BaseEvent.eventData.startEvent).PlayEvent();

        }

        public void EventInterruptedCallback(BaseEvent _event)
        {
            // An interrupted last event does not end the sheet; only its EndEvent does.
            if (!_event.eventData.isLastEvent)
                events.First(BaseEvent => !BaseEvent.eventData.startEvent).PlayEvent();
        }

        public List<BaseEvent> EventList
        {
            get { return events; }
        }

        public void StartCuesheetAtEvent(int _eventIndex)
        {
            // Also covers an empty list, where index 0 returns before events[Count - 1] is read. A
            // negative index still throws.
            if (_eventIndex >= events.Count)
                return;

            events[events.Count - 1].SetAsLastEvent();
            events[_eventIndex].PlayEvent();
        }

        public bool UpdateCueSheet(float DeltaTime, TouchInput touchInput)
        {
            for (int i = 0; i < events.Count; i++)
            {
                events[i].UpdateEvent(DeltaTime, touchInput);
            }

            return cuesheetEnded;
        }

        public void DrawCueSheet(SpriteBatch spriteBatch, Texture2D spriteSheet, Texture2D fullCharacterSheet, Texture2D characterPiecesSheet, Texture2D HUDSheet, SpriteFont gameFont, Vector2 offset)
        {
            foreach (BaseEvent e in events)
            {
                e.DrawEvent(spriteBatch, spriteSheet, fullCharacterSheet, characterPiecesSheet, HUDSheet, gameFont, offset);
            }
        }

        public void DrawCueSheet(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset)
        {
            foreach (BaseEvent e in events)
            {
                e.DrawEvent(spriteBatchList, textureList, spriteFontList, offset);
            }
        }
    }
}
