/*
 * Declares the callback delegate types for Facebook login, sharing, player lookup, user lists and
 * requests, and the friend-picker exit code handed back with a list of users.
 */
using System;
using System.Collections.Generic;
using BrasaVel.Facebook;

namespace OldSocial.Facebook
{
    public enum FRIEND_PICKER_EXIT_CODE
    {
        ADDED
    }

    public static class FacebookDelegates
    {
        public delegate void OnLoginCompleted(Boolean success);
        public delegate void OnShareComplete(Boolean success);
        public delegate void OnRetrievePlayerInformationComplete(FacebookUser playerInformation);
        public delegate void OnRetrieveListOfUsers(List<FacebookUser> users, FRIEND_PICKER_EXIT_CODE exitCode);
        public delegate void OnRetrieveRequestsComplete(List<FacebookRequestResponseData> requests);
    }
}
