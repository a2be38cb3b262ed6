/*
 * Mutable flags and interrupt timing for one event, shared between BaseEvent and the cue sheet.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelCharacter.Cutscenes
{
    public class EventPlayData
    {
        public bool canInterrupt;
        public bool startEvent;
        public bool eventFinished;
        public bool eventInterrupted;
        public bool isLastEvent;

        public float interruptTimer; //How long has the interrupt timer been counting for
        /// <summary>
        /// A value of -1 disables the interrupt timer. Otherwise, with canInterrupt set, BaseEvent
        /// interrupts once the timer exceeds this delay.
        /// </summary>
        public float interruptDelay;
        public readonly float skipMultiplier = 5.0f;
    }
}
