/*
 * Bridges a Java OfferwallListener object into .NET and back. The constructor checks that the
 * handle really implements the interface and keeps a global reference to the object's runtime
 * class. Each listener method works in two directions. The public method resolves its Java method
 * ID on first use and calls it through JNI on the wrapped object. The static n_ method turns an
 * incoming Java call into a call on the managed listener for the handle; its delegate is created
 * once and cached by the matching Get...Handler method. Dispose releases the class reference
 * before the base releases the object handle.
 */
using System;
using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Sdk {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='OfferwallListener']"
	[global::Android.Runtime.Register ("com/dravevia/mediationsdk/sdk/OfferwallListener", DoNotGenerateAcw=true)]
	internal class IOfferwallListenerInvoker : global::Java.Lang.Object, global::Com.Dravevia.Mediationsdk.Sdk.IOfferwallListener {

		/// <summary>
		/// Interface class looked up once for the type; Validate uses it to test each handle before
		/// a wrapper is built.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/dravevia/mediationsdk/sdk/OfferwallListener");

		/// <summary>
		/// Global reference to the wrapped object's concrete runtime class, not the interface.
		/// Method IDs are resolved against it, and it is zero before construction finishes and
		/// after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed wrapper for a JNI handle; transfer decides whether the wrapper takes
		/// ownership of that reference.
		/// </summary>
		public static global::Com.Dravevia.Mediationsdk.Sdk.IOfferwallListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Sdk.IOfferwallListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle of any other Java type throws
		/// InvalidCastException naming its actual class, and no wrapper is created for it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.dravevia.mediationsdk.sdk.OfferwallListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the class reference only if one exists and then zeroes it, so a repeated Dispose
		/// does not delete the same global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

	/// <summary>
	/// GetObjectClass returns a local reference that is valid only in the current JNI frame. It is
	/// promoted to a global one that lives as long as the wrapper, and the local one is freed at
	/// once.
	/// </summary>
	public IOfferwallListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
		this.class_ref = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

		/// <summary>
		/// Returns the runtime class captured in the constructor, so after Dispose this is zero.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IOfferwallListenerInvoker); }
		}

		/// <summary>
		/// Static, so one delegate is shared by every instance; it stays null until its handler
		/// method is first asked for it.
		/// </summary>
		static Delegate cb_onGetOfferwallCreditsFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_OnGetOfferwallCreditsFail with JNINativeWrapper.CreateDelegate on the first
		/// request and returns the same cached delegate on later requests.
		/// </summary>
		static Delegate GetOnGetOfferwallCreditsFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Handler ()
		{
			if (cb_onGetOfferwallCreditsFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_ == null)
				cb_onGetOfferwallCreditsFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnGetOfferwallCreditsFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_);
			return cb_onGetOfferwallCreditsFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_;
		}

		/// <summary>
		/// Java-to-.NET entry point. Both the receiver and the error handles are wrapped with
		/// DoNotTransfer because those JNI references belong to the calling frame. The error is
		/// then forwarded to the managed listener.
		/// </summary>
		static void n_OnGetOfferwallCreditsFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dravevia.Mediationsdk.Sdk.IOfferwallListener __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Sdk.IOfferwallListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravevia.Mediationsdk.Logger.DraveviaError p0 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaError> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnGetOfferwallCreditsFail (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the Java method ID; zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_onGetOfferwallCreditsFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_;
		/// <summary>
		/// The signature "(L...DraveviaError;)V" means one object argument and a void return. The
		/// error goes into a one-slot stack-allocated JValue array, which lives only for this call.
		/// </summary>
		public unsafe void OnGetOfferwallCreditsFail (global::Com.Dravevia.Mediationsdk.Logger.DraveviaError p0)
		{
			if (id_onGetOfferwallCreditsFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_ == IntPtr.Zero)
				id_onGetOfferwallCreditsFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_ = JNIEnv.GetMethodID (class_ref, "onGetOfferwallCreditsFail", "(Lcom/dravevia/mediationsdk/logger/DraveviaError;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onGetOfferwallCreditsFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_, __args);
		}

		/// <summary>
		/// The IIZ suffix mirrors the JNI argument types: int, int, boolean.
		/// </summary>
		static Delegate cb_onOfferwallAdCredited_IIZ;
#pragma warning disable 0169
		static Delegate GetOnOfferwallAdCredited_IIZHandler ()
		{
			if (cb_onOfferwallAdCredited_IIZ == null)
				cb_onOfferwallAdCredited_IIZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, bool, bool>) n_OnOfferwallAdCredited_IIZ);
			return cb_onOfferwallAdCredited_IIZ;
		}

		/// <summary>
		/// The listener's boolean result is handed straight back to Java as the return value of
		/// onOfferwallAdCredited.
		/// </summary>
		static bool n_OnOfferwallAdCredited_IIZ (IntPtr jnienv, IntPtr native__this, int p0, int p1, bool p2)
		{
			global::Com.Dravevia.Mediationsdk.Sdk.IOfferwallListener __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Sdk.IOfferwallListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OnOfferwallAdCredited (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first OnOfferwallAdCredited call resolves it.
		/// </summary>
		IntPtr id_onOfferwallAdCredited_IIZ;
		/// <summary>
		/// The signature is "(IIZ)Z": two ints and a boolean in, a boolean out. Slot order must
		/// match the signature. For example, a call with (5, 20, true) fills slots 0, 1 and 2 with
		/// 5, 20 and true, and returns whatever the Java method returns.
		/// </summary>
		public unsafe bool OnOfferwallAdCredited (int p0, int p1, bool p2)
		{
			if (id_onOfferwallAdCredited_IIZ == IntPtr.Zero)
				id_onOfferwallAdCredited_IIZ = JNIEnv.GetMethodID (class_ref, "onOfferwallAdCredited", "(IIZ)Z");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			return JNIEnv.CallBooleanMethod (Handle, id_onOfferwallAdCredited_IIZ, __args);
		}

		static Delegate cb_onOfferwallClosed;
#pragma warning disable 0169
		static Delegate GetOnOfferwallClosedHandler ()
		{
			if (cb_onOfferwallClosed == null)
				cb_onOfferwallClosed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnOfferwallClosed);
			return cb_onOfferwallClosed;
		}

		/// <summary>
		/// Has no arguments beyond the receiver, so only the listener handle is wrapped before
		/// forwarding.
		/// </summary>
		static void n_OnOfferwallClosed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Sdk.IOfferwallListener __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Sdk.IOfferwallListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnOfferwallClosed ();
		}
