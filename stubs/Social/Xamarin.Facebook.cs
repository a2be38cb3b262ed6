// Stand-in for the Facebook SDK binding (Xamarin.Facebook): logging in gives the local user of this
// machine (an access token made on the spot); the Graph "me" request answers that user, and friends answer empty.
using System;
using System.Collections.Generic;
using Android.OS;
using Org.Json;

namespace Xamarin.Facebook
{
	public partial interface ICallbackManager { }

	public partial interface IFacebookCallback
	{
		void OnCancel();
		void OnError(FacebookException error);
		void OnSuccess(Java.Lang.Object result);
	}

	public partial class FacebookException : Exception { }

	public static partial class CallbackManagerFactory
	{
		sealed class CallbackManager : ICallbackManager { }
		public static ICallbackManager Create() { return new CallbackManager(); }
	}

	public static partial class FacebookSdk
	{
		public static bool IsInitialized { get { return true; } }
	}

	public partial class AccessToken
	{
		public static AccessToken CurrentAccessToken { get; set; }
		public string Token { get; private set; }
		public string UserId { get; private set; }
		public AccessToken(string token, string userId) { Token = token; UserId = userId; }
	}

	public partial class GraphResponse { }

	public partial class GraphRequest
	{
		public partial interface IGraphJSONObjectCallback { void OnCompleted(JSONObject p0, GraphResponse p1); }

		AccessToken token;
		IGraphJSONObjectCallback callback;
		public Bundle Parameters { get; set; }

		public static GraphRequest NewMeRequest(AccessToken accessToken, IGraphJSONObjectCallback callback)
		{
			return new GraphRequest { token = accessToken, callback = callback };
		}

		// Answers shortly after, on another thread as the SDK does: the asked fields of the local user; no friends.
		public void ExecuteAsync()
		{
			System.Threading.Tasks.Task.Delay(20).ContinueWith(_ => Execute());
		}

		void Execute()
		{
			string name = System.Environment.UserName;
			var me = new JSONObject();
			foreach (string field in (Parameters?.GetString("fields") ?? "id,name").Split(','))
			{
				switch (field.Trim())
				{
					case "id": me.Put("id", token.UserId); break;
					case "name": case "first_name": me.Put(field.Trim(), name); break;
					case "friends": me.Put("friends", new JSONObject().Put("data", new JSONArray())); break;
				}
			}
			callback.OnCompleted(me, new GraphResponse());
		}
	}
}

namespace Xamarin.Facebook.Login
{
	public partial class LoginResult : Java.Lang.Object
	{
		public AccessToken AccessToken { get; private set; }
		public LoginResult(AccessToken accessToken) { AccessToken = accessToken; }
	}

	public partial class LoginManager
	{
		public static LoginManager Instance { get; } = new LoginManager();
		IFacebookCallback callback;

		public void RegisterCallback(ICallbackManager callbackManager, IFacebookCallback facebookCallback) { callback = facebookCallback; }

		// No login screen here: the user of this machine is logged in.
		public void LogInWithReadPermissions(Android.App.Activity activity, ICollection<string> permissions)
		{
			AccessToken.CurrentAccessToken = new AccessToken(Guid.NewGuid().ToString("N"), System.Environment.UserName);
			Console.WriteLine("Facebook: logged in as " + System.Environment.UserName);
			callback?.OnSuccess(new LoginResult(AccessToken.CurrentAccessToken));
		}

		public void LogOut() { AccessToken.CurrentAccessToken = null; }
	}
}

// Namespaces 007's Facebook files name in using lines only: one marker type keeps each namespace.
namespace Xamarin.Facebook.Share.Model { internal static partial class NamespaceMarker { } }
namespace Xamarin.Facebook.Share.Widget { internal static partial class NamespaceMarker { } }
