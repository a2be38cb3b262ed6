// Stand-in for Google Play services as 003 uses them (Android.Gms.*): GoogleApiClient with its callbacks,
// ConnectionResult, Status, PendingResult, and Games (players, events, achievements, leaderboards, snapshots),
// Plus and Drive. Connecting signs in the local player (named after the machine's user); achievements,
// leaderboard scores, events and saved games are remembered for the run. Calls need a connected client, as on
// the phone (else they throw). Their screens are intents the activity records.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Common.Apis;
using Android.Gms.Games.Snapshot;
using Android.Graphics;
using Android.OS;

namespace Android.Gms.Common
{
	public partial class ConnectionResult : Java.Lang.Object
	{
		public int ErrorCode;
		/// <summary>
		/// Always false here, so a failed connection never offers a resolution, unlike Play
		/// services, where errors such as a needed sign-in come with one; StartResolutionForResult
		/// below does nothing.
		/// </summary>
		public bool HasResolution { get { return false; } }
		public void StartResolutionForResult(Activity activity, int requestCode) { }
	}
}

namespace Android.Gms.Common.Apis
{
	public partial class Api : Java.Lang.Object { public string Name; public Api(string name) { Name = name; } }
	public partial class Scope : Java.Lang.Object { public string Uri; public Scope(string uri) { Uri = uri; } }

	public partial class Status : Java.Lang.Object
	{
		public int StatusCode;
		public Status(int code) { StatusCode = code; }
		public bool IsSuccess { get { return StatusCode == 0; } }
		public bool IsCanceled { get { return StatusCode == 16; } }
	}

	public partial interface IResult { Status Status { get; } }

	public partial class PendingResult : Java.Lang.Object
	{
		readonly IResult result;
		public PendingResult(IResult result) { this.result = result; }
		/// <summary>
		/// Runs the callback inside the call, while Play services posts it to the main thread; a
		/// result of another type reaches it as null.
		/// </summary>
		public void SetResultCallback<T>(Action<T> callback) where T : class, IResult { callback(result as T); }
		public IResult Await() { return result; }
	}

	public partial class GoogleApiClient : Java.Lang.Object
	{
		public partial interface IConnectionCallbacks : Android.Runtime.IJavaObject
		{
			void OnConnected(Bundle connectionHint);
			void OnConnectionSuspended(int cause);
		}

		public partial interface IOnConnectionFailedListener : Android.Runtime.IJavaObject
		{
			void OnConnectionFailed(ConnectionResult result);
		}

		readonly List<IConnectionCallbacks> callbacks = new List<IConnectionCallbacks>();
		readonly List<IOnConnectionFailedListener> failedListeners = new List<IOnConnectionFailedListener>();
		public readonly List<Api> Apis = new List<Api>();
		public readonly List<Scope> Scopes = new List<Scope>();
		public bool IsConnected { get; private set; }
		public bool IsConnecting { get; private set; }

		public void Connect()
		{
			if (IsConnected || IsConnecting) return;
			IsConnecting = true;
			// Connects inside the call and runs OnConnected with a null hint before returning, so
			// no failed listener is ever called; Play services connects asynchronously and reports
			// success or failure later.
			IsConnected = true;
			IsConnecting = false;
			foreach (var c in callbacks.ToList()) c.OnConnected(null);
		}

		public void Disconnect() { IsConnected = false; IsConnecting = false; }
		public void Reconnect() { Disconnect(); Connect(); }

		internal void CheckConnected() { if (!IsConnected) throw new InvalidOperationException("GoogleApiClient is not connected yet."); }

		public partial class Builder
		{
			readonly GoogleApiClient client = new GoogleApiClient();

			public Builder(Context context, IConnectionCallbacks callbacks, IOnConnectionFailedListener failed)
			{
				AddConnectionCallbacks(callbacks);
				AddOnConnectionFailedListener(failed);
			}

			public Builder AddApi(Api api) { client.Apis.Add(api); return this; }
			public Builder AddScope(Scope scope) { client.Scopes.Add(scope); return this; }
			public Builder AddConnectionCallbacks(IConnectionCallbacks c) { if (!client.callbacks.Contains(c)) client.callbacks.Add(c); return this; }
			public Builder AddOnConnectionFailedListener(IOnConnectionFailedListener l) { if (!client.failedListeners.Contains(l)) client.failedListeners.Add(l); return this; }
			public GoogleApiClient Build() { return client; }
		}
	}
}

namespace Android.Gms.Plus
{
	public static partial class PlusClass
	{
		public static readonly Api API = new Api("Plus.API");
		public static readonly Scope ScopePlusLogin = new Scope("https://www.googleapis.com/auth/plus.login");
	}
}

namespace Android.Gms.Drive
{
	public static partial class DriveClass
	{
		public static readonly Api API = new Api("Drive.API");
		public static readonly Scope ScopeAppfolder = new Scope("https://www.googleapis.com/auth/drive.appdata");
	}
}

namespace Android.Gms.Games
{
	public static partial class GamesActivityResultCodes
	{
		public const int ResultReconnectRequired = 10001;
	}

	public partial class Player : Java.Lang.Object
	{
		public string PlayerId, DisplayName;
	}

	public partial class Players
	{
		public Player GetCurrentPlayer(GoogleApiClient client)
		{
			client.CheckConnected();
			// The player is named after the machine's user, not a Google account.
			string name = System.Environment.UserName;
			return new Player { PlayerId = "local:" + name, DisplayName = name };
		}
	}