#pragma warning restore 0169

		IntPtr id_onOfferwallClosed;
		/// <summary>
		/// With no arguments, this uses the CallVoidMethod overload without a JValue array.
		/// </summary>
		public unsafe void OnOfferwallClosed ()
		{
			if (id_onOfferwallClosed == IntPtr.Zero)
				id_onOfferwallClosed = JNIEnv.GetMethodID (class_ref, "onOfferwallClosed", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onOfferwallClosed);
		}

		static Delegate cb_onOfferwallInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_;
#pragma warning disable 0169
		static Delegate GetOnOfferwallInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Handler ()
		{
			if (cb_onOfferwallInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_ == null)
				cb_onOfferwallInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnOfferwallInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_);
			return cb_onOfferwallInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_;
		}

		/// <summary>
		/// Same pattern as the credits-fail entry point: both handles are wrapped without taking
		/// ownership, then the error is forwarded to OnOfferwallInitFail.
		/// </summary>
		static void n_OnOfferwallInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dravevia.Mediationsdk.Sdk.IOfferwallListener __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Sdk.IOfferwallListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravevia.Mediationsdk.Logger.DraveviaError p0 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaError> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnOfferwallInitFail (p0);
		}
#pragma warning restore 0169

		IntPtr id_onOfferwallInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_;
		/// <summary>
		/// Resolves "onOfferwallInitFail" against class_ref on first use, then passes the error in
		/// a single JValue slot.
		/// </summary>
		public unsafe void OnOfferwallInitFail (global::Com.Dravevia.Mediationsdk.Logger.DraveviaError p0)
		{
			if (id_onOfferwallInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_ == IntPtr.Zero)
				id_onOfferwallInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_ = JNIEnv.GetMethodID (class_ref, "onOfferwallInitFail", "(Lcom/dravevia/mediationsdk/logger/DraveviaError;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onOfferwallInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_, __args);
		}

		static Delegate cb_onOfferwallInitSuccess;
#pragma warning disable 0169
		static Delegate GetOnOfferwallInitSuccessHandler ()
		{
			if (cb_onOfferwallInitSuccess == null)
				cb_onOfferwallInitSuccess = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnOfferwallInitSuccess);
			return cb_onOfferwallInitSuccess;
		}

		/// <summary>
		/// Forwards the Java init-success call to the managed listener; there is nothing to
		/// convert.
		/// </summary>
		static void n_OnOfferwallInitSuccess (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Sdk.IOfferwallListener __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Sdk.IOfferwallListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnOfferwallInitSuccess ();
		}
