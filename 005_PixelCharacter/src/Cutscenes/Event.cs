/*
 * Declares cutscene stage kinds and three callback signatures for event lifecycle changes.
 */
using Microsoft.Xna.Framework;
using PixelCharacter.CustomisationScreen;
using PixelCharacter.ScreenEffects;
using GalvoVio;

namespace PixelCharacter.Cutscenes
{
    public enum StageType
    {
        Stage1
    }

    public static class EventDelegates
    {
        /// <summary>
        /// Each callback receives the BaseEvent whose state changed.
        /// </summary>
        public delegate void OnEventEnded(BaseEvent _event);
        public delegate void OnEventInterrupted(BaseEvent _event);
        public delegate void OnEventStarted(BaseEvent _event);
    }
}
