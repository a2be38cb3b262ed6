/*
 * Drives Facebook sign-in on Android and fetches the signed-in user's profile and friend list
 * through Graph API requests, storing the results in public fields that callers poll.
 * InitFacebookSDK must run first: it stores the activity that shows the login form, creates
 * CallbackManager and registers a callback whose success handler starts GetUserInfo. OnCompleted
 * receives both kinds of Graph response and uses requestMode to tell them apart. A user-info
 * response then starts GetFriendsList, so a successful login chains profile and then friends.
 * RequestReturned and FacebookAndroidSignInState tell pollers when data or a sign-in result has
 * arrived.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Org.Json;
using Xamarin.Facebook;
using Java.Lang;
using Newtonsoft.Json;
using Xamarin.Facebook.Login;
using Android.Graphics;
using Xamarin.Facebook.Share.Model;

namespace BrasaVel.Facebook
{
    /// <summary>
    /// Derives from Java.Lang.Object because the Facebook SDK calls OnCompleted through a Java
    /// interface, with this instance passed as the Graph callback.
    /// </summary>
    public class FacebookAndroidManager : Java.Lang.Object, Xamarin.Facebook.GraphRequest.IGraphJSONObjectCallback
    {
        #region REQUIREDTOBEHERE
        /// <summary>
        /// Read permissions passed to LogInWithReadPermissions on every login attempt.
        /// </summary>
        static readonly string[] ReadPermissions = { "public_profile", "user_friends", "email" };
        static readonly string[] PublishPermissions = { "publish_actions" };
        /// <summary>
        /// One field serves both Graph requests. OnCompleted parses a response according to
        /// whichever request was started last, and it ignores any response that arrives while the
        /// field is NONE.
        /// </summary>
        RequestMode requestMode = RequestMode.NONE;
        /// <summary>
        /// Starts as None and becomes SigningIn while the login form is open. The registered
        /// callback then sets it to SignInSuccess or SigninInFailed.
        /// </summary>
        public SocialSignInStateAndeErrors FacebookAndroidSignInState = SocialSignInStateAndeErrors.None;//us for login and state
        PendingAction pendingAction;
        public List<FacebookUser> Friendlist;
        /// <summary>
        /// Set by the login callback, LogoutOfFacebook and InitFacebookSDK. isSignedIn reports this
        /// flag, not whether an access token exists.
        /// </summary>
        bool isLoggedIn = false;
        /// <summary>
        /// False while a Graph request is pending; set true once a friends or user-info response
        /// has been stored.
        /// </summary>
        public bool RequestReturned = false;
        Android.App.Activity storedActivity;
        public FacebookUser UserInfo = null;
        /// <summary>
        /// Created in InitFacebookSDK. FacebookManager.GetCallBackManager hands it to the host so
        /// that login results can reach the registered callback.
        /// </summary>
        public ICallbackManager CallbackManager;
        #endregion REQUIREDTOBEHERE

        #region Initialization
        [Android.Runtime.Preserve]
        public void InitFacebookSDK(Android.App.Activity Activity)
        {
            UserInfo = null;//clear data
            storedActivity = Activity;

            CallbackManager = CallbackManagerFactory.Create();

            // These handlers run when the login flow finishes. Cancel and error are handled the
            // same way, and only success starts the profile request.
            var callback = new FacebookCallback<LoginResult>
            {


                HandleCancel = () =>
                {
                    FacebookAndroidSignInState = SocialSignInStateAndeErrors.SigninInFailed;
                    isLoggedIn = false;
                },

                HandleSuccess = loginResult =>
                {
                    FacebookAndroidSignInState = SocialSignInStateAndeErrors.SignInSuccess;
                    isLoggedIn = true;
                    GetUserInfo();
                },

                HandleError = loginError =>
                {
                    FacebookAndroidSignInState = SocialSignInStateAndeErrors.SigninInFailed;
                    isLoggedIn = false;
                }
            };
            LoginManager.Instance.RegisterCallback(CallbackManager, callback);

            //Forcing a Logout ?
            if (Xamarin.Facebook.AccessToken.CurrentAccessToken != null)
            {
                // A token left from an earlier session is discarded, so every initialisation
                // starts signed out and the user must log in again.
                LogoutOfFacebook();
                isLoggedIn = false;
            }
        }
        #endregion Initialization

        #region HELPERFUNCTIONS
        /// <summary>
        /// Returns false in every case; the outcome arrives later through
        /// FacebookAndroidSignInState. If the SDK is not initialised, it marks the state failed and
        /// then throws. With no stored activity, nothing happens and the state is left as it was.
        /// </summary>
        public bool LoginToFacebook()
        {
            if (FacebookSdk.IsInitialized)
            {
                if (isLoggedIn) //Facebook auto-logs-in, so we need to logout first to check if they are logged in or not.
                {
                    LogoutOfFacebook();
                }

                // We need an Activity context to display the login form and get the results onActivityResult
                if (storedActivity != null)
                {
                    FacebookAndroidSignInState = SocialSignInStateAndeErrors.SigningIn;
                    LoginManager.Instance.LogInWithReadPermissions(storedActivity, ReadPermissions);
                }
            }
            else
            {
                FacebookAndroidSignInState = SocialSignInStateAndeErrors.SigninInFailed;
                throw new System.Exception("FACEBOOK NOT INITIALIZED!");
            }
            return false;
        }

        /// <summary>
        /// Does nothing when the SDK is not initialised. It never changes
        /// FacebookAndroidSignInState, so that can still read SignInSuccess after a logout.
        /// </summary>
        public void LogoutOfFacebook()
        {
            if (FacebookSdk.IsInitialized)
            {
                LoginManager.Instance.LogOut();
                isLoggedIn = false;
            }
        }

        /// <summary>
        /// Asks for the friends field of the current user. Without an access token, nothing is sent
        /// and RequestReturned keeps its current value.
        /// </summary>
        public void GetFriendsList()
        {
            if (Xamarin.Facebook.AccessToken.CurrentAccessToken != null)
            {
                Xamarin.Facebook.GraphRequest request = Xamarin.Facebook.GraphRequest.NewMeRequest(Xamarin.Facebook.AccessToken.CurrentAccessToken, this);
                Bundle parameters = new Bundle();
                parameters.PutString("fields", "friends");
                request.Parameters = parameters;
                request.ExecuteAsync();
                requestMode = RequestMode.FRIENDS;
                RequestReturned = false;
            }
        }

        /// <summary>
        /// Requests the profile fields that OnCompleted copies into UserInfo, under the same
        /// access-token rule as GetFriendsList.
        /// </summary>
        public void GetUserInfo()
        {
            if (Xamarin.Facebook.AccessToken.CurrentAccessToken != null)
            {
                Xamarin.Facebook.GraphRequest request = Xamarin.Facebook.GraphRequest.NewMeRequest(Xamarin.Facebook.AccessToken.CurrentAccessToken, this);
                Bundle parameters = new Bundle();
                parameters.PutString("fields", "id,name,first_name,middle_name,last_name,email");
                request.Parameters = parameters;
                request.ExecuteAsync();
                requestMode = RequestMode.USERINFO;
                RequestReturned = false;
            }
        }

        public bool isSignedIn()
        {
            if (isLoggedIn)
                return true;
            return false;
        }
        #endregion HELPERFUNCTIONS

        #region NECESSARYOVERRIDE
        /// <summary>
        /// Responses that arrive after the access token is gone are dropped. A null p0 leaves all
        /// state unchanged.
        /// </summary>
        public void OnCompleted(JSONObject p0, GraphResponse p1)
        {
            if (Xamarin.Facebook.AccessToken.CurrentAccessToken != null)
            {
                if (requestMode == RequestMode.FRIENDS)
                {
                    if (p0 != null)
                    {
                        // If the response has no friends key, requestMode stays FRIENDS and
                        // RequestReturned stays false.
                        if (p0.Has("friends"))
                        {
                            // Json.NET reads the friends.data array into name and id pairs. An
                            // empty array yields an empty Friendlist rather than null, and
                            // Friendlist is replaced whole, not merged.
                            List<FacebookUsers> facebooklist = JsonConvert.DeserializeObject<List<FacebookUsers>>(p0.GetJSONObject("friends").GetJSONArray("data").ToString());
                            Friendlist = new List<FacebookUser>();
                            foreach (FacebookUsers F in facebooklist)
                            {
                                // The other FacebookUser fields keep the empty strings set by its
                                // constructor.
                                FacebookUser facebookFriend = new FacebookUser();
                                facebookFriend.name = F.name;
                                facebookFriend.id = F.id;
                                Friendlist.Add(facebookFriend);
                            }
                            requestMode = RequestMode.NONE;
                            RequestReturned = true;
                        }
                    }
                }
                else if (requestMode == RequestMode.USERINFO)
                {
                    if (p0 != null)
                    {
                        FacebookUser newUserInfo = new FacebookUser();
                        // The current token string is stored alongside the profile so that callers
                        // can read it from UserInfo.
                        newUserInfo.accessToken = Xamarin.Facebook.AccessToken.CurrentAccessToken.Token;
                        // Each field is copied only when the response carries it; absent ones keep
                        // the constructor's empty string.
                        if (p0.Has("id"))
                        {
                            newUserInfo.id = p0.GetString("id");
                        }
                        if (p0.Has("name"))
                        {
                            newUserInfo.name = p0.GetString("name");
                        }
                        if (p0.Has("first_name"))
                        {
                            newUserInfo.firstName = p0.GetString("first_name");
                        }
                        if (p0.Has("middle_name"))
                        {
                            newUserInfo.middleName = p0.GetString("middle_name");
                        }
                        if (p0.Has("last_name"))
                        {
                            newUserInfo.lastName = p0.GetString("last_name");
                        }
                        if (p0.Has("email"))
                        {
                            newUserInfo.email = p0.GetString("email");
                        }
                        // UserInfo is replaced in a single assignment, so readers see either the
                        // old profile or the complete new one.
                        UserInfo = newUserInfo;
                        // RequestReturned is true only briefly here: the GetFriendsList call that
                        // follows sets requestMode to FRIENDS and RequestReturned back to false
                        // until the friends response arrives.
                        RequestReturned = true;

                        //after we get userinfo , we get friends list - nice and clean
                        GetFriendsList();
                    }
                }
            }
        }
        #endregion NECESSARYOVERRIDE
    }
}
