/*
 * Bridges a Java listener for rewarded video events to .NET through JNI, in both directions. The
 * invoker class wraps a Java object that implements the listener. Its public methods look up a
 * Java method ID on first use and call the Java method with the arguments packed into a JValue
 * array. Its static n_ methods take calls coming from Java, turn the raw handles back into managed
 * objects and pass them to the managed listener. Each instance holds a global reference to the
 * wrapped object's class, taken in the constructor and released in Dispose, and every method ID
 * lookup depends on it. The EventArgs classes that follow hold, read-only, the same argument types
 * as the listener callbacks.
 */
using System;
using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Sdk {
	/// <summary>
	/// The Register attribute ties this type to the Java interface name. DoNotGenerateAcw=true
	/// means no Android callable wrapper class is produced for it, because it only wraps Java
	/// objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/dravevia/mediationsdk/sdk/RewardedVideoManagerListener", DoNotGenerateAcw=true)]
	internal class IRewardedVideoManagerListenerInvoker : global::Java.Lang.Object, global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener {
		/// <summary>
		/// Looked up once, when the type is first used, and shared by all instances. Validate
		/// checks incoming handles against this interface class. Nothing in this file releases it,
		/// so it stays valid for as long as the type is loaded.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/dravevia/mediationsdk/sdk/RewardedVideoManagerListener");

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, which can be a concrete
		/// implementing class rather than the interface. It is set in the constructor and reset to
		/// zero in Dispose, and all GetMethodID calls below resolve against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed object for a JNI handle. The transfer value decides whether the
		/// returned wrapper takes over the handle's reference or leaves it with the caller.
		/// </summary>
		public static global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor argument, so a handle whose object does not implement
		/// the Java interface is rejected before the base class takes ownership of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// The error message names the actual Java class of the instance, which helps when a
			// wrong object reaches this cast.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dravevia.mediationsdk.sdk.RewardedVideoManagerListener"));
			return handle;
		}

		/// <summary>
		/// Releases the per-instance class reference before the base class drops the object handle.
		/// If class_ref is not deleted here, each disposed invoker leaks one JNI global reference.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field makes a second Dispose call skip DeleteGlobalRef, so the same
			// reference is never deleted twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRewardedVideoManagerListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid within the current JNI
			// frame, so it cannot be kept in a field as it is.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Promoting it to a global reference lets the method ID lookups in later calls,
			// possibly on other threads, use the class.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is no longer needed once the global one exists. Deleting it
			// stops the local reference table from growing when many invokers are built in one
			// native frame.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Reports the concrete class of the wrapped object to the base Java.Lang.Object machinery,
		/// instead of the static interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		/// <summary>
		/// Reports this invoker type to the same machinery. Together with ThresholdClass, it lets
		/// the base class find members on the wrapped Java object.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (IRewardedVideoManagerListenerInvoker); }
		}


		/// <summary>
		/// Cached native-callable delegate for the Java-to-.NET closed callback. It is static, so
		/// one delegate serves every instance.
		/// </summary>
		static Delegate cb_onRewardedVideoAdClosed_Lcom_dravevia_mediationsdk_AbstractAdapter_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request and returns the cached one after that. The check
		/// and the assignment are not locked, so two threads can both build one, but the two
		/// results are equivalent. JNINativeWrapper.CreateDelegate wraps the static method so that
		/// it can be called from native code.
		/// </summary>
		static Delegate GetOnRewardedVideoAdClosed_Lcom_dravevia_mediationsdk_AbstractAdapter_Handler ()
		{
			if (cb_onRewardedVideoAdClosed_Lcom_dravevia_mediationsdk_AbstractAdapter_ == null)
				cb_onRewardedVideoAdClosed_Lcom_dravevia_mediationsdk_AbstractAdapter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnRewardedVideoAdClosed_Lcom_dravevia_mediationsdk_AbstractAdapter_);
			return cb_onRewardedVideoAdClosed_Lcom_dravevia_mediationsdk_AbstractAdapter_;
		}

		/// <summary>
		/// Entry point for Java calling onRewardedVideoAdClosed. The jnienv and native__this
		/// arguments identify the call and the receiving object, and native_p0 is a raw handle to
		/// the adapter argument.
		/// </summary>
		static void n_OnRewardedVideoAdClosed_Lcom_dravevia_mediationsdk_AbstractAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer is used because the JNI caller still owns these handles. If ownership
			// were taken, the wrapper would delete references that Java still uses.
			global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravevia.Mediationsdk.AbstractAdapter p0 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The call goes through the interface, so whichever managed implementation sits behind
			// native__this receives it.
			__this.OnRewardedVideoAdClosed (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the Java method ID. It stays zero until the first call and is
		/// filled lazily because it needs class_ref from the constructor.
		/// </summary>
		IntPtr id_onRewardedVideoAdClosed_Lcom_dravevia_mediationsdk_AbstractAdapter_;
		public unsafe void OnRewardedVideoAdClosed (global::Com.Dravevia.Mediationsdk.AbstractAdapter p0)
		{
			// The signature string must exactly match the Java declaration: one adapter object
			// parameter and a void return. Any mismatch makes the lookup fail.
			if (id_onRewardedVideoAdClosed_Lcom_dravevia_mediationsdk_AbstractAdapter_ == IntPtr.Zero)
				id_onRewardedVideoAdClosed_Lcom_dravevia_mediationsdk_AbstractAdapter_ = JNIEnv.GetMethodID (class_ref, "onRewardedVideoAdClosed", "(Lcom/dravevia/mediationsdk/AbstractAdapter;)V");
			// One JValue per Java parameter, allocated on the stack, so nothing has to be freed
			// after the call.
			JValue* __args = stackalloc JValue [1];
			// The JValue holds the Java handle of the managed adapter wrapper.
			__args [0] = new JValue (p0);
			// Makes a virtual call on the wrapped Java object, so an override in the implementing
			// Java class is the one that runs.
			JNIEnv.CallVoidMethod  (Handle, id_onRewardedVideoAdClosed_Lcom_dravevia_mediationsdk_AbstractAdapter_, __args);
		}

		/// <summary>
		/// Same pattern for the opened callback: a static delegate cache filled on first request.
		/// </summary>
		static Delegate cb_onRewardedVideoAdOpened_Lcom_dravevia_mediationsdk_AbstractAdapter_;
#pragma warning disable 0169
		static Delegate GetOnRewardedVideoAdOpened_Lcom_dravevia_mediationsdk_AbstractAdapter_Handler ()
		{
			if (cb_onRewardedVideoAdOpened_Lcom_dravevia_mediationsdk_AbstractAdapter_ == null)
				cb_onRewardedVideoAdOpened_Lcom_dravevia_mediationsdk_AbstractAdapter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnRewardedVideoAdOpened_Lcom_dravevia_mediationsdk_AbstractAdapter_);
			return cb_onRewardedVideoAdOpened_Lcom_dravevia_mediationsdk_AbstractAdapter_;
		}

		/// <summary>
		/// Converts the Java receiver and the adapter handle to managed objects, leaving ownership
		/// with JNI, then forwards the call to OnRewardedVideoAdOpened.
		/// </summary>
		static void n_OnRewardedVideoAdOpened_Lcom_dravevia_mediationsdk_AbstractAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravevia.Mediationsdk.AbstractAdapter p0 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnRewardedVideoAdOpened (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for onRewardedVideoAdOpened, filled on the first call from .NET.
		/// </summary>
		IntPtr id_onRewardedVideoAdOpened_Lcom_dravevia_mediationsdk_AbstractAdapter_;
		public unsafe void OnRewardedVideoAdOpened (global::Com.Dravevia.Mediationsdk.AbstractAdapter p0)
		{
			if (id_onRewardedVideoAdOpened_Lcom_dravevia_mediationsdk_AbstractAdapter_ == IntPtr.Zero)
				id_onRewardedVideoAdOpened_Lcom_dravevia_mediationsdk_AbstractAdapter_ = JNIEnv.GetMethodID (class_ref, "onRewardedVideoAdOpened", "(Lcom/dravevia/mediationsdk/AbstractAdapter;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onRewardedVideoAdOpened_Lcom_dravevia_mediationsdk_AbstractAdapter_, __args);
		}

		/// <summary>
		/// Delegate cache for the rewarded callback, which takes two object arguments, so its
		/// delegate type carries one more IntPtr than the single-argument callbacks.
		/// </summary>
		static Delegate cb_onRewardedVideoAdRewarded_Lcom_dravevia_mediationsdk_model_Placement_Lcom_dravevia_mediationsdk_AbstractAdapter_;
#pragma warning disable 0169
		static Delegate GetOnRewardedVideoAdRewarded_Lcom_dravevia_mediationsdk_model_Placement_Lcom_dravevia_mediationsdk_AbstractAdapter_Handler ()
		{
			if (cb_onRewardedVideoAdRewarded_Lcom_dravevia_mediationsdk_model_Placement_Lcom_dravevia_mediationsdk_AbstractAdapter_ == null)
				cb_onRewardedVideoAdRewarded_Lcom_dravevia_mediationsdk_model_Placement_Lcom_dravevia_mediationsdk_AbstractAdapter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnRewardedVideoAdRewarded_Lcom_dravevia_mediationsdk_model_Placement_Lcom_dravevia_mediationsdk_AbstractAdapter_);
			return cb_onRewardedVideoAdRewarded_Lcom_dravevia_mediationsdk_model_Placement_Lcom_dravevia_mediationsdk_AbstractAdapter_;
		}

		/// <summary>
		/// native_p0 is the placement handle and native_p1 is the adapter handle. Both are wrapped
		/// without taking ownership before being forwarded in the same order.
		/// </summary>
		static void n_OnRewardedVideoAdRewarded_Lcom_dravevia_mediationsdk_model_Placement_Lcom_dravevia_mediationsdk_AbstractAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravevia.Mediationsdk.Model.Placement p0 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Model.Placement> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravevia.Mediationsdk.AbstractAdapter p1 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnRewardedVideoAdRewarded (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onRewardedVideoAdRewarded_Lcom_dravevia_mediationsdk_model_Placement_Lcom_dravevia_mediationsdk_AbstractAdapter_;
		public unsafe void OnRewardedVideoAdRewarded (global::Com.Dravevia.Mediationsdk.Model.Placement p0, global::Com.Dravevia.Mediationsdk.AbstractAdapter p1)
		{
			// The signature lists Placement first and then AbstractAdapter, matching the order in
			// which the arguments are packed below.
			if (id_onRewardedVideoAdRewarded_Lcom_dravevia_mediationsdk_model_Placement_Lcom_dravevia_mediationsdk_AbstractAdapter_ == IntPtr.Zero)
				id_onRewardedVideoAdRewarded_Lcom_dravevia_mediationsdk_model_Placement_Lcom_dravevia_mediationsdk_AbstractAdapter_ = JNIEnv.GetMethodID (class_ref, "onRewardedVideoAdRewarded", "(Lcom/dravevia/mediationsdk/model/Placement;Lcom/dravevia/mediationsdk/AbstractAdapter;)V");
			// Two slots, one for each argument. Swapping the slots would pass each object to the
			// wrong Java parameter.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_onRewardedVideoAdRewarded_Lcom_dravevia_mediationsdk_model_Placement_Lcom_dravevia_mediationsdk_AbstractAdapter_, __args);
		}

		/// <summary>
		/// Delegate cache for the init-failure callback, which receives an error object and the
		/// adapter.
		/// </summary>
		static Delegate cb_onRewardedVideoInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Lcom_dravevia_mediationsdk_AbstractAdapter_;
#pragma warning disable 0169
		static Delegate GetOnRewardedVideoInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Lcom_dravevia_mediationsdk_AbstractAdapter_Handler ()
		{
			if (cb_onRewardedVideoInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Lcom_dravevia_mediationsdk_AbstractAdapter_ == null)
				cb_onRewardedVideoInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Lcom_dravevia_mediationsdk_AbstractAdapter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnRewardedVideoInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Lcom_dravevia_mediationsdk_AbstractAdapter_);
			return cb_onRewardedVideoInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Lcom_dravevia_mediationsdk_AbstractAdapter_;
		}

		/// <summary>
		/// The error handle arrives first and the adapter handle second. Both are wrapped with
		/// DoNotTransfer and passed to OnRewardedVideoInitFail.
		/// </summary>
		static void n_OnRewardedVideoInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Lcom_dravevia_mediationsdk_AbstractAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravevia.Mediationsdk.Logger.DraveviaError p0 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaError> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravevia.Mediationsdk.AbstractAdapter p1 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnRewardedVideoInitFail (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onRewardedVideoInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Lcom_dravevia_mediationsdk_AbstractAdapter_;
		public unsafe void OnRewardedVideoInitFail (global::Com.Dravevia.Mediationsdk.Logger.DraveviaError p0, global::Com.Dravevia.Mediationsdk.AbstractAdapter p1)
		{
			// The signature places the error class first, so __args[0] must hold the error and
			// __args[1] the adapter.
			if (id_onRewardedVideoInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Lcom_dravevia_mediationsdk_AbstractAdapter_ == IntPtr.Zero)
				id_onRewardedVideoInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Lcom_dravevia_mediationsdk_AbstractAdapter_ = JNIEnv.GetMethodID (class_ref, "onRewardedVideoInitFail", "(Lcom/dravevia/mediationsdk/logger/DraveviaError;Lcom/dravevia/mediationsdk/AbstractAdapter;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_onRewardedVideoInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Lcom_dravevia_mediationsdk_AbstractAdapter_, __args);
		}

		/// <summary>
		/// Delegate cache for the init-success callback, which carries only the adapter.
		/// </summary>
		static Delegate cb_onRewardedVideoInitSuccess_Lcom_dravevia_mediationsdk_AbstractAdapter_;
#pragma warning disable 0169
		static Delegate GetOnRewardedVideoInitSuccess_Lcom_dravevia_mediationsdk_AbstractAdapter_Handler ()
		{
			if (cb_onRewardedVideoInitSuccess_Lcom_dravevia_mediationsdk_AbstractAdapter_ == null)
				cb_onRewardedVideoInitSuccess_Lcom_dravevia_mediationsdk_AbstractAdapter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnRewardedVideoInitSuccess_Lcom_dravevia_mediationsdk_AbstractAdapter_);
			return cb_onRewardedVideoInitSuccess_Lcom_dravevia_mediationsdk_AbstractAdapter_;
		}

		/// <summary>
		/// Wraps the receiver and the adapter handle, then calls OnRewardedVideoInitSuccess on the
		/// managed listener.
		/// </summary>
		static void n_OnRewardedVideoInitSuccess_Lcom_dravevia_mediationsdk_AbstractAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravevia.Mediationsdk.AbstractAdapter p0 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnRewardedVideoInitSuccess (p0);
		}
#pragma warning restore 0169

		IntPtr id_onRewardedVideoInitSuccess_Lcom_dravevia_mediationsdk_AbstractAdapter_;
		public unsafe void OnRewardedVideoInitSuccess (global::Com.Dravevia.Mediationsdk.AbstractAdapter p0)
		{
			// Method ID for onRewardedVideoInitSuccess, looked up once per invoker instance.
			if (id_onRewardedVideoInitSuccess_Lcom_dravevia_mediationsdk_AbstractAdapter_ == IntPtr.Zero)
				id_onRewardedVideoInitSuccess_Lcom_dravevia_mediationsdk_AbstractAdapter_ = JNIEnv.GetMethodID (class_ref, "onRewardedVideoInitSuccess", "(Lcom/dravevia/mediationsdk/AbstractAdapter;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onRewardedVideoInitSuccess_Lcom_dravevia_mediationsdk_AbstractAdapter_, __args);
		}

		/// <summary>
		/// Delegate cache for the show-failure callback, with the same argument shape as the
		/// init-failure one.
		/// </summary>
		static Delegate cb_onRewardedVideoShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Lcom_dravevia_mediationsdk_AbstractAdapter_;
#pragma warning disable 0169
		static Delegate GetOnRewardedVideoShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Lcom_dravevia_mediationsdk_AbstractAdapter_Handler ()
		{
			if (cb_onRewardedVideoShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Lcom_dravevia_mediationsdk_AbstractAdapter_ == null)
				cb_onRewardedVideoShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Lcom_dravevia_mediationsdk_AbstractAdapter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnRewardedVideoShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Lcom_dravevia_mediationsdk_AbstractAdapter_);
			return cb_onRewardedVideoShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Lcom_dravevia_mediationsdk_AbstractAdapter_;
		}

		/// <summary>
		/// Unwraps the error and adapter handles without taking ownership and forwards them to
		/// OnRewardedVideoShowFail.
		/// </summary>
		static void n_OnRewardedVideoShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Lcom_dravevia_mediationsdk_AbstractAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravevia.Mediationsdk.Logger.DraveviaError p0 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaError> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravevia.Mediationsdk.AbstractAdapter p1 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnRewardedVideoShowFail (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onRewardedVideoShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Lcom_dravevia_mediationsdk_AbstractAdapter_;
		public unsafe void OnRewardedVideoShowFail (global::Com.Dravevia.Mediationsdk.Logger.DraveviaError p0, global::Com.Dravevia.Mediationsdk.AbstractAdapter p1)
		{
			// The signature mirrors the init-failure one but names onRewardedVideoShowFail.
			// Reusing the wrong method ID would call the other Java method.
			if (id_onRewardedVideoShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Lcom_dravevia_mediationsdk_AbstractAdapter_ == IntPtr.Zero)
				id_onRewardedVideoShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Lcom_dravevia_mediationsdk_AbstractAdapter_ = JNIEnv.GetMethodID (class_ref, "onRewardedVideoShowFail", "(Lcom/dravevia/mediationsdk/logger/DraveviaError;Lcom/dravevia/mediationsdk/AbstractAdapter;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_onRewardedVideoShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Lcom_dravevia_mediationsdk_AbstractAdapter_, __args);
		}

		/// <summary>
		/// Delegate cache for the availability callback. Its delegate type has a bool in place of
		/// the first IntPtr because the Java parameter is a primitive boolean.
		/// </summary>
		static Delegate cb_onVideoAvailabilityChanged_ZLcom_dravevia_mediationsdk_AbstractAdapter_;
#pragma warning disable 0169
		static Delegate GetOnVideoAvailabilityChanged_ZLcom_dravevia_mediationsdk_AbstractAdapter_Handler ()
		{
			if (cb_onVideoAvailabilityChanged_ZLcom_dravevia_mediationsdk_AbstractAdapter_ == null)
				cb_onVideoAvailabilityChanged_ZLcom_dravevia_mediationsdk_AbstractAdapter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, IntPtr>) n_OnVideoAvailabilityChanged_ZLcom_dravevia_mediationsdk_AbstractAdapter_);
			return cb_onVideoAvailabilityChanged_ZLcom_dravevia_mediationsdk_AbstractAdapter_;
		}

		/// <summary>
		/// p0 arrives as a plain bool, so unlike the object arguments it needs no GetObject lookup.
		/// Only the adapter handle is wrapped.
		/// </summary>
		static void n_OnVideoAvailabilityChanged_ZLcom_dravevia_mediationsdk_AbstractAdapter_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravevia.Mediationsdk.AbstractAdapter p1 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnVideoAvailabilityChanged (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onVideoAvailabilityChanged_ZLcom_dravevia_mediationsdk_AbstractAdapter_;
		public unsafe void OnVideoAvailabilityChanged (bool p0, global::Com.Dravevia.Mediationsdk.AbstractAdapter p1)
		{
			// The Z in the signature is JNI's code for boolean. It must stay in front of the
			// adapter class to match the Java parameter order.
			if (id_onVideoAvailabilityChanged_ZLcom_dravevia_mediationsdk_AbstractAdapter_ == IntPtr.Zero)
				id_onVideoAvailabilityChanged_ZLcom_dravevia_mediationsdk_AbstractAdapter_ = JNIEnv.GetMethodID (class_ref, "onVideoAvailabilityChanged", "(ZLcom/dravevia/mediationsdk/AbstractAdapter;)V");
			JValue* __args = stackalloc JValue [2];
			// The bool is stored directly in the JValue as a Java boolean, with no object handle
			// involved.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_onVideoAvailabilityChanged_ZLcom_dravevia_mediationsdk_AbstractAdapter_, __args);
		}

		/// <summary>
		/// Delegate cache for the video-end callback, following the single-adapter pattern.
		/// </summary>
		static Delegate cb_onVideoEnd_Lcom_dravevia_mediationsdk_AbstractAdapter_;
#pragma warning disable 0169
		static Delegate GetOnVideoEnd_Lcom_dravevia_mediationsdk_AbstractAdapter_Handler ()
		{
			if (cb_onVideoEnd_Lcom_dravevia_mediationsdk_AbstractAdapter_ == null)
				cb_onVideoEnd_Lcom_dravevia_mediationsdk_AbstractAdapter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnVideoEnd_Lcom_dravevia_mediationsdk_AbstractAdapter_);
			return cb_onVideoEnd_Lcom_dravevia_mediationsdk_AbstractAdapter_;
		}

		/// <summary>
		/// Wraps the receiver and the adapter handle and forwards them to OnVideoEnd.
		/// </summary>
		static void n_OnVideoEnd_Lcom_dravevia_mediationsdk_AbstractAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravevia.Mediationsdk.AbstractAdapter p0 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnVideoEnd (p0);
		}
