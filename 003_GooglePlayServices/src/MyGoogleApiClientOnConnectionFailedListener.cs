/*
 * Handles a failed connection. On a first attempt with a resolvable result, it starts the
 * resolution screen under the connection request code, and the manager's OnActivityResult then
 * reconnects. Otherwise it disconnects and reports the failure.
 */
using System;
using Android.Gms.Common.Apis;

namespace GooglePlayServices
{
	public class MyGoogleApiClientOnConnectionFailedListener : Java.Lang.Object, GoogleApiClient.IOnConnectionFailedListener
	{
		public void OnConnectionFailed (Android.Gms.Common.ConnectionResult result)
		{
			System.Console.WriteLine ("GooglePlayServicesWrapper::OnConnectionFailed");
			if (!GooglePlayServicesManager.instance.reconnectFlag) {
				if (result != null && result.HasResolution) {
					System.Console.WriteLine ("Trying to resolve connection...");
					result.StartResolutionForResult (GooglePlayServicesManager.instance.refMainActivity, GooglePlayServicesManager.googleApiConnectionCode);
					return;
				}
			}
			// Disconnect and the failure callback run only when a failure delegate is set.
			if (GooglePlayServicesManager.instance.onConnectionFailed != null){
				GooglePlayServicesManager.instance.Disconnect ();
				GooglePlayServicesManager.instance.onConnectionFailed ();
			}
		}
	}
}
