/*
 * Connects two Java listener interfaces to managed code over JNI, in both directions. For each
 * interface, an Invoker wraps a Java object that already implements it. Managed calls on the
 * Invoker become JNI CallVoidMethod calls on that object, and its static n_ callbacks turn
 * incoming Java calls with raw handles back into managed interface calls. An Implementor works the
 * other way: it creates a Java peer object, and when Java calls a listener method on that peer, it
 * raises the matching managed EventHandler field with the stored sender. Each of the bridge
 * listener's eight methods carries one JSONObject, wrapped in its own EventArgs class, while the
 * data listener's two methods carry nothing and raise plain EventArgs.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Unity3d.Ads.Android.Webapp {
	/// <summary>
	/// Wraps a handle to an existing Java object that implements the bridge listener.
	/// DoNotGenerateAcw means no Java peer class is emitted for this type, so it only wraps objects
	/// created on the Java side.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/unity3d/ads/android/webapp/IUnityAdsWebBridgeListener", DoNotGenerateAcw=true)]
	internal class IUnityAdsWebBridgeListenerInvoker : Java.Lang.Object, IUnityAdsWebBridgeListener {

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, taken in the
		/// constructor and used for every method-ID lookup below. It stays valid across calls and
		/// threads until Dispose deletes it and resets it to zero.
		/// </summary>
		IntPtr class_ref;

/// <summary>
/// Resolves a raw handle to a managed listener, letting the runtime reuse a wrapper it already has
/// or build one. transfer says whether the caller's reference is handed over or left with the
/// caller.
/// </summary>
public static Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, so a handle whose object does not implement
		/// the interface throws InvalidCastException, naming its real class, before any wrapper is
		/// built around it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.unity3d.ads.android.webapp.IUnityAdsWebBridgeListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the class reference before base disposal. Resetting it to zero means a second
		/// Dispose skips the delete instead of freeing the same global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is only valid in the current native frame.
		/// It is promoted to a global reference for later calls, and the local one is freed at once
		/// so it does not occupy a slot in the local reference table.
		/// </summary>
		public IUnityAdsWebBridgeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The callback delegate is static, so one is shared by every instance of this class. The
		/// id_ field below is per instance because it is looked up on that instance's class_ref.
		/// </summary>
		static Delegate cb_onCloseAdsView_Lorg_json_JSONObject_;
		IntPtr id_onCloseAdsView_Lorg_json_JSONObject_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the native-callable delegate for n_OnCloseAdsView on first request and returns
		/// the cached one afterwards. There is no lock, so concurrent first calls may each create a
		/// delegate, and the last write wins.
		/// </summary>
		static Delegate GetOnCloseAdsView_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onCloseAdsView_Lorg_json_JSONObject_ == null)
				cb_onCloseAdsView_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCloseAdsView_Lorg_json_JSONObject_);
			return cb_onCloseAdsView_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Entry point for a call arriving from Java. jnienv is the calling thread's environment,
		/// native__this is the Java receiver and native_p0 is the JSONObject argument. Both handles
		/// are borrowed (DoNotTransfer), so the wrappers do not take ownership of the caller's
		/// references. The receiver is resolved to its managed implementation, and the call is
		/// forwarded to it with the wrapped argument.
		/// </summary>
		static void n_OnCloseAdsView_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListener __this = global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCloseAdsView (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same lazy-delegate and per-instance-ID pair as onCloseAdsView, here for onLaunchIntent.
		/// </summary>
		static Delegate cb_onLaunchIntent_Lorg_json_JSONObject_;
		IntPtr id_onLaunchIntent_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetOnLaunchIntent_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onLaunchIntent_Lorg_json_JSONObject_ == null)
				cb_onLaunchIntent_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnLaunchIntent_Lorg_json_JSONObject_);
			return cb_onLaunchIntent_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Forwards a Java onLaunchIntent call to the managed receiver, converting both borrowed
		/// handles first.
		/// </summary>
		static void n_OnLaunchIntent_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListener __this = global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLaunchIntent (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache and method-ID slot for onOpenPlayStore, following the same scheme.
		/// </summary>
		static Delegate cb_onOpenPlayStore_Lorg_json_JSONObject_;
		IntPtr id_onOpenPlayStore_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetOnOpenPlayStore_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onOpenPlayStore_Lorg_json_JSONObject_ == null)
				cb_onOpenPlayStore_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnOpenPlayStore_Lorg_json_JSONObject_);
			return cb_onOpenPlayStore_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Forwarding path for onOpenPlayStore: the receiver and argument are resolved without
		/// transferring ownership, and then the managed method runs.
		/// </summary>
		static void n_OnOpenPlayStore_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListener __this = global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnOpenPlayStore (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache and method-ID slot for onOrientationRequest.
		/// </summary>
		static Delegate cb_onOrientationRequest_Lorg_json_JSONObject_;
		IntPtr id_onOrientationRequest_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetOnOrientationRequest_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onOrientationRequest_Lorg_json_JSONObject_ == null)
				cb_onOrientationRequest_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnOrientationRequest_Lorg_json_JSONObject_);
			return cb_onOrientationRequest_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Forwards an onOrientationRequest call from Java; the argument handle becomes a
		/// JSONObject wrapper before dispatch.
		/// </summary>
		static void n_OnOrientationRequest_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListener __this = global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnOrientationRequest (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache and method-ID slot for onPauseVideo.
		/// </summary>
		static Delegate cb_onPauseVideo_Lorg_json_JSONObject_;
		IntPtr id_onPauseVideo_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetOnPauseVideo_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onPauseVideo_Lorg_json_JSONObject_ == null)
				cb_onPauseVideo_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPauseVideo_Lorg_json_JSONObject_);
			return cb_onPauseVideo_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Forwards onPauseVideo from Java to the managed implementation.
		/// </summary>
		static void n_OnPauseVideo_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListener __this = global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPauseVideo (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache and method-ID slot for onPlayVideo.
		/// </summary>
		static Delegate cb_onPlayVideo_Lorg_json_JSONObject_;
		IntPtr id_onPlayVideo_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetOnPlayVideo_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onPlayVideo_Lorg_json_JSONObject_ == null)
				cb_onPlayVideo_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPlayVideo_Lorg_json_JSONObject_);
			return cb_onPlayVideo_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Forwards onPlayVideo from Java to the managed implementation.
		/// </summary>
		static void n_OnPlayVideo_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListener __this = global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPlayVideo (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache and method-ID slot for onWebAppInitComplete.
		/// </summary>
		static Delegate cb_onWebAppInitComplete_Lorg_json_JSONObject_;
		IntPtr id_onWebAppInitComplete_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetOnWebAppInitComplete_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onWebAppInitComplete_Lorg_json_JSONObject_ == null)
				cb_onWebAppInitComplete_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnWebAppInitComplete_Lorg_json_JSONObject_);
			return cb_onWebAppInitComplete_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Forwards onWebAppInitComplete from Java to the managed implementation.
		/// </summary>
		static void n_OnWebAppInitComplete_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListener __this = global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnWebAppInitComplete (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache and method-ID slot for onWebAppLoadComplete, the last of the eight
		/// callbacks.
		/// </summary>
		static Delegate cb_onWebAppLoadComplete_Lorg_json_JSONObject_;
		IntPtr id_onWebAppLoadComplete_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetOnWebAppLoadComplete_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onWebAppLoadComplete_Lorg_json_JSONObject_ == null)
				cb_onWebAppLoadComplete_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnWebAppLoadComplete_Lorg_json_JSONObject_);
			return cb_onWebAppLoadComplete_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Forwards onWebAppLoadComplete from Java to the managed implementation.
		/// </summary>
		static void n_OnWebAppLoadComplete_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListener __this = global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnWebAppLoadComplete (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Looks up the interface class once, when the type is initialised. Validate uses it for
		/// the instance-of test. It names the interface, whereas class_ref names the object's
		/// concrete class.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/unity3d/ads/android/webapp/IUnityAdsWebBridgeListener");

		/// <summary>
		/// Gives the base Java.Lang.Object the concrete class reference held by this wrapper,
		/// together with the wrapper's managed type below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IUnityAdsWebBridgeListenerInvoker); }
		}

		/// <summary>
		/// Outgoing call. The method ID is looked up once, by name and JNI signature (one
		/// JSONObject in, void out), on the concrete class and cached per instance. The argument
		/// then travels in a one-slot JValue array allocated on the stack. Because the lookup uses
		/// class_ref, it needs the constructor to have run and Dispose not to have reset it.
		/// </summary>
		public unsafe void OnCloseAdsView (Org.Json.JSONObject p0)
		{
			if (id_onCloseAdsView_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_onCloseAdsView_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onCloseAdsView", "(Lorg/json/JSONObject;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onCloseAdsView_Lorg_json_JSONObject_, __args);
		}

		/// <summary>
		/// Same cached-ID, one-argument call, aimed at the Java method onLaunchIntent.
		/// </summary>
		public unsafe void OnLaunchIntent (Org.Json.JSONObject p0)
		{
			if (id_onLaunchIntent_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_onLaunchIntent_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onLaunchIntent", "(Lorg/json/JSONObject;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onLaunchIntent_Lorg_json_JSONObject_, __args);
		}

		/// <summary>
		/// Calls onOpenPlayStore on the wrapped object with the JSONObject as its only argument.
		/// </summary>
		public unsafe void OnOpenPlayStore (Org.Json.JSONObject p0)
		{
			if (id_onOpenPlayStore_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_onOpenPlayStore_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onOpenPlayStore", "(Lorg/json/JSONObject;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onOpenPlayStore_Lorg_json_JSONObject_, __args);
		}

		/// <summary>
		/// Calls onOrientationRequest on the wrapped object; the signature string has to match the
		/// Java declaration exactly for the lookup to succeed.
		/// </summary>
		public unsafe void OnOrientationRequest (Org.Json.JSONObject p0)
		{
			if (id_onOrientationRequest_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_onOrientationRequest_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onOrientationRequest", "(Lorg/json/JSONObject;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onOrientationRequest_Lorg_json_JSONObject_, __args);
		}

		/// <summary>
		/// Calls onPauseVideo on the wrapped object through the cached method ID.
		/// </summary>
		public unsafe void OnPauseVideo (Org.Json.JSONObject p0)
		{
			if (id_onPauseVideo_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_onPauseVideo_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onPauseVideo", "(Lorg/json/JSONObject;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onPauseVideo_Lorg_json_JSONObject_, __args);
		}

		/// <summary>
		/// Calls onPlayVideo on the wrapped object through the cached method ID.
		/// </summary>
		public unsafe void OnPlayVideo (Org.Json.JSONObject p0)
		{
			if (id_onPlayVideo_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_onPlayVideo_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onPlayVideo", "(Lorg/json/JSONObject;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onPlayVideo_Lorg_json_JSONObject_, __args);
		}

		/// <summary>
		/// Calls onWebAppInitComplete on the wrapped object through the cached method ID.
		/// </summary>
		public unsafe void OnWebAppInitComplete (Org.Json.JSONObject p0)
		{
			if (id_onWebAppInitComplete_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_onWebAppInitComplete_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onWebAppInitComplete", "(Lorg/json/JSONObject;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onWebAppInitComplete_Lorg_json_JSONObject_, __args);
		}

		/// <summary>
		/// Calls onWebAppLoadComplete on the wrapped object through the cached method ID.
		/// </summary>
		public unsafe void OnWebAppLoadComplete (Org.Json.JSONObject p0)
		{
			if (id_onWebAppLoadComplete_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_onWebAppLoadComplete_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onWebAppLoadComplete", "(Lorg/json/JSONObject;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onWebAppLoadComplete_Lorg_json_JSONObject_, __args);
		}

	}

	/// <summary>
	/// Carries the JSONObject from an onCloseAdsView call to OnCloseAdsViewHandler subscribers. It
	/// is set once in the constructor and exposed read-only as P0.
	/// </summary>
	public class CloseAdsViewEventArgs : global::System.EventArgs {

		public CloseAdsViewEventArgs (Org.Json.JSONObject p0)
		{
			this.p0 = p0;
		}

		Org.Json.JSONObject p0;
		public Org.Json.JSONObject P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Payload for OnLaunchIntentHandler, holding the JSONObject from the Java call.
	/// </summary>
	public class LaunchIntentEventArgs : global::System.EventArgs {

		public LaunchIntentEventArgs (Org.Json.JSONObject p0)
		{
			this.p0 = p0;
		}

		Org.Json.JSONObject p0;
		public Org.Json.JSONObject P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Payload for OnOpenPlayStoreHandler, holding the JSONObject from the Java call.
	/// </summary>
	public class OpenPlayStoreEventArgs : global::System.EventArgs {

		public OpenPlayStoreEventArgs (Org.Json.JSONObject p0)
		{
			this.p0 = p0;
		}

		Org.Json.JSONObject p0;
		public Org.Json.JSONObject P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Payload for OnOrientationRequestHandler, holding the JSONObject from the Java call.
	/// </summary>
	public class OrientationRequestEventArgs : global::System.EventArgs {

		public OrientationRequestEventArgs (Org.Json.JSONObject p0)
		{
			this.p0 = p0;
		}

		Org.Json.JSONObject p0;
		public Org.Json.JSONObject P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Payload for OnPauseVideoHandler, holding the JSONObject from the Java call.
	/// </summary>
	public class PauseVideoEventArgs : global::System.EventArgs {

		public PauseVideoEventArgs (Org.Json.JSONObject p0)
		{
			this.p0 = p0;
		}

		Org.Json.JSONObject p0;
		public Org.Json.JSONObject P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Payload for OnPlayVideoHandler, holding the JSONObject from the Java call.
	/// </summary>
	public class PlayVideoEventArgs : global::System.EventArgs {

		public PlayVideoEventArgs (Org.Json.JSONObject p0)
		{
			this.p0 = p0;
		}

		Org.Json.JSONObject p0;
		public Org.Json.JSONObject P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Payload for OnWebAppInitCompleteHandler, holding the JSONObject from the Java call.
	/// </summary>
	public class WebAppInitCompleteEventArgs : global::System.EventArgs {

		public WebAppInitCompleteEventArgs (Org.Json.JSONObject p0)
		{
			this.p0 = p0;
		}

		Org.Json.JSONObject p0;
		public Org.Json.JSONObject P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Payload for OnWebAppLoadCompleteHandler, holding the JSONObject from the Java call.
	/// </summary>
	public class WebAppLoadCompleteEventArgs : global::System.EventArgs {

		public WebAppLoadCompleteEventArgs (Org.Json.JSONObject p0)
		{
			this.p0 = p0;
		}

		Org.Json.JSONObject p0;
		public Org.Json.JSONObject P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Managed implementation of the bridge listener. Its constructor creates a Java peer of the
	/// registered class, and Java calls on that peer arrive in the methods below, which pass them
	/// to the public handler fields.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("mono/com/unity3d/ads/android/webapp/IUnityAdsWebBridgeListenerImplementor")]
	internal sealed class IUnityAdsWebBridgeListenerImplementor : Java.Lang.Object, IUnityAdsWebBridgeListener {

		/// <summary>
		/// Returns true only when all eight handler fields are null, so a caller can tell that no
		/// subscriptions remain on this implementor.
		/// </summary>
		internal static bool __IsEmpty (IUnityAdsWebBridgeListenerImplementor value)
		{
			return (value.OnCloseAdsViewHandler == null && value.OnLaunchIntentHandler == null && value.OnOpenPlayStoreHandler == null && value.OnOrientationRequestHandler == null && value.OnPauseVideoHandler == null && value.OnPlayVideoHandler == null && value.OnWebAppInitCompleteHandler == null && value.OnWebAppLoadCompleteHandler == null);
		}

		/// <summary>
		/// Construction happens in two phases. StartCreateInstance allocates the Java object for
		/// the no-argument constructor and returns a local reference that the base takes over
		/// (TransferLocalRef). FinishCreateInstance then runs the Java constructor once Handle is
		/// bound to this managed peer.
		/// </summary>
		public IUnityAdsWebBridgeListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/unity3d/ads/android/webapp/IUnityAdsWebBridgeListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// Passed as the sender argument of every event this implementor raises; it is fixed at
		/// construction.
		/// </summary>
		object sender;

		/// <summary>
		/// Plain public delegate fields rather than events, so callers combine and remove handlers
		/// on them directly and __IsEmpty can test them for null.
		/// </summary>
		public EventHandler<CloseAdsViewEventArgs> OnCloseAdsViewHandler;
		public EventHandler<LaunchIntentEventArgs> OnLaunchIntentHandler;
		public EventHandler<OpenPlayStoreEventArgs> OnOpenPlayStoreHandler;
		public EventHandler<OrientationRequestEventArgs> OnOrientationRequestHandler;
		public EventHandler<PauseVideoEventArgs> OnPauseVideoHandler;
		public EventHandler<PlayVideoEventArgs> OnPlayVideoHandler;
		public EventHandler<WebAppInitCompleteEventArgs> OnWebAppInitCompleteHandler;
		public EventHandler<WebAppLoadCompleteEventArgs> OnWebAppLoadCompleteHandler;

		/// <summary>
		/// The field is copied to a local before the null test, so a handler removed on another
		/// thread between the test and the call cannot make the call fail. With no subscriber, the
		/// Java call simply returns.
		/// </summary>
		public void OnCloseAdsView (Org.Json.JSONObject p0)
		{
			var __h = OnCloseAdsViewHandler;
			if (__h != null)
				__h (sender, new CloseAdsViewEventArgs (p0));
		}

		/// <summary>
		/// Raises OnLaunchIntentHandler with the sender and a new LaunchIntentEventArgs wrapping
		/// p0.
		/// </summary>
		public void OnLaunchIntent (Org.Json.JSONObject p0)
		{
			var __h = OnLaunchIntentHandler;
			if (__h != null)
				__h (sender, new LaunchIntentEventArgs (p0));
		}

		/// <summary>
		/// Raises OnOpenPlayStoreHandler when set; otherwise the call does nothing.
		/// </summary>
		public void OnOpenPlayStore (Org.Json.JSONObject p0)
		{
			var __h = OnOpenPlayStoreHandler;
			if (__h != null)
				__h (sender, new OpenPlayStoreEventArgs (p0));
		}

		/// <summary>
		/// Raises OnOrientationRequestHandler when set; otherwise the call does nothing.
		/// </summary>
		public void OnOrientationRequest (Org.Json.JSONObject p0)
		{
			var __h = OnOrientationRequestHandler;
			if (__h != null)
				__h (sender, new OrientationRequestEventArgs (p0));
		}

		/// <summary>
		/// Raises OnPauseVideoHandler when set; otherwise the call does nothing.
		/// </summary>
		public void OnPauseVideo (Org.Json.JSONObject p0)
		{
			var __h = OnPauseVideoHandler;
			if (__h != null)
				__h (sender, new PauseVideoEventArgs (p0));
		}

		/// <summary>
		/// Raises OnPlayVideoHandler when set; otherwise the call does nothing.
		/// </summary>
		public void OnPlayVideo (Org.Json.JSONObject p0)
		{
			var __h = OnPlayVideoHandler;
			if (__h != null)
				__h (sender, new PlayVideoEventArgs (p0));
		}

		/// <summary>
		/// Raises OnWebAppInitCompleteHandler when set; otherwise the call does nothing.
		/// </summary>
		public void OnWebAppInitComplete (Org.Json.JSONObject p0)
		{
			var __h = OnWebAppInitCompleteHandler;
			if (__h != null)
				__h (sender, new WebAppInitCompleteEventArgs (p0));
		}

		/// <summary>
		/// Raises OnWebAppLoadCompleteHandler when set; otherwise the call does nothing.
		/// </summary>
		public void OnWebAppLoadComplete (Org.Json.JSONObject p0)
		{
			var __h = OnWebAppLoadCompleteHandler;
			if (__h != null)
				__h (sender, new WebAppLoadCompleteEventArgs (p0));
		}

	}

	/// <summary>
	/// Uses the same wrapping scheme as the bridge-listener invoker, applied to the data listener,
	/// whose two methods take no arguments.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/unity3d/ads/android/webapp/IUnityAdsWebDataListener", DoNotGenerateAcw=true)]
	internal class IUnityAdsWebDataListenerInvoker : Java.Lang.Object, IUnityAdsWebDataListener {

		IntPtr class_ref;

public static Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebDataListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebDataListener> (handle, transfer);
		}

		/// <summary>
		/// Checks the handle against the data-listener interface class and throws
		/// InvalidCastException naming the real class if it does not match.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.unity3d.ads.android.webapp.IUnityAdsWebDataListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Takes the same global class reference as the other invoker, and frees the local
		/// reference immediately.
		/// </summary>
		public IUnityAdsWebDataListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onWebDataCompleted;
		IntPtr id_onWebDataCompleted;
#pragma warning disable 0169
		/// <summary>
		/// Caches a two-parameter delegate (environment and receiver only), since
		/// onWebDataCompleted carries no data.
		/// </summary>
		static Delegate GetOnWebDataCompletedHandler ()
		{
			if (cb_onWebDataCompleted == null)
				cb_onWebDataCompleted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnWebDataCompleted);
			return cb_onWebDataCompleted;
		}

		/// <summary>
		/// Resolves the borrowed receiver handle and forwards the completion call to it.
		/// </summary>
		static void n_OnWebDataCompleted (IntPtr jnienv, IntPtr native__this)
		{
			Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebDataListener __this = global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebDataListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnWebDataCompleted ();
		}
#pragma warning restore 0169

		static Delegate cb_onWebDataFailed;
		IntPtr id_onWebDataFailed;
#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for onWebDataFailed, which also takes only environment and receiver.
		/// </summary>
		static Delegate GetOnWebDataFailedHandler ()
		{
			if (cb_onWebDataFailed == null)
				cb_onWebDataFailed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnWebDataFailed);
			return cb_onWebDataFailed;
		}

		/// <summary>
		/// Resolves the borrowed receiver handle and forwards the failure call to it.
		/// </summary>
		static void n_OnWebDataFailed (IntPtr jnienv, IntPtr native__this)
		{
			Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebDataListener __this = global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebDataListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnWebDataFailed ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Interface class lookup used by Validate, done once when the type is initialised.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/unity3d/ads/android/webapp/IUnityAdsWebDataListener");

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IUnityAdsWebDataListenerInvoker); }
		}

		/// <summary>
		/// With no arguments, the call uses the CallVoidMethod overload that takes no JValue array;
		/// the method is looked up with the signature ()V.
		/// </summary>
		public unsafe void OnWebDataCompleted ()
		{
			if (id_onWebDataCompleted == IntPtr.Zero)
				id_onWebDataCompleted = JNIEnv.GetMethodID (class_ref, "onWebDataCompleted", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onWebDataCompleted);
		}

		/// <summary>
		/// Calls onWebDataFailed with the same cached-ID, no-argument pattern.
		/// </summary>
		public unsafe void OnWebDataFailed ()
		{
			if (id_onWebDataFailed == IntPtr.Zero)
				id_onWebDataFailed = JNIEnv.GetMethodID (class_ref, "onWebDataFailed", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onWebDataFailed);
		}

	}

	/// <summary>
	/// Java peer whose two callbacks raise plain EventHandler fields, because neither method
	/// carries data.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("mono/com/unity3d/ads/android/webapp/IUnityAdsWebDataListenerImplementor")]
	internal sealed class IUnityAdsWebDataListenerImplementor : Java.Lang.Object, IUnityAdsWebDataListener {

		/// <summary>
		/// Returns true when neither the completed handler nor the failed handler is set.
		/// </summary>
		internal static bool __IsEmpty (IUnityAdsWebDataListenerImplementor value)
		{
			return (value.OnWebDataCompletedHandler == null && value.OnWebDataFailedHandler == null);
		}

		/// <summary>
		/// Uses the same two-phase Java object creation as the bridge implementor, with its own
		/// registered class name.
		/// </summary>
		public IUnityAdsWebDataListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/unity3d/ads/android/webapp/IUnityAdsWebDataListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		object sender;

		public EventHandler OnWebDataCompletedHandler;
		public EventHandler OnWebDataFailedHandler;

		/// <summary>
		/// Raises OnWebDataCompletedHandler with a fresh, empty EventArgs; with no subscriber the
		/// call does nothing.
		/// </summary>
		public void OnWebDataCompleted ()
		{
			var __h = OnWebDataCompletedHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		/// <summary>
		/// Raises OnWebDataFailedHandler the same way, reading the field once before testing it.
		/// </summary>
		public void OnWebDataFailed ()
		{
			var __h = OnWebDataFailedHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

	}

}
