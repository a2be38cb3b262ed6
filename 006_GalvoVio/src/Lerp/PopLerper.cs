/*
 * Drives a value in two legs, from a start value toward a peak and then from the peak toward an
 * end value, e.g. 0 up to 1.5 and back to 1. OnUpdate is called each frame and returns a status:
 * it waits out an optional delay, steps the value with a frame-rate-scaled easing plus a small
 * constant push, and snaps to the peak to switch legs. On reaching the end it clamps, marks
 * completion and fires the optional callback once. Init can be called again to reuse an instance.
 */
namespace GalvoVio.Lerp
{
    public class PopLerper
    {
        public delegate void OnReachedEndThisFrame();

        float m_initialValue;
        float m_currentValue;
        float m_targetValue;
        public float m_peakValue;
        float m_endValue;
        float m_lerpFactor;
        float m_lerpFactorTowardEnd;
        float m_lerpMultiplier;
        float m_delay;
        bool m_hasReachedPeakValue;
        bool m_completed;
        float m_delayTimeElapsed;
        bool m_isPeakValueLessThanInitial;

        OnReachedEndThisFrame m_onReachedEndThisFrame;

        public bool IsPeakValueLessThanInitial { get { return m_isPeakValueLessThanInitial; } }
        public float CurrentValue { get { return m_currentValue; } }
        public float PeakValue { get { return m_peakValue; } }
        public float TargetValue { get { return m_targetValue; } }

        public bool HasCompleted { get { return m_completed; } }
        public float LerpMultiplier { get { return m_lerpMultiplier; } set { m_lerpMultiplier = value; } }

        PopLerper() { }

        public PopLerper(
            float _startingValue = 0f,
            float _peakValue = 1.5f,
            float _endValue = 1.0f,
            float _lerpFactorTowardPeak = 0.4f,
            float _lerpFactorTowardEnd = 0.2f,
            float _delay = 0f,
            OnReachedEndThisFrame _onReachedEndThisFrame = null
        )
        {
            // The multiplier is set here and not in Init, so a value assigned through
            // LerpMultiplier survives later Init calls.
            m_lerpMultiplier = 4;
            Init(
           _startingValue,
            _peakValue,
            _endValue,
            _lerpFactorTowardPeak,
            _lerpFactorTowardEnd,
            _delay,
            _onReachedEndThisFrame
            );
        }

        public void Init(
            float _startingValue,
            float _peakValue,
            float _endValue,
            float _lerpFactorTowardPeak,
            float _lerpFactorTowardEnd,
            float _delay,
            OnReachedEndThisFrame _onReachedEndThisFrame = null

        )
        {
            m_initialValue = _startingValue;
            m_currentValue = _startingValue; m_targetValue = m_peakValue = _peakValue;
            m_endValue = _endValue;
            m_lerpFactor = _lerpFactorTowardPeak;
            m_lerpFactorTowardEnd = _lerpFactorTowardEnd;
            m_delay = _delay;
            m_delayTimeElapsed = 0;
            m_hasReachedPeakValue = false;
            m_completed = false;
            // The direction of the first leg is fixed here and decides whether reaching the peak
            // means falling to it or rising to it.
            m_isPeakValueLessThanInitial = m_peakValue < m_initialValue;
            m_onReachedEndThisFrame = _onReachedEndThisFrame;
        }

        void ConsumeOnReachedEndThisFrameCallback()
        {
            if (m_onReachedEndThisFrame != null)
            {
                m_onReachedEndThisFrame();
                // Clearing the delegate after invoking it makes the callback fire at most once per
                // Init.
                m_onReachedEndThisFrame = null;
            }
        }

        /// <summary>
        /// A zero or negative DeltaTime returns DELAYED before anything advances, even after
        /// completion; otherwise the delay accumulates and DELAYED is returned until it is used up.
        /// </summary>
        public POPLERPER_STATUS OnUpdate(float DeltaTime)
        {
            //Wait for the delay time period if being invoked so.
            if (DeltaTime <= 0.0f)
                return POPLERPER_STATUS.DELAYED;

            m_delayTimeElapsed += DeltaTime;
            if (m_delayTimeElapsed < m_delay)
                return POPLERPER_STATUS.DELAYED;

            if (m_completed)
                return POPLERPER_STATUS.COMPLETED;

            POPLERPER_STATUS status = m_hasReachedPeakValue
                ? POPLERPER_STATUS.REACHED_PEAK_THIS_ITERATION
                : POPLERPER_STATUS.LERPING_TOWARD_PEAK;

            // The proportional term is scaled by DeltaTime * 60 so it matches a per-frame factor
            // at 60 fps; e.g. start 0, peak 1.5, factor 0.4 and DeltaTime 1/60 give 1.5 * 0.4 =
            // 0.6.
            float addon = (m_targetValue - m_currentValue) * m_lerpFactor * (DeltaTime * 60);

            // The constant push of m_lerpMultiplier * DeltaTime * factor keeps the value moving
            // when the proportional term gets small near the target; in the example it adds 4/60 *
            // 0.4, about 0.027, for about 0.627 in total. When target equals current the push is
            // subtracted.
            float percent = m_lerpMultiplier * DeltaTime;
            if (m_targetValue > m_currentValue)
                addon += percent * m_lerpFactor;
            else
                addon -= percent * m_lerpFactor;

            m_currentValue += addon;

            if (m_hasReachedPeakValue)
            {
                // Direction toward the end comes from the sign of this frame's step, so an
                // overshoot past m_endValue from either side is clamped; with a zero end factor
                // the step is zero and this leg never completes.
                if (m_lerpFactor != 0.0f)
                {
                    if (addon > 0)
                    {
                        if (m_currentValue > m_endValue)
                        {
                            m_currentValue = m_endValue;
                            if (!m_completed)
                            {
                                m_completed = true;
                                status = POPLERPER_STATUS.REACHED_END_THIS_FRAME;
                                ConsumeOnReachedEndThisFrameCallback();
                            }
                        }
                    }
                    else
                    {
                        if (m_currentValue < m_endValue)
                        {
                            m_currentValue = m_endValue;
                            if (!m_completed)
                            {
                                m_completed = true;
                                status = POPLERPER_STATUS.REACHED_END_THIS_FRAME;
                                ConsumeOnReachedEndThisFrameCallback();
                            }

                        }

                    }
                }

            }
            else if (m_isPeakValueLessThanInitial)
            {
                // Any overshoot past the peak is dropped by snapping to it, and the target and
                // factor switch to the end leg from the next frame on.
                if (m_currentValue <= m_peakValue)
                {
                    m_hasReachedPeakValue = true;
                    m_currentValue = m_peakValue;
                    m_targetValue = m_endValue;
                    m_lerpFactor = m_lerpFactorTowardEnd;
                    status = POPLERPER_STATUS.REACHED_PEAK_THIS_FRAME;
                }
            }
            else
            {
                if (m_currentValue >= m_peakValue)
                {
                    m_hasReachedPeakValue = true;
                    m_currentValue = m_peakValue;
                    m_targetValue = m_endValue;
                    m_lerpFactor = m_lerpFactorTowardEnd;
                    status = POPLERPER_STATUS.REACHED_PEAK_THIS_FRAME;
                }
            }

            return status;
        }
    }
}
