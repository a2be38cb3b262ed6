/*
 * Simulates 100 runs of drawing uniformly among 6 items until each has appeared at least once, and
 * returns the mean number of draws per run. The expected mean for 6 items is 6 × (1 + 1/2 + … +
 * 1/6) = 14.7, so results scatter around that.
 */
using System;

namespace GalvoVio.Simulations
{
    public class GachaSimulator
    {

        public static float RunGachaCounter(Random Rnd)
        {
            int Total = 0, Max = 0, Min = 1000000;
            for (int a = 0; a < 100; a++)
            {
                int IterationCounter = 0;
                bool[] HasObtained = new bool[6];
                for (int i = 0; i < 6; i++)
                {
                    HasObtained[i] = false;
                }

                bool AllObtained = false;

                while (!AllObtained)
                {
                    IterationCounter++;

                    // Next(0, 6) excludes its upper bound, giving indices 0 to 5.
                    int ThisObtained = Rnd.Next(0, 6);
                    HasObtained[ThisObtained] = true;

                    AllObtained = true;

                    for (int i = 0; i < 6; i++)
                    {
                        if (!HasObtained[i])
                            AllObtained = false;
                    }
                }
                Total += IterationCounter;

                if (IterationCounter > Max)
                    Max = IterationCounter;

                if (IterationCounter < Min)
                    Min = IterationCounter;
            }

            float AVG = Total / 100.0f;

            return AVG;
        }

    }
}
