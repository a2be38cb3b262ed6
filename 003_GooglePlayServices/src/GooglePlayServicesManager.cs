/*
 * Wraps one Google Play Services API client for an Android activity. The constructor records
 * itself as the static instance and builds the client with the Games, Plus and Drive APIs. Callers
 * then connect, submit scores, achievements and events, and open the platform's list and
 * saved-game screens. Screens started with StartActivityForResult come back through
 * OnActivityResult, where the request code decides whether to save, load, reconnect or raise a
 * done callback. Save data goes in as a string turned into UTF-16 bytes, and a load leaves bytes
 * plus success and cancel flags for callers to poll.
 */
using System;
using Android.Graphics;
using Android.Gms.Games;
using Android.Gms.Plus;
using Android.Gms.Common.Apis;
using Android.App;
using Android.OS;
using Android.Gms.Drive;
using Android.Gms.Common;
using Android.Gms.Games.Snapshot;
using System.Threading.Tasks;
using Android.Content;
using Android.Util;
using Android.Gms.Games.Achievement;

namespace GooglePlayServices
{
	public class GooglePlayServicesManager
	{
		#region private variables

		/// <summary>
		/// Internal so the listener classes can reach the client and activity through the static
		/// instance.
		/// </summary>
		internal GoogleApiClient 					gPlayClient;
		internal Activity 							refMainActivity;
		private MyGoogleApiClientOnConnectionFailedListener connectionFailedListener;
		private MyGoogleApiClientConnectionCallbacks 		connectionCallbacks;

		#endregion

		#region public variables and objects

		/// <summary>
		/// Each new manager overwrites this, so the listener classes and the instance-based calls
		/// below always act on the most recently constructed manager.
		/// </summary>
		public static GooglePlayServicesManager 	instance { get; private set; }

		// constants
		public static readonly int 				googleApiConnectionCode = 667;
		/// <summary>
		/// These request codes are distinct so OnActivityResult can tell which screen returned.
		/// </summary>
		public static readonly int 				googleApiAchievementCode = 41333;
		public static readonly int 				googleApiLeaderboardCode = 34304;
		public static readonly int 				googleApiSaveGamesCode = 9009;

		// delegates
		public GooglePlayServicesDelegates.OnConnected 					onConnected;
		public GooglePlayServicesDelegates.OnConnectionFailed 			onConnectionFailed;
		public GooglePlayServicesDelegates.OnConnectionSuspended 		onConnectionSuspended;
		public GooglePlayServicesDelegates.OnDisconnected 				onDisconnected;
		public GooglePlayServicesDelegates.OnDoneShowingAchievements 	onDoneShowingAchievements;
		public GooglePlayServicesDelegates.OnDoneShowingLeaderboards 	onDoneShowingLeaderboards;

		/// <summary>
		/// Used as the cover image of every snapshot saved after it is set; it stays null until a
		/// caller assigns it.
		/// </summary>
		public Bitmap 							saveBitmap;

		// save/load vars
		public bool 							hasLoadedSnapshotSuccessfully = false;
		public bool 							hasSavedSnapshotSuccessfully = false;
		/// <summary>
		/// Set from the status of the open request. A save changes it only when the open fails,
		/// while a load changes it on both paths.
		/// </summary>
		public bool 							HasCancelledView = false;
		public byte[] 							mostRecentlyLoadedSnapshotData;

		#endregion

		#region private variables

		/// <summary>
		/// Kept between saves, so the same bytes are written again until SetDataToBeSaved replaces
		/// them.
		/// </summary>
		private byte[] 							byteDataToBeSaved;

		#endregion

		#region public methods

		public GooglePlayServicesManager (Activity mainActivity)
		{
			instance = this;
			Init (mainActivity);
		}

		/// <summary>
		/// Returns an empty string when nothing was loaded or the snapshot was empty; otherwise it
		/// decodes with the same UTF-16 encoding used when saving.
		/// </summary>
		public string GetMostRecentlyLoadedSnapshotDataAsString()
		{
			if (mostRecentlyLoadedSnapshotData == null || mostRecentlyLoadedSnapshotData.Length == 0)
				return string.Empty;
			return GetString (mostRecentlyLoadedSnapshotData);
		}

		byte[] GetBytes(string str) 
		{
			// Encoding.Unicode is UTF-16 little-endian with two bytes per character, so "ab"
			// becomes 4 bytes: 0x61, 0, 0x62, 0.
			return System.Text.Encoding.Unicode.GetBytes(str);
		}

		string GetString(byte[] bytes) 
		{
			return System.Text.Encoding.Unicode.GetString(bytes);
		}

		/// <summary>
		/// Only stores the bytes; nothing is sent until SaveSnapshot runs.
		/// </summary>
		public void SetDataToBeSaved(string _saveDataAsString)
		{
			byteDataToBeSaved = GetBytes (_saveDataAsString);
		}

		public bool IsConnected {
			get {return gPlayClient.IsConnected;}
		}