	partial class Result : Java.Lang.Object, IResult
	{
		public Status Status { get; set; } = new Status(0);
	}

	public partial class Events
	{
		public readonly Dictionary<string, long> Counts = new Dictionary<string, long>();
		/// <summary>
		/// Returns an empty result with a success status and no events, while Play services returns
		/// the player's events.
		/// </summary>
		public PendingResult Load(GoogleApiClient client, bool forceReload) { client.CheckConnected(); return new PendingResult(new Result()); }
		public void Increment(GoogleApiClient client, string eventId, int steps)
		{
			client.CheckConnected();
			lock (Counts) Counts[eventId] = (Counts.TryGetValue(eventId, out long n) ? n : 0) + steps;
		}
	}

	public partial class Leaderboards
	{
		// Best score submitted to each leaderboard in this run (larger is better).
		public readonly Dictionary<string, long> BestScores = new Dictionary<string, long>();

		public void SubmitScore(GoogleApiClient client, string leaderboardId, long score)
		{
			client.CheckConnected();
			lock (BestScores) if (!BestScores.TryGetValue(leaderboardId, out long best) || score > best) BestScores[leaderboardId] = score;
		}

		public Intent GetLeaderboardIntent(GoogleApiClient client, string leaderboardId)
		{
			client.CheckConnected();
			return new Intent("com.google.android.gms.games.VIEW_LEADERBOARD_SCORES").PutExtra("com.google.android.gms.games.LEADERBOARD_ID", leaderboardId);
		}
	}

	public static partial class GamesClass
	{
		public static readonly Api API = new Api("Games.API");
		public static readonly Scope ScopeGames = new Scope("https://www.googleapis.com/auth/games");
		public static readonly Players Players = new Players();
		public static readonly Events Events = new Events();
		public static readonly Leaderboards Leaderboards = new Leaderboards();
		public static readonly Achievement.Achievements Achievements = new Achievement.Achievements();
		public static readonly Snapshots Snapshots = new Snapshots();
	}

	public partial class Snapshots
	{
		readonly Dictionary<string, byte[]> saved = new Dictionary<string, byte[]>();

		public Intent GetSelectSnapshotIntent(GoogleApiClient client, string title, bool allowAdd, bool allowDelete, int maxSnapshots)
		{
			client.CheckConnected();
			return new Intent("com.google.android.gms.games.SHOW_SELECT_SNAPSHOT").PutExtra("com.google.android.gms.games.TITLE", title);
		}

		public PendingResult Open(GoogleApiClient client, string name, bool createIfNotFound, int conflictPolicy = 3)
		{
			client.CheckConnected();
			byte[] data;
			// The conflict policy is ignored, since each name here holds only one version of the
			// data.
			lock (saved) if (!saved.TryGetValue(name, out data) && createIfNotFound) data = new byte[0];
			var result = new OpenResult { Status = new Status(data == null ? 4004 : 0) };
			if (data != null) result.Snapshot = new Snapshot.Snapshot { Name = name, SnapshotContents = new SnapshotContents { Data = data } };
			return new PendingResult(result);
		}

		public PendingResult CommitAndClose(GoogleApiClient client, Snapshot.Snapshot snapshot, SnapshotMetadataChange change)
		{
			client.CheckConnected();
			lock (saved) saved[snapshot.Name] = snapshot.SnapshotContents.Data;
			return new PendingResult(new CommitResult());
		}
	}
}

namespace Android.Gms.Games.Achievement
{
	public partial class Achievements
	{
		// Achievements unlocked in this run.
		public readonly HashSet<string> Unlocked = new HashSet<string>();

		public void UnlockImmediate(GoogleApiClient client, string achievementId)
		{
			client.CheckConnected();
			lock (Unlocked) Unlocked.Add(achievementId);
		}

		public Intent GetAchievementsIntent(GoogleApiClient client)
		{
			client.CheckConnected();
			return new Intent("com.google.android.gms.games.VIEW_ACHIEVEMENTS");
		}
	}
}

namespace Android.Gms.Games.Snapshot
{
	public partial interface ISnapshotsOpenSnapshotResult : IResult { Snapshot Snapshot { get; } }
	public partial interface ISnapshotsCommitSnapshotResult : IResult { }

	partial class OpenResult : Games.Result, ISnapshotsOpenSnapshotResult { public Snapshot Snapshot { get; set; } }
	partial class CommitResult : Games.Result, ISnapshotsCommitSnapshotResult { }

	public partial class Snapshot : Java.Lang.Object
	{
		public string Name;
		public SnapshotContents SnapshotContents { get; set; }
	}

	public partial class SnapshotContents : Java.Lang.Object
	{
		internal byte[] Data = new byte[0];
		public bool WriteBytes(byte[] content) { Data = (byte[])content.Clone(); return true; }
		public byte[] ReadFully() { return (byte[])Data.Clone(); }
	}

	public partial class SnapshotMetadataEntity : Java.Lang.Object
	{
		public string UniqueName { get; set; }
	}

	public partial class SnapshotMetadataChange : Java.Lang.Object
	{
		public Bitmap CoverImage;
		public string Description;

		public partial class Builder
		{
			readonly SnapshotMetadataChange change = new SnapshotMetadataChange();
			public Builder SetCoverImage(Bitmap image) { change.CoverImage = image; return this; }
			public Builder SetDescription(string description) { change.Description = description; return this; }
			public SnapshotMetadataChange Build() { return change; }
		}
	}
}