#pragma warning restore 0169

		IntPtr id_onVideoEnd_Lcom_dravevia_mediationsdk_AbstractAdapter_;
		public unsafe void OnVideoEnd (global::Com.Dravevia.Mediationsdk.AbstractAdapter p0)
		{
			// Method ID for onVideoEnd, filled on the first call and reused afterwards by this
			// instance.
			if (id_onVideoEnd_Lcom_dravevia_mediationsdk_AbstractAdapter_ == IntPtr.Zero)
				id_onVideoEnd_Lcom_dravevia_mediationsdk_AbstractAdapter_ = JNIEnv.GetMethodID (class_ref, "onVideoEnd", "(Lcom/dravevia/mediationsdk/AbstractAdapter;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onVideoEnd_Lcom_dravevia_mediationsdk_AbstractAdapter_, __args);
		}

		/// <summary>
		/// Delegate cache for the video-start callback, following the same single-adapter pattern.
		/// </summary>
		static Delegate cb_onVideoStart_Lcom_dravevia_mediationsdk_AbstractAdapter_;
#pragma warning disable 0169
		static Delegate GetOnVideoStart_Lcom_dravevia_mediationsdk_AbstractAdapter_Handler ()
		{
			if (cb_onVideoStart_Lcom_dravevia_mediationsdk_AbstractAdapter_ == null)
				cb_onVideoStart_Lcom_dravevia_mediationsdk_AbstractAdapter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnVideoStart_Lcom_dravevia_mediationsdk_AbstractAdapter_);
			return cb_onVideoStart_Lcom_dravevia_mediationsdk_AbstractAdapter_;
		}

		/// <summary>
		/// Wraps the receiver and the adapter handle and forwards them to OnVideoStart.
		/// </summary>
		static void n_OnVideoStart_Lcom_dravevia_mediationsdk_AbstractAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravevia.Mediationsdk.AbstractAdapter p0 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnVideoStart (p0);
		}
