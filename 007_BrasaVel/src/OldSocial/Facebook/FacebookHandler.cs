/*
 * FacebookHandler is the base for the Facebook back ends that FacebookManager forwards to. Every
 * member is virtual with a default that does nothing: void methods return at once without invoking
 * the callback they were given, HasOpenSession returns false and GetCachedAccessToken returns
 * null. A subclass overrides only what its platform supports, so a caller waiting on a callback
 * from a member that is not overridden never hears back.
 */
using System;
using System.Collections.Generic;

namespace OldSocial.Facebook
{
    public abstract class FacebookHandler
    {
        protected FacebookHandler() {
        }

        public virtual void Login(FacebookDelegates.OnLoginCompleted onLoginCompleteCallback) {
        }

        public virtual void TryOpenActiveSession() {
        }

        public virtual void Logout() {
        }

        public virtual Boolean HasOpenSession() {
            return false;
        }

        public virtual String GetCachedAccessToken() {
            return null;
        }

        public virtual void PostMessageOnWall(FacebookPostData postData, FacebookDelegates.OnShareComplete onRequestCompleteCallback) {
        }

        public virtual void RetrievePlayerInformationAsync(FacebookDelegates.OnRetrievePlayerInformationComplete onRetrievePlayerInfoCallback) {
        }

        public virtual void OpenFriendPicker(Boolean allowMultiSelect, HashSet<String> friendsIDMask, FacebookDelegates.OnRetrieveListOfUsers onFriendPickerSelectionCompleteCallback) {
        }

        /// <summary>
        /// This overload takes the callback first and its settings as optional arguments. Its
        /// default does not call the other overload, so overriding one leaves the other as a no-op.
        /// </summary>
        public virtual void OpenFriendPicker(FacebookDelegates.OnRetrieveListOfUsers onFriendPickerSelectionCompleteCallback, Boolean _allowMultiSelect = true, HashSet<String> friendsIDMask = null) {
        }

        public virtual void SendRequest(FacebookRequestData requestData, FacebookDelegates.OnShareComplete onRequestCompleteCallback) {
        }

        public virtual void RetrieveAllPendingRequests(FacebookDelegates.OnRetrieveRequestsComplete onRetrievePendingRequestsCallback) {
        }

        public virtual void HandleIncomingFBRequest(String _requestID, FacebookDelegates.OnRetrieveRequestsComplete onRetrievePendingRequestsCallback) {
        }

        public virtual void HandleMultipleIncomingFBRequests(List<String> _requestIDs, FacebookDelegates.OnRetrieveRequestsComplete onRetrieveRequestsCallback) {
        }

        public virtual void DeleteFBRequest(String _requestID, FacebookDelegates.OnRetrieveRequestsComplete onRetrievePendingRequestsCallback) {
        }
    }
}
