/*
 * Maps each social platform to its lists of achievement and leaderboard identifiers, and turns the
 * game's index-based requests into platform calls. Initilaize stores one PlatformData per social
 * type, and GetNumberForThisPlatform finds that entry by a linear scan. Score submission,
 * achievement submission and display requests look up identifiers by index and, for Google Play
 * Services, forward them to SocialManager.playservicesmanager. When a platform was never
 * initialised, or an index is at or past the end of its list, the lookup gives an empty identifier
 * or false instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BrasaVel.Achievements
{
    public class AchievementManager
    {
        /// <summary>
        /// Holds at most one entry per social type, because Initilaize replaces an existing entry
        /// instead of adding another; an entry's position here is the number
        /// GetNumberForThisPlatform returns.
        /// </summary>
        List<PlatformData> platformdata = null;

        public AchievementManager()
        {
            platformdata = new List<PlatformData>();
        }

        /// <summary>
        /// A repeated call for the same type keeps the entry's position but drops its old
        /// identifiers. SetValues copies both lists, so later changes to the caller's lists don't
        /// reach the stored data, and a null list is stored as an empty one.
        /// </summary>
        public void Initilaize(SocialType socialtype, List<string> AhcievemntIDs, List<string> LeaderBoards)
        {
            int Platform = GetNumberForThisPlatform(socialtype);
            //It is already in there, so rewrite it
            if (Platform > -1)
            {
                platformdata[Platform] = new PlatformData(socialtype);
                platformdata[Platform].SetValues(AhcievemntIDs, LeaderBoards);
            }
            else
            {
                PlatformData platform = new PlatformData(socialtype);
                platform.SetValues(AhcievemntIDs, LeaderBoards);
                platformdata.Add(platform);
            }
        }

        /// <summary>
        /// Returns the position of the first non-null entry whose socialtype matches, or -1. For
        /// example, after initialising Google Play Services and then Steam, Steam gives 1 and a
        /// type that was never initialised gives -1.
        /// </summary>
        public int GetNumberForThisPlatform(SocialType socialtype)
        {
            int Plaform = -1;
            for (int i = 0; i < platformdata.Count; i++)
            {
                if (platformdata[i] != null && platformdata[i].socialtype == socialtype)
                {
                    Plaform = i;
                    return Plaform;
                }
            }
            return Plaform;
        }

        /// <summary>
        /// Returns "" when the platform is unknown or Index is at or past the end of its
        /// leaderboard list. Only the upper bound is checked, so callers must pass a non-negative
        /// Index.
        /// </summary>
        private String GetLeaderboardUIDFromIndex(int Index, SocialType socialtype)
        {
            string identifier = "";
            int Platform = GetNumberForThisPlatform(socialtype);
            if (Platform > -1)
            {
                if (Index < platformdata[Platform].LeaderboardIdentifiers.Count)
                {
                    identifier = platformdata[Platform].LeaderboardIdentifiers[Index];
                }
            }
            return identifier;
        }

        /// <summary>
        /// Same lookup against the achievement list; the "" result marks a missing identifier, and
        /// GetAchievementsAsList drops such entries.
        /// </summary>
        private String GetAchievementUIDFromIndex(int Index, SocialType socialtype)
        {
            string identifier = "";
            int Platform = GetNumberForThisPlatform(socialtype);
            if (Platform > -1)
            {
                if (Index < platformdata[Platform].AchievementIentifiers.Count)
                {
                    identifier = platformdata[Platform].AchievementIentifiers[Index];
                }
            }
            return identifier;
        }


        public void ResetAllAchievements(SocialType socialtype)
        {
            switch (socialtype)
            {
                case SocialType.GooglePlayServices:
                    break;
                case SocialType.IOS_GameCentre:
                    break;
                case SocialType.Facebook:
                    break;
                case SocialType.PhoneNumber:
                    break;
                case SocialType.Steam:
                    break;
                default:
                    break;
            }
        }

        public void SubmitScoreToLeaderboard(int Score, int LeaderBoardIndex, SocialType socialtype)
        {
            switch (socialtype)
            {
                case SocialType.GooglePlayServices:
                    if (socialtype == SocialType.GooglePlayServices)
                    {
                        // The leaderboard index is resolved to an identifier here, and the result
                        // of that lookup is passed on as is, even when it is "".
                        SocialManager.playservicesmanager.SubmitScore(GetLeaderboardUIDFromIndex(LeaderBoardIndex, socialtype), Score);
                    }
                    break;
                case SocialType.IOS_GameCentre:
                    break;
                case SocialType.Facebook:
                    break;
                case SocialType.PhoneNumber:
                    break;
                case SocialType.Steam:
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Indexes[i] supplies the identifier for achievements[i], so Indexes needs at least as
        /// many items as achievements. Progress is stored as a fraction and sent as a percentage,
        /// e.g. 0.25 becomes 25. Entries whose identifier resolves to "" are left out, so the
        /// result can be shorter than the input but keeps its order.
        /// </summary>
        private List<BrasaVel.GameCenter.AchievementSubmissionData> GetAchievementsAsList(List<int> Indexes, SocialType socialtype, List<User.AchievementStatus> achievements)
        {
            List<GameCenter.AchievementSubmissionData> ArrayToReturn = new List<GameCenter.AchievementSubmissionData>();
            for (int i = 0; i < achievements.Count; i++)
            {
                BrasaVel.GameCenter.AchievementSubmissionData submission = new GameCenter.AchievementSubmissionData();
                submission.identifier = GetAchievementUIDFromIndex(Indexes[i], socialtype);
                submission.value = achievements[i].ProgressAsPercent * 100;
                if (submission.identifier != "")
                {
                    ArrayToReturn.Add(submission);
                }
            }
            return ArrayToReturn;
        }

        /// <summary>
        /// The two lists arrive paired, as UserAchievements.UpdateAchievements builds them: each
        /// status alongside its slot number in that platform's list.
        /// </summary>
        public void SubmitAchievement(List<User.AchievementStatus> achievements, List<int> Indexes, SocialType socialtype)
        {
            switch (socialtype)
            {
                case SocialType.GooglePlayServices:
                    if (socialtype == SocialType.GooglePlayServices)
                    {
                        SocialManager.playservicesmanager.SubmitAchievementChained(GetAchievementsAsList(Indexes, socialtype, achievements));
                    }
                    break;
                case SocialType.Steam:
                    break;
                case SocialType.IOS_GameCentre:
                    break;
                case SocialType.Facebook:
                    break;
                case SocialType.PhoneNumber:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns false for SocialType.None, for a type never initialised, or when the platform
        /// call reports nothing shown.
        /// </summary>
        public bool ShowAchievements(SocialType socialtype)
        {
            bool DidShow = false;
            if (socialtype != SocialType.None)
            {
                int Platform = GetNumberForThisPlatform(socialtype);
                if (Platform > -1)
                {
                    DidShow = platformdata[Platform].DisplayAchievements();
                }
            }
            return DidShow;
        }

        public bool ShowLeaderBoard(SocialType socialtype, int LeaderboardIndex)
        {
            bool DidShow = false;
            if (socialtype != SocialType.None)
            {
                int Platform = GetNumberForThisPlatform(socialtype);
                if (Platform > -1)
                {
                    // The index goes through unchanged; PlatformData.DisplayLeaderboard does its
                    // own bounds check.
                    DidShow = platformdata[Platform].DisplayLeaderboard(LeaderboardIndex, socialtype);
                }
            }
            return DidShow;
        }

        
    }

    /// <summary>
    /// One platform's identifier lists; a position in each list is the game's achievement or
    /// leaderboard number for that platform.
    /// </summary>
    internal class PlatformData
    {
        public SocialType socialtype;
        public List<string> AchievementIentifiers;
        public List<string> LeaderboardIdentifiers;

        public PlatformData(SocialType _socialtype)
        {
            socialtype = _socialtype;
        }

        /// <summary>
        /// Rebuilds both lists on each call by copying element by element, so after this neither
        /// list is null, even for null input.
        /// </summary>
        public void SetValues(List<string> _AchievementIentifiers, List<string> _LeaderboardIdentifiers)
        {
            AchievementIentifiers = new List<string>();
            if (_AchievementIentifiers != null)
            {
                for (int i = 0; i < _AchievementIentifiers.Count; i++)
                {
                    AchievementIentifiers.Add(_AchievementIentifiers[i]);
                }
            }
            LeaderboardIdentifiers = new List<string>();
            if (_LeaderboardIdentifiers != null)
            {
                for (int i = 0; i < _LeaderboardIdentifiers.Count; i++)
                {
                    LeaderboardIdentifiers.Add(_LeaderboardIdentifiers[i]);
                }
            }
        }

        public bool DisplayAchievements()
        {
            bool DidShow = false;

            // Only Google Play Services is handled; the result is whether playservicesmanager
            // showed the UI, which it reports as false when not signed in.
            if (AchievementIentifiers != null && socialtype == SocialType.GooglePlayServices)
            {
                DidShow = SocialManager.playservicesmanager.ShowAchievements();
            }
            return DidShow;
        }

        public bool DisplayLeaderboard(int LeaderBoardID, SocialType socialtype)
        {
            bool DidShow = false;
            // An index at or past the end gives false without calling the platform. The switch
            // uses the socialtype argument, which shadows the field of the same name;
            // ShowLeaderBoard passes the same value as the field.
            if (LeaderboardIdentifiers != null && LeaderBoardID < LeaderboardIdentifiers.Count)
            {
                switch (socialtype)
                {
                    case SocialType.GooglePlayServices:
                        DidShow = SocialManager.playservicesmanager.ShowLeaderboard(LeaderboardIdentifiers[LeaderBoardID]);
                        break;
                    case SocialType.IOS_GameCentre:
                        break;
                    default:
                        break;
                }
            }
            return DidShow;
        }

        public bool SubmitAchievement(int AcievementID, int Score = 1, int TargetScore = 1)
        {
            // Turns a count into a fraction, e.g. Score 3 of TargetScore 4 gives 0.75. With
            // TargetScore 0, float division gives infinity, which the other overload clamps to 1,
            // or NaN when Score is also 0.
            return SubmitAchievement(AcievementID, (float)Score / (float)TargetScore);
        }

        public bool SubmitAchievement(int AcievementID, float Percentage = 1.0f)
        {
            if (Percentage > 1f)
            {
                Percentage = 1;
            }
            // The result only says whether AcievementID falls inside the achievement list.
            if (AchievementIentifiers != null && AcievementID < AchievementIentifiers.Count)
            {
                return true;
            }
            return false;
        }

        public void SubmitScoreToLeaderBoard(int LeaderBoardID, int Score)
        {
            if (LeaderboardIdentifiers != null)
            {
                if (LeaderBoardID < LeaderboardIdentifiers.Count)
                {
                }
            }
        }
    }
}