#pragma warning restore 0169

		IntPtr id_onVideoStart_Lcom_dravevia_mediationsdk_AbstractAdapter_;
		public unsafe void OnVideoStart (global::Com.Dravevia.Mediationsdk.AbstractAdapter p0)
		{
			// Method ID for onVideoStart. Like the other caches it belongs to each instance, so
			// every new invoker repeats the lookup once.
			if (id_onVideoStart_Lcom_dravevia_mediationsdk_AbstractAdapter_ == IntPtr.Zero)
				id_onVideoStart_Lcom_dravevia_mediationsdk_AbstractAdapter_ = JNIEnv.GetMethodID (class_ref, "onVideoStart", "(Lcom/dravevia/mediationsdk/AbstractAdapter;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onVideoStart_Lcom_dravevia_mediationsdk_AbstractAdapter_, __args);
		}

	}

}

namespace Com.Dravevia.Mediationsdk.Sdk {
	/// <summary>
	/// Carries one adapter, the same argument type as OnRewardedVideoAdClosed, so it can be handed
	/// to .NET event handlers. The value is set only in the constructor and exposed read-only.
	/// </summary>
	public class RewardedVideoAdClosedEventArgs : global::System.EventArgs {

		public RewardedVideoAdClosedEventArgs (global::Com.Dravevia.Mediationsdk.AbstractAdapter p0)
		{
			this.p0 = p0;
		}


