/*
 * Gives the rest of the game a plain facade over the single static FacebookAndroidManager. Every
 * call forwards to that instance, so InitializeFacebookSDK must run before any other member;
 * otherwise the static field is null and the call throws NullReferenceException.
 */
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;
using Xamarin.Facebook.Share.Model;
using Microsoft.Xna.Framework;

namespace BrasaVel.Facebook
{
	public class FacebookManager
	{
		public RequestMode request;
        public  SocialSignInStateAndeErrors FacebookSignInState = SocialSignInStateAndeErrors.None;//us for login and state
		/// <summary>
		/// Static, so every FacebookManager shares one Android manager and its sign-in state, user
		/// info and friend list.
		/// </summary>
		public static FacebookAndroidManager facebookAndroidManager;

        //This function can actually activate several times, so I am caching it 
		public void InitializeFacebookSDK(Android.App.Activity Activity)
		{
			// Repeated calls reuse the same instance but rerun InitFacebookSDK, which clears
			// UserInfo and logs out any current session.
			if (facebookAndroidManager == null)
				facebookAndroidManager = new FacebookAndroidManager();
			facebookAndroidManager.InitFacebookSDK(Activity);
		}


		public  Xamarin.Facebook.ICallbackManager GetCallBackManager()
		{
			return facebookAndroidManager.CallbackManager;
		}
	
		/// <summary>
		/// Creates an empty list on first use, so callers never receive null before the friends
		/// response arrives. GetUserFriends applies the same rule.
		/// </summary>
		public List<FacebookUser> ListOfFriends()
		{
			if (facebookAndroidManager.Friendlist == null)
				facebookAndroidManager.Friendlist = new List<FacebookUser>();
			return (facebookAndroidManager.Friendlist);
		}

		public bool IsSignedIn()
		{
			
			return facebookAndroidManager.isSignedIn();
		}

		/// <summary>
		/// Always returns false; poll GetSignInState for the result.
		/// </summary>
		public bool SignIn()
		{
			return facebookAndroidManager.LoginToFacebook();
		}

		public void SignOut()
		{
			facebookAndroidManager.LogoutOfFacebook();
		}

		public List<FacebookUser> GetUserFriends()
		{
			if (facebookAndroidManager.Friendlist == null)
				facebookAndroidManager.Friendlist = new List<FacebookUser>();
			return (facebookAndroidManager.Friendlist);
		}
		
		public FacebookUser GetUserInfo()
		{
			return (facebookAndroidManager.UserInfo);
		}

		public SocialSignInStateAndeErrors  GetSignInState()
		{
			return facebookAndroidManager.FacebookAndroidSignInState;
		}


	}
}
