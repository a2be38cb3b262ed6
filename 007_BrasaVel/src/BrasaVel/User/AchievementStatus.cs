/*
 * Tracks one achievement's submitted and earned flags plus a progress fraction from 0 to 1. Only
 * the two flags go through the GalvoVio reader and writer, and they must be read in the same order
 * they are written.
 */
namespace BrasaVel.User
{
    public class AchievementStatus
    {
        public bool Submitted = false;
        public bool Earned = false;
        public float ProgressAsPercent = 0;

        public void LoadAchievementStatus(GalvoVio.Reader reader)
        {
            reader.ReadBool("a", ref Submitted);
            reader.ReadBool("a", ref Earned);
        }

        /// <summary>
        /// This function returns true if this is the first time we earned this achievement
        /// </summary>
        /// <param name="_Progress"></param>
        /// <returns></returns>
        public bool SetProgress(float _Progress)
        {
            // Clamps values above 1 and returns true only on the change to earned. For example,
            // SetProgress(1.2) stores 1 and returns true the first time, then false on later
            // calls. A lower value after that reduces ProgressAsPercent but leaves Earned set.
            bool NewProgressMade = false;
            if (_Progress > 1) _Progress = 1;
            ProgressAsPercent = _Progress;
            if (ProgressAsPercent >= 1)
            {
                if (!Earned) NewProgressMade = true;
                Earned = true;
            }
            return NewProgressMade;
        }

        public void SaveAchievementStatus(GalvoVio.Writer writer)
        {
            writer.WriteBool("a", Submitted);
            writer.WriteBool("a", Earned);
        }


    }
}
