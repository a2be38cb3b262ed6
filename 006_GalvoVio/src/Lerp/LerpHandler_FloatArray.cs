/*
 * Runs a set of float lerpers that start one after another. Lerper i waits DelayBetweemStarts × i
 * before it is updated, so with a delay of 0.2 the third lerper starts after 0.4 s.
 */
namespace GalvoVio.Lerp
{
    public class LerpHandler_FloatArray
    {
        public LerpHandler_Float[] arrayoflerpers;
        float[] Delays;

        public LerpHandler_FloatArray (int NumberOfLerpers, float DelayBetweemStarts, float Start, float End, float Speed = 3)
        {
            arrayoflerpers = new LerpHandler_Float[NumberOfLerpers];
            Delays = new float[NumberOfLerpers];
            for (int i=0; i<NumberOfLerpers; i++)
            {
                Delays[i] = DelayBetweemStarts * i;
                arrayoflerpers[i] = new LerpHandler_Float();
                arrayoflerpers[i].SetLerp(true, Start, End, Speed, false);

            }
        }

        /// <summary>
        /// Only the last lerper is checked, because it has the longest delay and starts last.
        /// </summary>
        public bool IsComplete()
        {
            return arrayoflerpers[arrayoflerpers.Length - 1].TargetValue == arrayoflerpers[arrayoflerpers.Length - 1].Value;
        }

        public void UpdateArrayLerpers(float DeltaTime)
        {
            for (int i=0; i<arrayoflerpers.Length; i++)
            {
                // A lerper whose delay runs out during this call is first updated on the next
                // call; leftover time is not carried over.
                if (Delays[i] <= 0)
                {
                    arrayoflerpers[i].UpdateLerpHandler(DeltaTime);
                }
                else
                    Delays[i] -= DeltaTime;
            }
        }
    }
}