		public bool IsConnecting {
			get { return gPlayClient.IsConnecting; }
		}

		/// <summary>
		/// Name used when the saved-games screen asks for a new snapshot; selecting an existing
		/// snapshot replaces it with that snapshot's unique name.
		/// </summary>
		public string currentSaveName = "DefaultCurrentSaveName";
		public string currentDescription = "This are the wise words of quillbert, Fart alot and smile";

		#endregion

		#region private methods

		private void Init(Activity mainActivity)
		{
			refMainActivity = mainActivity;

			connectionFailedListener = new MyGoogleApiClientOnConnectionFailedListener ();
			connectionCallbacks = new MyGoogleApiClientConnectionCallbacks ();

			try { 
				// Requests the Games, Plus and Drive app-folder APIs and scopes, and registers the
				// same callback and failure listener objects that the builder constructor
				// receives.
				gPlayClient = new GoogleApiClient.Builder(mainActivity, connectionCallbacks, connectionFailedListener)
					.AddApi(GamesClass.API)
					.AddScope(GamesClass.ScopeGames)
					.AddApi(PlusClass.API)
					.AddScope(PlusClass.ScopePlusLogin)
					.AddApi(DriveClass.API)
					.AddScope(DriveClass.ScopeAppfolder)
					.AddConnectionCallbacks(connectionCallbacks)
					.AddOnConnectionFailedListener(connectionFailedListener)
					.Build();
			} catch (Exception e) { throw e; }
		}

		#endregion

		#region connection

		public void Connect()
		{
			if (gPlayClient != null) {
				// Clearing the flag lets the failure listener open a resolution screen if this
				// attempt fails.
				reconnectFlag = false;
				try {
					gPlayClient.Connect ();
				} catch (Exception e) { 
					// Connection errors thrown here are only logged, and no delegate is raised.
					System.Console.WriteLine (e.Message); 
				}
			}
		}

		public void Reconnect()
		{
			if (gPlayClient != null) {
				// With the flag set, a failure during this reconnect goes straight to
				// onConnectionFailed instead of opening another resolution screen.
				reconnectFlag = true;
				gPlayClient.Reconnect ();
			}
		}

		public void Disconnect()
		{
			if (gPlayClient != null) {
				gPlayClient.Disconnect ();
				reconnectFlag = false;
			}
		}

		internal bool reconnectFlag = false;

		#endregion

		#region utilities

		public string GetPlayerID()
		{
			// Reads through the static instance and needs a connected client.
			return GamesClass.Players.GetCurrentPlayer (instance.gPlayClient).PlayerId;
		}

		public string GetPlayerName()
		{
			return GamesClass.Players.GetCurrentPlayer (instance.gPlayClient).DisplayName;
		}

		#endregion

		#region submitting

		public void LoadEvents()
		{
			GamesClass.Events.Load(gPlayClient, true);
		}

		public void SubmitEvent(string _eventID, int _incrementValue)
		{
			GamesClass.Events.Increment (gPlayClient, _eventID, _incrementValue);
		}

		/// <summary>
		/// Exceptions are caught and dropped, so the caller gets no sign of a failed submit; the
		/// same holds for SubmitAchievement.
		/// </summary>
		public void SubmitLeaderboardScore(string _leaderboardID, long _score)
		{
			try { 
				GamesClass.Leaderboards.SubmitScore(gPlayClient, _leaderboardID, _score);
			} catch (Exception) {
			}
		}

		public void SubmitAchievement(string _achievementID)
		{
			try { 
				GamesClass.Achievements.UnlockImmediate(gPlayClient, _achievementID);
			} catch (Exception) { 
			}
		}

		#endregion

		#region showing lists

		public void ShowAchievements()
		{
			try { 
				// The achievement request code makes OnActivityResult raise
				// onDoneShowingAchievements when this screen closes.
				refMainActivity.StartActivityForResult(GamesClass.Achievements.GetAchievementsIntent(instance.gPlayClient), googleApiAchievementCode);
			} catch (Exception) { }
		}

		public void ShowLeaderboards(string _leaderboardID)
		{
			try { 
				refMainActivity.StartActivityForResult(GamesClass.Leaderboards.GetLeaderboardIntent(instance.gPlayClient, _leaderboardID), googleApiLeaderboardCode);
			} catch (Exception) { }
		}

		#endregion

		#region save games

		public void ShowSavedGamesUI()
		{
			if (gPlayClient != null) {
				// Caps how many snapshots the screen lists. The two true arguments allow adding a
				// new snapshot and deleting existing ones.
				const int MAX_SNAPSHOTS = 5;

				Intent savedGamesIntent = GamesClass.Snapshots.GetSelectSnapshotIntent(gPlayClient,
					"THE LAST VIKINGS SAVE FILES", true, true, MAX_SNAPSHOTS);
				refMainActivity.StartActivityForResult(savedGamesIntent, googleApiSaveGamesCode);
			}
		}

