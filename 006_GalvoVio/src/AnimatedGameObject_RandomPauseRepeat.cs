using System;
using Microsoft.Xna.Framework;

namespace GalvoVio
{
    /// <summary>
    /// This allows a simple animated object to do a random amount of loops before pausing, and then play again.  It is called random animation,
    /// </summary>
    public class AnimatedGameObject_RandomPauseRepeat : AnimatedGameObject
    {
        /// <summary>
        /// Pause times are in DeltaTime units. The loop count is the number of completed cycles
        /// between pauses.
        /// </summary>
        float PauseTimeMinimum;
        float PauseTimeMaximum;
        int MinLoops;
        int MaxLoops;

        float TimeUnoitilRestart;
        int LoopsUntilReset;

        /// <summary>
        /// Until SetUpPauseSystem runs, updates play as a plain looping animation.
        /// </summary>
        bool IsUsingSystem;

        public AnimatedGameObject_RandomPauseRepeat() : base()
        {
            IsUsingSystem = false;
        }

        /// <summary>
        /// sets up a random of amount of pauses between times , and a random set of amount of times the animation plays after each pause
        /// </summary>
        /// <param name="_PauseTimeMinimum"></param>
        /// <param name="_PauseTimeMaximum"></param>
        /// <param name="_MinLoops"></param>
        /// <param name="_MaxLoops"></param>
        /// <param name="Rnd"></param>
        public void SetUpPauseSystem(float _PauseTimeMinimum, float _PauseTimeMaximum, int _MinLoops, int _MaxLoops,Random Rnd)
        {
            PauseTimeMinimum = _PauseTimeMinimum;
            PauseTimeMaximum = _PauseTimeMaximum;
            MinLoops = _MinLoops;
            MaxLoops = _MaxLoops;
                        
            SetUpNewCycle(Rnd);
        }

        /// <summary>
        /// will set up a new random cycle of pausing between loops
        /// </summary>
        /// <param name="Rnd"></param>
        private void SetUpNewCycle(Random Rnd)
        {
            //first get the amount of loops until pause 
            if (MinLoops != MaxLoops)
            {
                // The upper bound is exclusive, so MaxLoops itself is never picked. For example, 2
                // and 5 give 2 to 4. A min above the max throws.
                LoopsUntilReset = Rnd.Next(MinLoops, MaxLoops);
            }
            else
            {
                LoopsUntilReset = MinLoops;
            }           
                        
            // Kept to hundredths and truncated. For example, 1.5 to 3 gives 1.50 to 2.99. Equal
            // bounds give a fixed pause.
            TimeUnoitilRestart = (float)Rnd.Next((int)(PauseTimeMinimum * 100f), (int)(PauseTimeMaximum * 100f));
            
            TimeUnoitilRestart = TimeUnoitilRestart * 0.01f;
            

            IsUsingSystem = true;

            // Resets to frame zero and clears the frame time, so the pause shows the first frame.
            ForceToFrame(0);
        }


        public void UpdateAnimatedGameObject_RandomPauseRepeat(float DeltaTime,Random Rnd)
        {
            if (this.IsUsingSystem)
            {


                if (TimeUnoitilRestart > 0)
                {
                    // The update that crosses zero does not animate. Playback starts on the next
                    // call.
                    TimeUnoitilRestart -= DeltaTime;
                }
                else
                {

                    bool CycleFinished = UpdateAnimation(DeltaTime);

                    if (CycleFinished == true)
                    {
                        // With ping-pong, no cycle end is ever reported, so no further pause
                        // comes. A count of zero or less still plays one cycle.
                        LoopsUntilReset--;
                        if (LoopsUntilReset <= 0)
                        {
                            //we throw in a new random cycle
                            this.SetUpNewCycle(Rnd);
                        }

                    }
                }

            }
            else
            {
                UpdateAnimation(DeltaTime);
            }
        }

    }
}
