/*
 * Bridges the Java listener interface in both directions. IUnityAdsListenerInvoker wraps a Java
 * object implementing the interface so managed callers can invoke its methods through JNI. Its
 * static n_ methods, handed out as cached delegates by the Get...Handler methods named in the
 * interface's Register attributes, turn calls from Java into calls on the managed object behind
 * the native handle. IUnityAdsListenerImplementor is a Java peer that turns each callback into a
 * .NET handler call, with VideoCompletedEventArgs carrying the two video-completed arguments.
 */
using System;
using System.Text;
using Android.Runtime;
using Com.Unity3d.Ads.Android;

namespace Com.Unity3d.Ads.Android
{
	[global::Android.Runtime.Register ("com/unity3d/ads/android/IUnityAdsListener", DoNotGenerateAcw=true)]
	internal class IUnityAdsListenerInvoker : global::Java.Lang.Object, IUnityAdsListener {

		IntPtr class_ref;

		public static new IUnityAdsListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IUnityAdsListener> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor argument, so a handle of the wrong Java type throws
		/// InvalidCastException before the base class takes it over.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.unity3d.ads.android.IUnityAdsListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference made by the constructor and zeroes it, so a second
		/// Dispose does not delete it again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IUnityAdsListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns the object's actual class as a local reference, valid only in
			// the current JNI frame. It is promoted to a global reference, kept for method
			// lookups, and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IUnityAdsListenerInvoker); }
		}

		static Delegate cb_onFetchCompleted;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate on first request and keeps it in a static field, so every
		/// later request gets the same delegate. The other Get...Handler methods below follow this
		/// same pattern.
		/// </summary>
		static Delegate GetOnFetchCompletedHandler ()
		{
			if (cb_onFetchCompleted == null)
				cb_onFetchCompleted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnFetchCompleted);
			return cb_onFetchCompleted;
		}

		/// <summary>
		/// Called from Java with the JNI environment and the receiver's handle. The managed object
		/// is resolved without taking ownership of the handle, since Java still owns that
		/// reference, and the call is forwarded to it.
		/// </summary>
		static void n_OnFetchCompleted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.IUnityAdsListener __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.IUnityAdsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnFetchCompleted ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept per instance because it is looked up on this object's own class_ref; zero means not
		/// yet looked up.
		/// </summary>
		IntPtr id_onFetchCompleted;
		public void OnFetchCompleted ()
		{
			if (id_onFetchCompleted == IntPtr.Zero)
				id_onFetchCompleted = JNIEnv.GetMethodID (class_ref, "onFetchCompleted", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onFetchCompleted);
		}

		static Delegate cb_onFetchFailed;
#pragma warning disable 0169
		static Delegate GetOnFetchFailedHandler ()
		{
			if (cb_onFetchFailed == null)
				cb_onFetchFailed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnFetchFailed);
			return cb_onFetchFailed;
		}

		static void n_OnFetchFailed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.IUnityAdsListener __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.IUnityAdsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnFetchFailed ();
		}
#pragma warning restore 0169

		IntPtr id_onFetchFailed;
		public void OnFetchFailed ()
		{
			if (id_onFetchFailed == IntPtr.Zero)
				id_onFetchFailed = JNIEnv.GetMethodID (class_ref, "onFetchFailed", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onFetchFailed);
		}

		static Delegate cb_onHide;
#pragma warning disable 0169
		static Delegate GetOnHideHandler ()
		{
			if (cb_onHide == null)
				cb_onHide = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnHide);
			return cb_onHide;
		}

		static void n_OnHide (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.IUnityAdsListener __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.IUnityAdsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnHide ();
		}
#pragma warning restore 0169

		IntPtr id_onHide;
		public void OnHide ()
		{
			if (id_onHide == IntPtr.Zero)
				id_onHide = JNIEnv.GetMethodID (class_ref, "onHide", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onHide);
		}

		static Delegate cb_onShow;
#pragma warning disable 0169
		static Delegate GetOnShowHandler ()
		{
			if (cb_onShow == null)
				cb_onShow = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnShow);
			return cb_onShow;
		}

		static void n_OnShow (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.IUnityAdsListener __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.IUnityAdsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnShow ();
		}
