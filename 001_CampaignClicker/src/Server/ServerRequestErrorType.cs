/*
 * Public result codes for server requests, valued 0 to 14.
 */
namespace CampaignClicker.Server
{
    public enum ServerRequestErrorType
    {
        /// <summary>
        /// The success code is 0, so a zeroed value reads as success rather than as
        /// Unnasigned_None, which is 14.
        /// </summary>
        NoError_EverythingIsGreat,
        NoInternet,
        ServerTimeOut,
        Facebook_WrongPixID,
        Facebook_RejectAToken,
        Lerderboard_PlayerCheated,
        LocalGamesideTimeOut,
        NoCloudSaveWasFoundToDownload,
        RelicWasNotSmashed_SomeoneElseJustSMashedIt_TryAgain,
        PollInbox_NoNewMessages,
        NoEventWasFound,
        SerchByFriendCode_UserDidNotExist,
        EventWasNoLongerRunningWhenScoreWasSubmitted,
        EventNoMoreAttempts,
        Unnasigned_None
    }
}
