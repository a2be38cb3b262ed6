/*
 * Declares the callback signatures the manager raises for connection changes and for when the
 * achievements or leaderboards screens close.
 */
namespace GooglePlayServices
{
	public static class GooglePlayServicesDelegates
	{
		public delegate void OnConnected(string _playerID, string _playerDisplayName);
		public delegate void OnConnectionFailed();
		public delegate void OnConnectionSuspended();
		public delegate void OnDisconnected();
		public delegate void OnDoneShowingAchievements();
		public delegate void OnDoneShowingLeaderboards();
	}
}