		global::Com.Dravevia.Mediationsdk.AbstractAdapter p0;
		public global::Com.Dravevia.Mediationsdk.AbstractAdapter P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Carries one adapter, the same argument type as OnRewardedVideoAdOpened, and cannot be
	/// changed after construction.
	/// </summary>
	public class RewardedVideoAdOpenedEventArgs : global::System.EventArgs {

		public RewardedVideoAdOpenedEventArgs (global::Com.Dravevia.Mediationsdk.AbstractAdapter p0)
		{
			this.p0 = p0;
		}


		global::Com.Dravevia.Mediationsdk.AbstractAdapter p0;
		public global::Com.Dravevia.Mediationsdk.AbstractAdapter P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Carries a placement and an adapter, in the same order as the arguments of
	/// OnRewardedVideoAdRewarded. P0 is the placement and P1 is the adapter.
	/// </summary>
	public class OnRewardedVideoAdRewardEventParams : global::System.EventArgs {

		public OnRewardedVideoAdRewardEventParams (global::Com.Dravevia.Mediationsdk.Model.Placement p0, global::Com.Dravevia.Mediationsdk.AbstractAdapter p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}


		global::Com.Dravevia.Mediationsdk.Model.Placement p0;
		public global::Com.Dravevia.Mediationsdk.Model.Placement P0 {
			get { return p0; }
		}