#pragma warning restore 0169

		IntPtr id_onShow;
		public void OnShow ()
		{
			if (id_onShow == IntPtr.Zero)
				id_onShow = JNIEnv.GetMethodID (class_ref, "onShow", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onShow);
		}

		static Delegate cb_onVideoCompleted_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetOnVideoCompleted_Ljava_lang_String_ZHandler ()
		{
			if (cb_onVideoCompleted_Ljava_lang_String_Z == null)
				cb_onVideoCompleted_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_OnVideoCompleted_Ljava_lang_String_Z);
			return cb_onVideoCompleted_Ljava_lang_String_Z;
		}

		/// <summary>
		/// The string arrives as a Java handle and is copied into a managed string; the boolean is
		/// passed through unchanged.
		/// </summary>
		static void n_OnVideoCompleted_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Unity3d.Ads.Android.IUnityAdsListener __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.IUnityAdsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnVideoCompleted (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onVideoCompleted_Ljava_lang_String_Z;
		public unsafe void OnVideoCompleted (string p0, bool p1)
		{
			if (id_onVideoCompleted_Ljava_lang_String_Z == IntPtr.Zero)
				id_onVideoCompleted_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "onVideoCompleted", "(Ljava/lang/String;Z)V");
			// NewString creates a local Java string reference that must stay alive until the call
			// returns. It is deleted afterwards so that repeated calls from one native frame do
			// not pile up local references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Two stack slots in parameter order, string reference at index 0 and boolean at index
			// 1, matching the (Ljava/lang/String;Z)V signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onVideoCompleted_Ljava_lang_String_Z, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onVideoStarted;
#pragma warning disable 0169
		static Delegate GetOnVideoStartedHandler ()
		{
			if (cb_onVideoStarted == null)
				cb_onVideoStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnVideoStarted);
			return cb_onVideoStarted;
		}

		static void n_OnVideoStarted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.IUnityAdsListener __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.IUnityAdsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnVideoStarted ();
		}
#pragma warning restore 0169

		IntPtr id_onVideoStarted;
		public void OnVideoStarted ()
		{
			if (id_onVideoStarted == IntPtr.Zero)
				id_onVideoStarted = JNIEnv.GetMethodID (class_ref, "onVideoStarted", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onVideoStarted);
		}

		/// <summary>
		/// Found once when the type is initialized; Validate checks every wrapped handle against
		/// it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/unity3d/ads/android/IUnityAdsListener");
	}

	/// <summary>
	/// Immutable carrier for the two onVideoCompleted arguments, exposed as P0 and P1 in the order
	/// Java passes them.
	/// </summary>
	public class VideoCompletedEventArgs : EventArgs
	{
		string p0;
		public string P0 {
			get {return p0;}
		}
		bool p1;
		public bool P1 {
			get {return p1;}
		}
		public VideoCompletedEventArgs (string p0, bool p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}
	}

	[global::Android.Runtime.Register ("mono/com/unity3d/ads/android/IUnityAdsListenerImplementor")]
	internal sealed class IUnityAdsListenerImplementor : Java.Lang.Object, IUnityAdsListener
	{
		object sender;
		/// <summary>
		/// Creates the Java peer class named in the Register attribute through JNI, finishes
		/// construction on that handle, and then stores the sender passed to every handler.
		/// </summary>
		public IUnityAdsListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/unity3d/ads/android/IUnityAdsListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// These are public delegate fields, not events: callers assign or combine handlers on them
		/// directly, and each callback invokes whatever is assigned at that moment.
		/// </summary>
		public EventHandler OnFetchCompletedHandler;
		public void OnFetchCompleted ()
		{
			// The field is copied to a local before the null test, so a handler removed on another
			// thread between the test and the call cannot cause a null invocation. With no handler
			// assigned, the callback does nothing.
			EventHandler eh = OnFetchCompletedHandler;
			if (eh != null)
				eh (sender, new EventArgs ());
		}

		public EventHandler OnFetchFailedHandler;
		public void OnFetchFailed ()
		{
			EventHandler eh = OnFetchFailedHandler;
			if (eh != null)
				eh (sender, new EventArgs ());
		}

		public EventHandler OnHideHandler;
		public void OnHide ()
		{
			EventHandler eh = OnHideHandler;
			if (eh != null)
				eh (sender, new EventArgs ());
		}

		public EventHandler OnShowHandler;
		public void OnShow ()
		{
			EventHandler eh = OnShowHandler;
			if (eh != null)
				eh (sender, new EventArgs ());
		}

		public EventHandler<VideoCompletedEventArgs> OnVideoCompletedHandler;
		/// <summary>
		/// Builds a fresh VideoCompletedEventArgs on each call.
		/// </summary>
		public void OnVideoCompleted (string p0, bool p1)
		{
			EventHandler<VideoCompletedEventArgs> eh = OnVideoCompletedHandler;
			if (eh != null)
				eh (sender, new VideoCompletedEventArgs (p0, p1));
		}

		public EventHandler OnVideoStartedHandler;
		public void OnVideoStarted ()
		{
			EventHandler eh = OnVideoStartedHandler;
			if (eh != null)
				eh (sender, new EventArgs ());
		}

		/// <summary>
		/// True only when all six handler fields are null.
		/// </summary>
		internal static bool __IsEmpty (IUnityAdsListenerImplementor value)
		{
			return value.OnFetchCompletedHandler == null && value.OnFetchFailedHandler == null && value.OnHideHandler == null && value.OnShowHandler == null && value.OnVideoCompletedHandler == null && value.OnVideoStartedHandler == null;
		}
	}
}
