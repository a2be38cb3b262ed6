/*
 * Pushes the player's current statistics to the platform's social achievement service in one pass,
 * using the social type chosen for this platform. Each stat is read and sent, as a count or scaled
 * down, as progress against a fixed achievement number. Each candidate that is no longer locked
 * sends a flat progress of 1. Nothing is stored here, so the same progress is sent again on every
 * call.
 */
using CampaignClicker.UIWindow.Jobs;

namespace CampaignClicker.Achievements
{
    class AcheivementData
    {
        internal static void CheckAllAchievements(Player player)
        {
            BrasaVel.SocialType st = BrasaVel.SocialManager.GetBestSocialTypeForThisPlatform();
            bool Bad = false;
            int Points = player.stats.NumberOfDaysCompleted.GetvallidateValue(ref Bad);
            
            if (Bad && Points > 0)
            {
                player.socialmanager.AchievementProgressMade(0, 1, st);
            }
            Points = player.stats.ExplosionPoints.GetvallidateValue(ref Bad);
            
            if (Bad)
            {
                // Scaled by 1000 so the achievement gets a fraction: 2500 explosion points sends
                // 2.5.
                player.socialmanager.AchievementProgressMade(1, Points / 1000f, st);
            }
            Points = player.stats.EduScore.GetvallidateValue(ref Bad);
            if (Bad)
            {
                player.socialmanager.AchievementProgressMade(2, Points / 1000f, st);
            }
            Points = player.stats.Wins;
            if (Bad && Points > 0)
            {
                player.socialmanager.AchievementProgressMade(3, 1, st);
            }
            
            // One value feeds three tiers: 250 sends 250, 25 and 2.5 to achievements 4, 5 and 6.
            Points = player.stats.GetLS(false);
            if (Points > 0)
            {
                player.socialmanager.AchievementProgressMade(4, Points, st);
                player.socialmanager.AchievementProgressMade(5, Points / 10f, st);
                player.socialmanager.AchievementProgressMade(6, Points / 100f, st);
            }
            // Each candidate that is no longer locked reports progress 1 to its own achievement
            // number.
            if (!player.candidateinfo.IsThisCharacterLocked(Candidate.arnoldschwarzenegger_republican))
            {
                player.socialmanager.AchievementProgressMade(7, 1, st);
            }
            if (!player.candidateinfo.IsThisCharacterLocked(Candidate.clintEastwood_republican))
            {
                player.socialmanager.AchievementProgressMade(8, 1, st);
            }
            if (!player.candidateinfo.IsThisCharacterLocked(Candidate.kennedy_democrat))
            {
                player.socialmanager.AchievementProgressMade(10, 1, st);
            }
            if (!player.candidateinfo.IsThisCharacterLocked(Candidate.richardnixon_republican))
            {
                player.socialmanager.AchievementProgressMade(9, 1, st);
            }
        }
    }
}
