/*
 * FacebookManager fronts a FacebookHandler. Once a handler has been set through Initialise, each
 * call is passed to it; before that, every call returns without doing anything or invoking its
 * callback. A single shared instance is created in the static field mInstance when the type is
 * first used. FacebookManagerException carries a fixed message about the manager not being set up.
 */
using System;
using System.Collections.Generic;

namespace OldSocial.Facebook
{
    public class FacebookManagerException : Exception
    {
        public FacebookManagerException() {
        }

        public override String Message {
            get { return "Facebook Manager not initialised properly!"; }
        }
    }

    public class FacebookManager
    {
        public static FacebookManager mInstance = new FacebookManager();

        private FacebookHandler handler;
        private Boolean initialised;
        public Boolean fbSessionActive;
        private FacebookUser PlayerFBData;
        private Boolean currentlyRetrievingPlayerInformation;
        public int getPlayerInfoTimeoutInMilliseconds = 6000;

        public FacebookManager() {
        }

        public Boolean IsInitialized {
            get { return initialised && handler != null; }
        }

        /// <summary>
        /// The handler goes onto mInstance while the flag goes onto this object, so IsInitialized
        /// becomes true only on mInstance, and only after Initialise has been called on mInstance
        /// itself with a non-null handler.
        /// </summary>
        public void Initialise(FacebookHandler _handler) {
            mInstance.handler = _handler;
            initialised = true;
        }

        public FacebookUser PlayerUserData {
            get { return PlayerFBData; }
            set { PlayerFBData = value; }
        }

        public void Login(FacebookDelegates.OnLoginCompleted onLoginCallback) {
            if (IsInitialized) {
                handler.Login(onLoginCallback);
            }
        }

        public void Logout() {
            if (IsInitialized) {
                handler.Logout();
            }
        }

        public void TryRestoreActiveSession() {
            if (IsInitialized) {
                handler.TryOpenActiveSession();
            }
        }

        public void PostToWall(FacebookPostData postData, FacebookDelegates.OnShareComplete onShareComplete) {
            if (IsInitialized) {
                handler.PostMessageOnWall(postData, onShareComplete);
            }
        }

        /// <summary>
        /// IsInitialized is checked first, so without a handler this reports false instead of
        /// dereferencing null.
        /// </summary>
        public Boolean HasOpenSession() {
            return IsInitialized && handler.HasOpenSession();
        }

        public void GetPlayerInformationAsync(FacebookDelegates.OnRetrievePlayerInformationComplete onRetrievePlayerInfoCallback) {
            if (IsInitialized) {
                handler.RetrievePlayerInformationAsync(onRetrievePlayerInfoCallback);
            }
        }

        public void OpenFriendPicker(Boolean allowMultiSelect, HashSet<String> friendsIDMask, FacebookDelegates.OnRetrieveListOfUsers onRetrieveFriendPickerSelectionCallback) {
            if (IsInitialized) {
                handler.OpenFriendPicker(allowMultiSelect, friendsIDMask, onRetrieveFriendPickerSelectionCallback);
            }
        }

        public void SendRequest(FacebookRequestData requestData, FacebookDelegates.OnShareComplete onSendRequestCallback) {
            if (IsInitialized) {
                handler.SendRequest(requestData, onSendRequestCallback);
            }
        }

        public void GetAllPendingRequests(FacebookDelegates.OnRetrieveRequestsComplete onGetPendingRequestsCallback) {
            if (IsInitialized) {
                handler.RetrieveAllPendingRequests(onGetPendingRequestsCallback);
            }
        }

        /// <summary>
        /// No callback is passed, so the handler receives null and the caller is not told the
        /// outcome.
        /// </summary>
        public void DeleteRequest(String requestID) {
            if (IsInitialized) {
                handler.DeleteFBRequest(requestID, null);
            }
        }
    }
}
