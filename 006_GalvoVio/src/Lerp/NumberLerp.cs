/*
 * Animates an integer counter: the int target changes at once while a float display value moves
 * toward it at a constant rate sized to cover the gap in TimeForTransition.
 * SetBasicNumberAndTarget must run first because it sets the duration the rate is divided by.
 * After that, AddOrRemoveValue or SetNewValue recompute the rate from wherever the display value
 * is now, and UpdateNumberLerp steps it each frame.
 */
namespace GalvoVio.Lerp
{
    public class NumberLerp
    {
        public int CurrentTargetValue_DoNotDraw;
        float CountDownSpeedForValue;
        public float CurrentTransitioningValue;
        float ValueAtLastSet;
        float TimeForTransition;
        public void SetBasicNumberAndTarget(int BaseValue, float TransitionTime)
        {
            CurrentTargetValue_DoNotDraw = BaseValue;
            ValueAtLastSet = BaseValue;
            CurrentTransitioningValue = BaseValue;
            TimeForTransition = TransitionTime;
        }

        public void AddOrRemoveValue(int NumberToAddOrRemove_NegativeToRemove)
        {
            CurrentTargetValue_DoNotDraw += NumberToAddOrRemove_NegativeToRemove;
            SetLerpSpeed();
        }
        public void SetNewValue(int NewTargetValue)
        {
            CurrentTargetValue_DoNotDraw = NewTargetValue;
            SetLerpSpeed();
        }
        void SetLerpSpeed()
        {
            float VaseDelta = CurrentTransitioningValue - CurrentTargetValue_DoNotDraw;
            ValueAtLastSet = CurrentTransitioningValue;
            // The rate is (target - current) / duration; e.g. current 10, target 30 and duration 2
            // give +10 per unit of DeltaTime, so a retarget in mid-move still takes the full
            // duration.
            CountDownSpeedForValue = -(VaseDelta / TimeForTransition);
        }

        /// <summary>
        /// Returns true when the whole number part of the value changed this update
        /// </summary>
        public bool UpdateNumberLerp(float DeltaTime)
        {
            bool LerpWentOver1ThreasHold = false;
            if (CurrentTransitioningValue != CurrentTargetValue_DoNotDraw)
            {
                // LerpingUP ends up true when the value sits at or above the target, that is while
                // it is counting down, and the clamp below is picked to match.
                bool LerpingUP = true;

                // Casting truncates toward zero, so a move from 2.9 to 3.1 reports a change while
                // one from -0.5 to 0.5 does not.
                int PerviousValue = (int)CurrentTransitioningValue;

                if (CurrentTransitioningValue < CurrentTargetValue_DoNotDraw)
                {
                    LerpingUP = false;
                }
                CurrentTransitioningValue += CountDownSpeedForValue * DeltaTime;
                //Overcorrect if over compensates
                if (LerpingUP)
                {
                    // Any overshoot is clamped exactly onto the target, which is what lets the
                    // equality tests here and in LerpComplete succeed.
                    if (CurrentTransitioningValue < CurrentTargetValue_DoNotDraw)
                    {
                        CurrentTransitioningValue = CurrentTargetValue_DoNotDraw;
                    }
                }
                //Overcorrect if over compensates
                else
                {
                    if (CurrentTransitioningValue > CurrentTargetValue_DoNotDraw)
                    {
                        CurrentTransitioningValue = CurrentTargetValue_DoNotDraw;
                    }
                }

                //IF Integer Has Change
                if (PerviousValue != (int)CurrentTransitioningValue)
                {
                    LerpWentOver1ThreasHold = true;
                }
            }
            return LerpWentOver1ThreasHold;
        }


        /// <summary>
        /// Tell you if Lerp is complete
        /// </summary>
        public bool LerpComplete()
        {
            bool Complete = false;
            if (CurrentTargetValue_DoNotDraw == CurrentTransitioningValue)
            {
                Complete = true;
            }
            return Complete;
        }
    }
}