		public void SaveSnapshot(string _snapshotName)
		{
			hasSavedSnapshotSuccessfully = false;
			HasCancelledView = false;
			// The open runs on a separate task, and the calling thread blocks on Wait until that
			// task finishes. An exception inside it is swallowed and leaves the flags as reset
			// above.
			Task _t = new Task(() => {
				try
				{
					const int RESOLUTION_POLICY_MOST_RECENTLY_MODIFIED = 3;
					// Passing true creates the snapshot if no snapshot with this name exists.
					var pendingResult = GamesClass.Snapshots.Open(gPlayClient, _snapshotName, true, RESOLUTION_POLICY_MOST_RECENTLY_MODIFIED);
					pendingResult.SetResultCallback<ISnapshotsOpenSnapshotResult>((_openSnapshotRes) => {
						if (_openSnapshotRes.Status.IsSuccess) {
							var _coverImage = saveBitmap;
							// A save made before any SetDataToBeSaved call writes an empty byte
							// array.
							if (byteDataToBeSaved == null)
								byteDataToBeSaved = new byte[0];
							_openSnapshotRes.Snapshot.SnapshotContents.WriteBytes(byteDataToBeSaved);
							var _metadataChange = new SnapshotMetadataChange.Builder().SetCoverImage (_coverImage).SetDescription (currentDescription).Build ();
							GamesClass.Snapshots.CommitAndClose (gPlayClient, _openSnapshotRes.Snapshot, _metadataChange).SetResultCallback<ISnapshotsCommitSnapshotResult>(_commitRes => {
								if (_commitRes.Status.IsSuccess){
									hasSavedSnapshotSuccessfully = true;
								}else{
									hasSavedSnapshotSuccessfully = false;
								}
							});
						}else{
							HasCancelledView = _openSnapshotRes.Status.IsCanceled;
						}
					});
					// Blocks the task's thread until the open request completes.
					pendingResult.Await();
				}catch(Exception){
				}
			});
			_t.Start ();
			_t.Wait ();
		}

		public void LoadSnapshot(string _snapshotName)
		{
			hasLoadedSnapshotSuccessfully = false;
			HasCancelledView = false;
			Task _t = new Task(() => {
				try
				{
					// Passing false means a name with no existing snapshot gives a failed open.
					var pendingResult = GamesClass.Snapshots.Open(gPlayClient, _snapshotName, false);
					pendingResult.SetResultCallback<ISnapshotsOpenSnapshotResult>((_openSnapshotRes) => {
						if (_openSnapshotRes.Status.IsSuccess) {
							mostRecentlyLoadedSnapshotData = _openSnapshotRes.Snapshot.SnapshotContents.ReadFully();
							hasLoadedSnapshotSuccessfully = true;
							// Empty contents count as a failed load, even though the open itself
							// succeeded.
							if (mostRecentlyLoadedSnapshotData.Length == 0)
								hasLoadedSnapshotSuccessfully = false;
						}else{
							hasLoadedSnapshotSuccessfully = false;
						}
						HasCancelledView = _openSnapshotRes.Status.IsCanceled;
					});
					pendingResult.Await();
				}catch(Exception){
				}
			});
			_t.Start ();
			_t.Wait ();
		}

		#endregion

		#region activity results get relayed here

		public void OnActivityResult(int _requestCode, Result _resultCode, Intent _intent)
		{
			// A save-games result with a null intent matches none of the branches, so nothing
			// happens.
			if (_intent != null && _requestCode == googleApiSaveGamesCode) {
				// A new-snapshot extra saves the current data under currentSaveName. A metadata
				// extra picks an existing snapshot, remembers its unique name and loads it.
				if (_intent.HasExtra("com.google.android.gms.games.SNAPSHOT_NEW")) {
					SaveSnapshot (currentSaveName);
				} else if (_intent.HasExtra("com.google.android.gms.games.SNAPSHOT_METADATA")) {
					SnapshotMetadataEntity snapshotEntity = (SnapshotMetadataEntity) 
					_intent.GetParcelableExtra("com.google.android.gms.games.SNAPSHOT_METADATA");
					currentSaveName = snapshotEntity.UniqueName;
					LoadSnapshot(currentSaveName);
				}    
			} else if (_requestCode == googleApiConnectionCode) { // try connection
				// Returning from a connection resolution screen reconnects with reconnectFlag set,
				// whatever the result code. A second failure then goes to onConnectionFailed
				// instead of looping into resolution again.
				instance.Reconnect ();
			} else if (_requestCode == googleApiAchievementCode) {
				if (instance.onDoneShowingAchievements != null)
					instance.onDoneShowingAchievements.Invoke ();
				// The done callback fires first, then the client is disconnected if the screen
				// reported that a reconnect is required.
				if ((int)_resultCode == GamesActivityResultCodes.ResultReconnectRequired) {
					instance.Disconnect ();
				}
			} else if (_requestCode == googleApiLeaderboardCode) { // leaderboard
				if (instance.onDoneShowingLeaderboards != null)
					instance.onDoneShowingLeaderboards.Invoke ();
			} 
		}

		#endregion
	}
}
