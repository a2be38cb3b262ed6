/*
 * FacebookWindowsHandler is a FacebookHandler that makes up Facebook results locally without any
 * network use. Login, player information and pending requests each sleep briefly on a task and
 * then call back from a continuation task once the sleep ends, not on the calling thread. The
 * friend picker calls back at once on the caller's thread. chanceOfFailure sets how often login
 * and player lookups fail, and the two public fields let a caller supply the player and the
 * friends to return.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using BrasaVel.Facebook;

namespace OldSocial.Facebook
{
    public class FacebookWindowsHandler : FacebookHandler
    {
        private Boolean isLoggedIn;
        public double chanceOfFailure;
        public FacebookUser EggMyFacebookHack;
        public List<FacebookUser> EggFacebookFriendsHack = new List<FacebookUser>();

        public FacebookWindowsHandler(double _chanceOfFailure = 0d) {
            chanceOfFailure = _chanceOfFailure;
        }

        /// <summary>
        /// This throws whenever it is called, so FacebookManager.HasOpenSession throws once this
        /// handler is set.
        /// </summary>
        public override Boolean HasOpenSession() {
            throw new Exception("DO NOT USE THIS CLASS EXCEPT ON WINDOWS BUILDS");
        }

        public override void Login(FacebookDelegates.OnLoginCompleted onLoginCompleteCallback) {
            Task delay = new Task(() => Thread.Sleep(1000));
            delay.Start();
            delay.ContinueWith(finished => {
                // NextDouble returns a value in [0, 1), so 0 always succeeds, 1 always fails, and
                // 0.25 succeeds about three times in four.
                Boolean success = new Random().NextDouble() >= chanceOfFailure;
                isLoggedIn = success;
                onLoginCompleteCallback(success);
            });
        }

        public override void RetrievePlayerInformationAsync(FacebookDelegates.OnRetrievePlayerInformationComplete onRetrievePlayerInfoCallback) {
            Task delay = new Task(() => Thread.Sleep(100));
            delay.Start();
            delay.ContinueWith(finished => {
                // A failed lookup passes null; otherwise EggMyFacebookHack is returned if it is
                // set, or else a made-up user.
                if (new Random().NextDouble() < chanceOfFailure) {
                    onRetrievePlayerInfoCallback(null);
                }
                else if (EggMyFacebookHack != null) {
                    onRetrievePlayerInfoCallback(EggMyFacebookHack);
                }
                else {
                    String dummyName = "SUPERDUPERLUPERRUPERTROOPER";
                    onRetrievePlayerInfoCallback(new FacebookUser("ATOKEN", "00000000001112222", dummyName, dummyName, dummyName, dummyName, dummyName, dummyName));
                }
            });
        }

        public override void OpenFriendPicker(Boolean allowMultiSelect, HashSet<String> friendsIDMask, FacebookDelegates.OnRetrieveListOfUsers onFriendPickerSelectionCompleteCallback) {
            List<FacebookUser> pickedFriends = new List<FacebookUser>();
            // Masking depends on whether the set contains the literal string "id", not on
            // comparing friend ids; a masked call returns an empty list.
            Boolean masked = friendsIDMask != null && friendsIDMask.Contains("id");

            if (!masked) {
                if (EggFacebookFriendsHack.Count > 0) {
                    // The caller's own list is handed to the callback, not a copy of it.
                    pickedFriends = EggFacebookFriendsHack;
                }
                else {
                    pickedFriends.Add(CreateDummyFriend("11122220000000000", "UBERLICIOUSSEXIMICIOUSDELICIOUS"));
                    pickedFriends.Add(CreateDummyFriend("10000000000000001", "Robin"));
                    pickedFriends.Add(CreateDummyFriend("10000000000000002", "Casey"));
                    pickedFriends.Add(CreateDummyFriend("10000000000000003", "ROBIN"));
                    pickedFriends.Add(CreateDummyFriend("1000000000000004", "Jordan"));
                }
            }

            onFriendPickerSelectionCompleteCallback(pickedFriends, FRIEND_PICKER_EXIT_CODE.ADDED);
        }

        private static FacebookUser CreateDummyFriend(String id, String name) {
            return new FacebookUser("ATOKEN", id, name, name, name, name, name, name);
        }

        public override void RetrieveAllPendingRequests(FacebookDelegates.OnRetrieveRequestsComplete onRetrievePendingRequestsCallback) {
            Task delay = new Task(() => Thread.Sleep(100));
            delay.Start();
            delay.ContinueWith(finished => {
                List<FacebookRequestResponseData> requests = new List<FacebookRequestResponseData>();

                // Each response copies this dictionary, so the three requests don't share one
                // instance.
                Dictionary<String, String> extraData = new Dictionary<String, String>();
                extraData.Add("sgGameMode", "Chapteh");
                extraData.Add("humanfeet", "0");
                extraData.Add("humantorso", "0");
                extraData.Add("pants", "0");
                extraData.Add("shirt", "0");
                extraData.Add("humanhead", "0");
                extraData.Add("hair", "0");

                // Builds three requests whose name, id and request id end in 0, 1 and 2.
                for (int i = 0; i < 3; i++) {
                    requests.Add(new FacebookRequestResponseData("Player" + i, "id" + i, "fbID" + i, "asdasd", extraData));
                }

                onRetrievePendingRequestsCallback(requests);
            });
        }
    }
}
