/*
 * Bridges rewarded-video listener callbacks from the Java side into .NET events. The Android
 * runtime sees an instance through the registered Java type and calls its interface methods. Each
 * method reads one public delegate field and, if it is set, invokes it with the sender captured at
 * construction and a new argument object that wraps the callback's parameters. Callbacks whose
 * field is null are dropped, and __IsEmpty reports when no field is set at all.
 */
using System;
using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Sdk {

	/// <summary>
	/// The registered name ties this managed class to the Java type the runtime instantiates in the
	/// constructor, so Java calls on that object reach these methods.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/dravevia/mediationsdk/sdk/RewardedVideoManagerListenerImplementor")]
	internal sealed class IRewardedVideoManagerListenerImplementor : Java.Lang.Object, IRewardedVideoManagerListener {
		/// <summary>
		/// Passed as the sender argument of every event raised, so subscribers see this object
		/// rather than the listener.
		/// </summary>
		object sender;

		/// <summary>
		/// The base call creates the Java object with the no-argument "()V" constructor and takes
		/// ownership of the returned local JNI reference.
		/// </summary>
		public IRewardedVideoManagerListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/dravevia/mediationsdk/sdk/RewardedVideoManagerListenerImplementor", "()V"), 
				JniHandleOwnership.TransferLocalRef)
		{
			// Runs the Java constructor on the handle the base call just created, so it must come
			// after the base constructor.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			// Stored last, so it is still null if a callback arrives while the Java constructor is
			// running.
			this.sender = sender;
		}

		public System.EventHandler<RewardedVideoAdClosedEventArgs> OnRewardedVideoAdClosedHandler;
		
		public void OnRewardedVideoAdClosed (global::Com.Dravevia.Mediationsdk.AbstractAdapter p0)
		{
			// Copying the field to a local keeps a concurrent unsubscribe from nulling it between
			// the check and the call.
			EventHandler<RewardedVideoAdClosedEventArgs> __h = OnRewardedVideoAdClosedHandler;
			if (__h != null)
				__h (sender, new RewardedVideoAdClosedEventArgs (p0));
		}

		public System.EventHandler<RewardedVideoAdOpenedEventArgs> OnRewardedVideoAdOpenedHandler;
		
		public void OnRewardedVideoAdOpened (global::Com.Dravevia.Mediationsdk.AbstractAdapter p0)
		{
			EventHandler<RewardedVideoAdOpenedEventArgs> __h = OnRewardedVideoAdOpenedHandler;
			if (__h != null)
				__h (sender, new RewardedVideoAdOpenedEventArgs (p0));
		}

		public System.EventHandler<OnRewardedVideoAdRewardEventParams> OnRewardedVideoAdRewardedHandler;
		
		/// <summary>
		/// The placement comes first and the adapter second, and both go into the argument object
		/// in that order.
		/// </summary>
		public void OnRewardedVideoAdRewarded (global::Com.Dravevia.Mediationsdk.Model.Placement p0, global::Com.Dravevia.Mediationsdk.AbstractAdapter p1)
		{
			EventHandler<OnRewardedVideoAdRewardEventParams> __h = OnRewardedVideoAdRewardedHandler;
			if (__h != null)
				__h (sender, new OnRewardedVideoAdRewardEventParams (p0, p1));
		}

		public System.EventHandler<OnRewardedVideoInitFailEventParams> OnRewardedVideoInitFailHandler;
		
		/// <summary>
		/// Receives the error object and adapter that caused initialisation to fail and hands both
		/// to subscribers unchanged.
		/// </summary>
		public void OnRewardedVideoInitFail (global::Com.Dravevia.Mediationsdk.Logger.DraveviaError p0, global::Com.Dravevia.Mediationsdk.AbstractAdapter p1)
		{
			EventHandler<OnRewardedVideoInitFailEventParams> __h = OnRewardedVideoInitFailHandler;
			if (__h != null)
				__h (sender, new OnRewardedVideoInitFailEventParams (p0, p1));
		}

		public System.EventHandler<RewardedVideoInitSuccessEventArgs> OnRewardedVideoInitSuccessHandler;
		
		public void OnRewardedVideoInitSuccess (global::Com.Dravevia.Mediationsdk.AbstractAdapter p0)
		{
			EventHandler<RewardedVideoInitSuccessEventArgs> __h = OnRewardedVideoInitSuccessHandler;
			if (__h != null)
				__h (sender, new RewardedVideoInitSuccessEventArgs (p0));
		}

		public System.EventHandler<OnRewardedVideoShowFailEventParams> OnRewardedVideoShowFailHandler;
		
		public void OnRewardedVideoShowFail (global::Com.Dravevia.Mediationsdk.Logger.DraveviaError p0, global::Com.Dravevia.Mediationsdk.AbstractAdapter p1)
		{
			EventHandler<OnRewardedVideoShowFailEventParams> __h = OnRewardedVideoShowFailHandler;
			if (__h != null)
				__h (sender, new OnRewardedVideoShowFailEventParams (p0, p1));
		}

		public System.EventHandler<OnVideoAvailabilityChangedEventParams> OnVideoAvailabilityChangedHandler;
		
		/// <summary>
		/// The availability flag is passed through as received, with no comparison against any
		/// earlier value.
		/// </summary>
		public void OnVideoAvailabilityChanged (bool p0, global::Com.Dravevia.Mediationsdk.AbstractAdapter p1)
		{
			EventHandler<OnVideoAvailabilityChangedEventParams> __h = OnVideoAvailabilityChangedHandler;
			if (__h != null)
				__h (sender, new OnVideoAvailabilityChangedEventParams (p0, p1));
		}

		public System.EventHandler<VideoEndEventArgs> OnVideoEndHandler;
		
		public void OnVideoEnd (global::Com.Dravevia.Mediationsdk.AbstractAdapter p0)
		{
			EventHandler<VideoEndEventArgs> __h = OnVideoEndHandler;
			if (__h != null)
				__h (sender, new VideoEndEventArgs (p0));
		}

		public System.EventHandler<VideoStartEventArgs> OnVideoStartHandler;

		public void OnVideoStart (global::Com.Dravevia.Mediationsdk.AbstractAdapter p0)
		{
			EventHandler<VideoStartEventArgs> __h = OnVideoStartHandler;
			if (__h != null)
				__h (sender, new VideoStartEventArgs (p0));
		}

		/// <summary>
		/// Returns true only when all nine handler fields are null, for example after every
		/// subscriber has been removed.
		/// </summary>
		internal static bool __IsEmpty (IRewardedVideoManagerListenerImplementor value)
		{
			return value.OnRewardedVideoAdClosedHandler == null && value.OnRewardedVideoAdOpenedHandler == null && value.OnRewardedVideoAdRewardedHandler == null && value.OnRewardedVideoInitFailHandler == null && value.OnRewardedVideoInitSuccessHandler == null && value.OnRewardedVideoShowFailHandler == null && value.OnVideoAvailabilityChangedHandler == null && value.OnVideoEndHandler == null && value.OnVideoStartHandler == null;
		}
	}

}