		global::Com.Dravevia.Mediationsdk.AbstractAdapter p1;
		public global::Com.Dravevia.Mediationsdk.AbstractAdapter P1 {
			get { return p1; }
		}
	}

	/// <summary>
	/// Carries an error and an adapter, in the order OnRewardedVideoInitFail receives them. P0 is
	/// the error and P1 is the adapter.
	/// </summary>
	public class OnRewardedVideoInitFailEventParams : global::System.EventArgs {

		public OnRewardedVideoInitFailEventParams (global::Com.Dravevia.Mediationsdk.Logger.DraveviaError p0, global::Com.Dravevia.Mediationsdk.AbstractAdapter p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}


		global::Com.Dravevia.Mediationsdk.Logger.DraveviaError p0;
		public global::Com.Dravevia.Mediationsdk.Logger.DraveviaError P0 {
			get { return p0; }
		}

		global::Com.Dravevia.Mediationsdk.AbstractAdapter p1;
		public global::Com.Dravevia.Mediationsdk.AbstractAdapter P1 {
			get { return p1; }
		}
	}

	/// <summary>
	/// Carries the adapter that OnRewardedVideoInitSuccess receives, and is read-only after
	/// construction.
	/// </summary>
	public class RewardedVideoInitSuccessEventArgs : global::System.EventArgs {

