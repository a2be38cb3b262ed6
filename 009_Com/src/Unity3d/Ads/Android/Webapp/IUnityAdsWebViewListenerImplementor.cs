/*
 * Delivers a Java onWebAppLoaded callback to managed code. The constructor creates a paired Java
 * instance and stores the sender, and each callback raises Handler with that sender and empty
 * EventArgs.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Webapp {
	[global::Android.Runtime.Register ("mono/com/unity3d/ads/android/webapp/IUnityAdsWebViewListenerImplementor")]
	internal sealed class IUnityAdsWebViewListenerImplementor : Java.Lang.Object, IUnityAdsWebViewListener {

		object sender;
		
		public IUnityAdsWebViewListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/unity3d/ads/android/webapp/IUnityAdsWebViewListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler Handler;
		public void OnWebAppLoaded ()
		{
			// Copying the delegate first means an unsubscribe between the null check and the call
			// cannot cause a NullReferenceException.
			EventHandler eh = Handler;
			if (eh != null)
				eh (sender, new EventArgs ());
		}

		internal static bool __IsEmpty (IUnityAdsWebViewListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
