namespace BrasaVel.PlayServices
{
    // the last known state of each Google Play Games call, kept by PlayServicesManager
    enum SignInStatusKind { SIGNING_IN, SIGN_IN_SUCCEEDED, SIGN_IN_FAILED }
    enum ShowAchievementsStatusKind { }
    enum ShowLeaderboardsStatusKind { }
    enum SubmittingScoreStatusKind { SUBMITTING_SCORE_SUCCEEDED }
    enum SubmittingScoreChainedStatusKind { }
    enum SubmittingAchievementStatusKind { }
    enum SubmittingAchievementChainedStatusKind { }
}
