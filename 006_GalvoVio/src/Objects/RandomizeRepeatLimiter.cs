/*
 * Picks random indices in [0, entry count) but keeps any index from coming back too soon. Each
 * index has an age, a pick counts only if its age is at least MinBeforeRepeat, and taking it
 * resets its age and ages every entry. Polls are also counted into cycles, and a cycle can restart
 * all ages.
 */
using System;

namespace GalvoVio.Objects
{
    public class RandomizeRepeatLimiter
    {
        int max;
        public int[] Age;
        int MinBeforeRepeat;
        int TimesPolled;

        public int NumberOfTotalCycles;

        /// <summary>
        /// SET THIS TO FALSE IF AGENDA IS DIFFERENTUSE THIS IF YOUR NOT RE-PREROLLING YOUR CLASS
        /// </summary>
        public bool ResetSequenceOnCycle_DefaultTrueIfMinEqualsMax = false;

        public RandomizeRepeatLimiter(int _NumberOfEntries, int _MinBeforeRepeat)
        {
            max = _NumberOfEntries;
            SetUp();
            MinBeforeRepeat = _MinBeforeRepeat;

            //IF INTEGERS ARE EQUAL SET TRUE
            if(MinBeforeRepeat == _NumberOfEntries)
            {
                ResetSequenceOnCycle_DefaultTrueIfMinEqualsMax = true;
            }
            else
            {
                ResetSequenceOnCycle_DefaultTrueIfMinEqualsMax = false;
            }
        }

        void SetUp()
        {
            Age = new int[max];
            for (int i = 0; i < Age.Length; i++)
            {
                // Starting every age at count + 1 makes each index eligible for the first picks.
                Age[i] = max + 1;
            }

        }

        /// <summary>
        /// Code example: FontToUse = FontRandomizer.GetNextIndex(Game1.Rnd);
        /// </summary>
        public int GetNextIndex(Random rnd)
        {
            //Get Next index
            bool ResultFound = false;
            int Index = 0;
            while (!ResultFound)
            {
                Index = rnd.Next(0, max);

                // Draws until an eligible index comes up, so MinBeforeRepeat must not exceed the
                // entry count, or every age can sit below it at once and the loop never ends. The
                // winner is set to 0 and then incremented with the rest, ending at 1; with
                // MinBeforeRepeat 2 it needs one other pick before it is eligible again.
                if(Age[Index] >= MinBeforeRepeat)
                {
                    ResultFound = true;
                    Age[Index] = 0;

                    //Update Age
                    for (int i = 0; i < Age.Length; i++)
                    {
                        Age[i] += 1;
                    }
                }
            }

            // A cycle ends on the call that takes TimesPolled above the entry count, so with 3
            // entries that is every 4th call.
            TimesPolled += 1;

            //Cycle Info
            if(TimesPolled > Age.Length)
            {
                TimesPolled = 0;
                NumberOfTotalCycles += 1;

                if(ResetSequenceOnCycle_DefaultTrueIfMinEqualsMax)
                {
                    SetUp();
                }
            }

            return Index;
        }
    }
}