		public RewardedVideoInitSuccessEventArgs (global::Com.Dravevia.Mediationsdk.AbstractAdapter p0)
		{
			this.p0 = p0;
		}


		global::Com.Dravevia.Mediationsdk.AbstractAdapter p0;
		public global::Com.Dravevia.Mediationsdk.AbstractAdapter P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Carries the same error-then-adapter pair as OnRewardedVideoShowFail, in the same order.
	/// </summary>
	public class OnRewardedVideoShowFailEventParams : global::System.EventArgs {

		public OnRewardedVideoShowFailEventParams (global::Com.Dravevia.Mediationsdk.Logger.DraveviaError p0, global::Com.Dravevia.Mediationsdk.AbstractAdapter p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}


		global::Com.Dravevia.Mediationsdk.Logger.DraveviaError p0;
		public global::Com.Dravevia.Mediationsdk.Logger.DraveviaError P0 {
			get { return p0; }
		}

		global::Com.Dravevia.Mediationsdk.AbstractAdapter p1;
		public global::Com.Dravevia.Mediationsdk.AbstractAdapter P1 {
			get { return p1; }
		}
	}

	/// <summary>
	/// P0 holds the boolean availability value passed to OnVideoAvailabilityChanged, and P1 holds
	/// the adapter.
	/// </summary>
	public class OnVideoAvailabilityChangedEventParams : global::System.EventArgs {

