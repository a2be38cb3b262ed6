/*
 * Carries a leaderboard category and integer score, defaulting to empty and zero, with a copy
 * constructor.
 */
namespace BrasaVel.GameCenter
{
    public class ScoreSubmissionData
    {
        public string category;
        public int value;

        public ScoreSubmissionData()
        {
            category = "";
            value = 0;
        }

        public ScoreSubmissionData(ScoreSubmissionData _rhs)
        {
            category = _rhs.category;
            value = _rhs.value;
        }
    }
}
