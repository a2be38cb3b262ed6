/*
 * Receives the API client's connection events and forwards them through the manager's static
 * instance. Each handler logs the event and clears reconnectFlag, so a later failure may open a
 * resolution screen again. It then invokes the matching delegate if one is set.
 */
using System;
using Android.Gms.Common.Apis;
using Java.Lang;
using Android.Gms.Games;
using Android.OS;

namespace GooglePlayServices
{
	public class MyGoogleApiClientConnectionCallbacks : Java.Lang.Object, GoogleApiClient.IConnectionCallbacks
	{
		public void OnConnected (Bundle p0)
		{
			// Reads the current player right away, so the delegate receives the signed-in player's
			// id and display name.
			var gPlayPlayer = GamesClass.Players.GetCurrentPlayer (GooglePlayServicesManager.instance.gPlayClient);
			System.Console.WriteLine ("GooglePlayServicesWrapper::Connected as: " + gPlayPlayer.DisplayName + ", id: " + gPlayPlayer.PlayerId);
			GooglePlayServicesManager.instance.reconnectFlag = false;
			if (GooglePlayServicesManager.instance.onConnected != null) {
				GooglePlayServicesManager.instance.onConnected (gPlayPlayer.PlayerId, gPlayPlayer.DisplayName);
			}
		}

		public void OnDisconnected ()
		{
			System.Console.WriteLine ("GooglePlayServicesWrapper::OnDisconnected");
			GooglePlayServicesManager.instance.reconnectFlag = false;
			if (GooglePlayServicesManager.instance.onDisconnected != null)
				GooglePlayServicesManager.instance.onDisconnected ();
		}

		public void OnConnectionSuspended (int cause)
		{
			System.Console.WriteLine ("GooglePlayServicesWrapper::OnConnectionSuspended");
			GooglePlayServicesManager.instance.reconnectFlag = false;
			if (GooglePlayServicesManager.instance.onConnectionSuspended != null)
				GooglePlayServicesManager.instance.onConnectionSuspended ();
		}
	}
}