#pragma warning restore 0169

		IntPtr id_onOfferwallInitSuccess;
		/// <summary>
		/// Calls the Java method with no arguments, resolving its ID once per instance.
		/// </summary>
		public unsafe void OnOfferwallInitSuccess ()
		{
			if (id_onOfferwallInitSuccess == IntPtr.Zero)
				id_onOfferwallInitSuccess = JNIEnv.GetMethodID (class_ref, "onOfferwallInitSuccess", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onOfferwallInitSuccess);
		}

		static Delegate cb_onOfferwallOpened;
#pragma warning disable 0169
		static Delegate GetOnOfferwallOpenedHandler ()
		{
			if (cb_onOfferwallOpened == null)
				cb_onOfferwallOpened = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnOfferwallOpened);
			return cb_onOfferwallOpened;
		}

		/// <summary>
		/// Forwards the Java opened call to the managed listener without arguments.
		/// </summary>
		static void n_OnOfferwallOpened (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Sdk.IOfferwallListener __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Sdk.IOfferwallListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnOfferwallOpened ();
		}
#pragma warning restore 0169

		IntPtr id_onOfferwallOpened;
		/// <summary>
		/// Uses the same lazy ID lookup and argument-free call as OnOfferwallClosed.
		/// </summary>
		public unsafe void OnOfferwallOpened ()
		{
			if (id_onOfferwallOpened == IntPtr.Zero)
				id_onOfferwallOpened = JNIEnv.GetMethodID (class_ref, "onOfferwallOpened", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onOfferwallOpened);
		}

		static Delegate cb_onOfferwallShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_;
#pragma warning disable 0169
		static Delegate GetOnOfferwallShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Handler ()
		{
			if (cb_onOfferwallShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_ == null)
				cb_onOfferwallShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnOfferwallShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_);
			return cb_onOfferwallShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_;
		}

		/// <summary>
		/// Wraps the receiver and error handles with DoNotTransfer, then forwards the error to
		/// OnOfferwallShowFail.
		/// </summary>
		static void n_OnOfferwallShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dravevia.Mediationsdk.Sdk.IOfferwallListener __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Sdk.IOfferwallListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravevia.Mediationsdk.Logger.DraveviaError p0 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaError> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnOfferwallShowFail (p0);
		}
#pragma warning restore 0169

		IntPtr id_onOfferwallShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_;
		/// <summary>
		/// Resolves "onOfferwallShowFail" with an object-argument, void-return signature on first
		/// use, then passes the error in one JValue slot.
		/// </summary>
		public unsafe void OnOfferwallShowFail (global::Com.Dravevia.Mediationsdk.Logger.DraveviaError p0)
		{
			if (id_onOfferwallShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_ == IntPtr.Zero)
				id_onOfferwallShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_ = JNIEnv.GetMethodID (class_ref, "onOfferwallShowFail", "(Lcom/dravevia/mediationsdk/logger/DraveviaError;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onOfferwallShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_, __args);
		}

	}

}
