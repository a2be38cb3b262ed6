/*
 * Carries one achievement's identifier and progress value for submission, defaulting to empty and
 * zero, with a copy constructor.
 */
namespace BrasaVel.GameCenter
{
    public class AchievementSubmissionData
    {
        public string identifier;
        public float value;

        public AchievementSubmissionData()
        {
            identifier = "";
            value = 0;
        }

        public AchievementSubmissionData(AchievementSubmissionData _rhs)
        {
            identifier = _rhs.identifier;
            value = _rhs.value;
        }
    }
}