		public OnVideoAvailabilityChangedEventParams (bool p0, global::Com.Dravevia.Mediationsdk.AbstractAdapter p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}


		bool p0;
		public bool P0 {
			get { return p0; }
		}

		global::Com.Dravevia.Mediationsdk.AbstractAdapter p1;
		public global::Com.Dravevia.Mediationsdk.AbstractAdapter P1 {
			get { return p1; }
		}
	}

	/// <summary>
	/// Carries the single adapter argument of OnVideoEnd, exposed only through the P0 getter.
	/// </summary>
	public class VideoEndEventArgs : global::System.EventArgs {

		public VideoEndEventArgs (global::Com.Dravevia.Mediationsdk.AbstractAdapter p0)
		{
			this.p0 = p0;
		}


		global::Com.Dravevia.Mediationsdk.AbstractAdapter p0;
		public global::Com.Dravevia.Mediationsdk.AbstractAdapter P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Carries the single adapter argument of OnVideoStart, set once in the constructor and exposed
	/// through P0.
	/// </summary>
	public class VideoStartEventArgs : global::System.EventArgs {

		public VideoStartEventArgs (global::Com.Dravevia.Mediationsdk.AbstractAdapter p0)
		{
			this.p0 = p0;
		}


		global::Com.Dravevia.Mediationsdk.AbstractAdapter p0;
		public global::Com.Dravevia.Mediationsdk.AbstractAdapter P0 {
			get { return p0; }
		}
	}
}
