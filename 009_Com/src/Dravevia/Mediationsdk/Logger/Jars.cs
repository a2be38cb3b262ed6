/*
 * Binds three Java types to .NET through JNI: a console logger that overrides a Java logger base
 * class, an invoker that wraps any Java object implementing the logging API interface, and a
 * rewarded video helper. A managed call resolves a JNI method ID on first use and caches it. It
 * then packs its arguments into a stack-allocated JValue array and calls into Java, deleting any
 * temporary Java string in a finally block. Calls made by Java go the other way through the static
 * n_ callbacks. These find the managed wrapper for the Java object and forward to the virtual
 * member, so a .NET override is what Java ends up running.
 */
using System;
using System.Text;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Com.Dravevia.Mediationsdk.Logger;
using Com.Dravevia.Mediationsdk.Model;
using Java.Lang;
using Java.Util;

#pragma warning disable 1591

namespace Com.Dravevia.Mediationsdk.Logger
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='ConsoleLogger']"
	[global::Android.Runtime.Register ("com/dravevia/mediationsdk/logger/ConsoleLogger", DoNotGenerateAcw=true)]
	public class ConsoleLogger : global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='ConsoleLogger']/field[@name='NAME']"
		[Register ("NAME")]
		public const string Name = "console";
		/// <summary>
		/// Cache for the Java class reference. FindClass fills it on the first read of class_ref,
		/// and later reads reuse it instead of looking the class up by name again.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/dravevia/mediationsdk/logger/ConsoleLogger", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this marks where the bound Java class ends. If the runtime
		/// type equals ThresholdType, calls use normal virtual dispatch. If it is a managed
		/// subclass, calls are made non-virtually against this class so they reach the Java
		/// implementation rather than the subclass override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ConsoleLogger); }
		}

		/// <summary>
		/// Used to wrap a Java object that already exists. transfer says whether the wrapper takes
		/// over the given reference or only borrows it.
		/// </summary>
		protected ConsoleLogger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor ID for the int overload. It stays zero until the first direct construction
		/// of this exact type, and is then shared by all instances.
		/// </summary>
		static IntPtr id_ctor_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='ConsoleLogger']/constructor[@name='ConsoleLogger' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register (".ctor", "(I)V", "")]
		public unsafe ConsoleLogger (int p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when this managed object is being attached to an
			// existing Java instance. Creating another one here would give the wrapper a second,
			// unrelated Java object.
			if (Handle != IntPtr.Zero)
				return;

			// One slot for the single int argument. It is passed to Java unchanged, and stackalloc
			// memory is only needed for the duration of this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// For a managed subclass, the Java object has to be of the Java class registered for
			// that managed type. It is therefore created from GetType() and the signature, not
			// from this class's cached constructor ID.
			if (GetType () != typeof (ConsoleLogger)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(I)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// Creation is split into start and finish so the new handle is stored on this
				// object before the Java constructor runs. Any callback from that constructor then
				// finds this wrapper.
				JNIEnv.FinishCreateInstance (Handle, "(I)V", __args);
				return;
			}

			if (id_ctor_I == IntPtr.Zero)
				id_ctor_I = JNIEnv.GetMethodID (class_ref, "<init>", "(I)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_I, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_I, __args);
		}

		/// <summary>
		/// Static cache of the native callback for log, so repeated registrations share one
		/// delegate and it stays reachable while Java can call it.
		/// </summary>
		static Delegate cb_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Log. The runtime asks it for the native entry point
		/// when a managed subclass overrides log.
		/// </summary>
		static Delegate GetLog_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_IHandler ()
		{
			if (cb_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I == null)
				cb_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_Log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I);
			return cb_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I;
		}

		/// <summary>
		/// Handles Java calls to log on a managed subclass. It wraps the Java this and the tag
		/// without taking ownership, and copies the Java string into a .NET string. It then calls
		/// the virtual Log, so the managed override runs.
		/// </summary>
		static void n_Log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			ConsoleLogger __this = global::Java.Lang.Object.GetObject<Com.Dravevia.Mediationsdk.Logger.ConsoleLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag p0 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Log (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of the Java log, cached after the first Log on the exact type.
		/// </summary>
		static IntPtr id_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='ConsoleLogger']/method[@name='log' and count(parameter)=3 and parameter[1][@type='com.dravevia.mediationsdk.logger.DraveviaLogger.DraveviaTag'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("log", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;Ljava/lang/String;I)V", "GetLog_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_IHandler")]
		public override unsafe void Log (global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag p0, string p1, int p2)
		{
			if (id_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I == IntPtr.Zero)
				id_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "log", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;Ljava/lang/String;I)V");
			// The Java string is created before the try, so the finally only deletes a reference
			// that was actually made. Each call makes one local reference, and without the delete
			// these would pile up until the JNI frame ends.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				// The tag and the int go in as they are; only the message needs a temporary Java
				// object.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				// For the exact type, this is a normal virtual call. From a managed subclass it is
				// a non-virtual call on ThresholdClass, so a base call inside an override reaches
				// Java's log and does not come back into the override and recurse. The method ID
				// in that branch is looked up on each call, not cached.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "log", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;Ljava/lang/String;I)V"), __args);
			} finally {
				// Runs whether or not the Java call throws.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Cached native callback for logException. It follows the same pattern as log, with a
		/// Throwable in place of the int.
		/// </summary>
		static Delegate cb_logException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetLogException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			if (cb_logException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_logException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_LogException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_logException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Handles Java calls to logException on a managed subclass. All three references are
		/// borrowed, and only the message is copied into managed memory.
		/// </summary>
		static void n_LogException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			ConsoleLogger __this = global::Java.Lang.Object.GetObject<Com.Dravevia.Mediationsdk.Logger.ConsoleLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag p0 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The throwable is wrapped without ownership, because the reference belongs to the
			// Java caller for the length of the call.
			global::Java.Lang.Throwable p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.LogException (p0, p1, p2);
		}
#pragma warning restore 0169

		static IntPtr id_logException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='ConsoleLogger']/method[@name='logException' and count(parameter)=3 and parameter[1][@type='com.dravevia.mediationsdk.logger.DraveviaLogger.DraveviaTag'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("logException", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetLogException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_Handler")]
		public override unsafe void LogException (global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag p0, string p1, global::Java.Lang.Throwable p2)
		{
			if (id_logException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_logException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "logException", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;Ljava/lang/String;Ljava/lang/Throwable;)V");
			// Only the message needs a temporary Java string. The throwable is already a Java
			// object, and its existing handle is passed.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				// The dispatch choice is the same as in Log: virtual for the exact type,
				// non-virtual against ThresholdClass for subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_logException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "logException", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;Ljava/lang/String;Ljava/lang/Throwable;)V"), __args);
			} finally {
				// Deletes the message reference only; the throwable's reference is not owned here
				// and is left alone.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/interface[@name='LoggingApi']"
	[global::Android.Runtime.Register ("com/dravevia/mediationsdk/logger/LoggingApi", DoNotGenerateAcw=true)]
	internal class ILoggingApiInvoker : global::Java.Lang.Object, global::Com.Dravevia.Mediationsdk.Logger.ILoggingApi {
		/// <summary>
		/// Global reference to the actual class of the wrapped object, held per instance because
		/// any Java class may implement the interface. It is set in the constructor and released in
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed ILoggingApi view of a Java object. transfer decides whether the
		/// wrapper owns handle.
		/// </summary>
		public static global::Com.Dravevia.Mediationsdk.Logger.ILoggingApi GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Dravevia.Mediationsdk.Logger.ILoggingApi> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle. A Java object that does not
		/// implement the interface is rejected with an InvalidCastException naming its class,
		/// instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dravevia.mediationsdk.logger.LoggingApi"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The field is zeroed after the delete, so a repeated Dispose skips the global
			// reference instead of deleting it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILoggingApiInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference for later method lookups, and the local
			// one is then released.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Reference to the interface itself, resolved during type initialization. In this class it
		/// is read only by Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/dravevia/mediationsdk/logger/LoggingApi");

		/// <summary>
		/// The object's own class, not the interface, so lookups find the implementing method.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ILoggingApiInvoker); }
		}

		/// <summary>
		/// Cached native callback for setLogListener, built on first request.
		/// </summary>
		static Delegate cb_setLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_;
#pragma warning disable 0169
		static Delegate GetSetLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_Handler ()
		{
			if (cb_setLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_ == null)
				cb_setLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_);
			return cb_setLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_;
		}

		/// <summary>
		/// Handles Java calls to setLogListener. It borrows both the object and the listener
		/// references and forwards them to the managed SetLogListener.
		/// </summary>
		static void n_SetLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Dravevia.Mediationsdk.Logger.ILoggingApi __this = global::Java.Lang.Object.GetObject<Com.Dravevia.Mediationsdk.Logger.ILoggingApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravevia.Mediationsdk.Logger.ILogListener p0 = global::Java.Lang.Object.GetObject<Com.Dravevia.Mediationsdk.Logger.ILogListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetLogListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept per instance, unlike the static IDs elsewhere, because it is resolved against this
		/// object's own class, which can differ between instances.
		/// </summary>
		IntPtr id_setLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_;
		public unsafe void SetLogListener (global::Com.Dravevia.Mediationsdk.Logger.ILogListener p0)
		{
			if (id_setLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_ == IntPtr.Zero)
				id_setLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_ = JNIEnv.GetMethodID (class_ref, "setLogListener", "(Lcom/dravevia/mediationsdk/logger/LogListener;)V");
			// The listener's existing Java handle is passed in the single argument slot.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// A plain virtual call with no threshold check. The wrapped object is a Java
			// implementation, with no managed override to bypass.
			JNIEnv.CallVoidMethod  (Handle, id_setLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_, __args);
		}

	}

}

namespace Com.Dravevia.Mediationsdk.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravevia.mediationsdk.model']/class[@name='RewardedVideoHelper']"
	[global::Android.Runtime.Register ("com/dravevia/mediationsdk/model/RewardedVideoHelper", DoNotGenerateAcw=true)]
	public class RewardedVideoHelper : global::Java.Lang.Object {
		/// <summary>
		/// Cached class reference for the helper, filled on the first read of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/dravevia/mediationsdk/model/RewardedVideoHelper", ref java_class_handle);
			}
		}

		/// <summary>
		/// Threshold pair with the same role as in ConsoleLogger. It decides between virtual and
		/// non-virtual dispatch in every member below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RewardedVideoHelper); }
		}

		/// <summary>
		/// Wraps an existing Java helper without creating a new one.
		/// </summary>
		protected RewardedVideoHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// ID of the parameterless Java constructor, resolved lazily.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dravevia.mediationsdk.model']/class[@name='RewardedVideoHelper']/constructor[@name='RewardedVideoHelper' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public RewardedVideoHelper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java peer is already attached, so no new Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass gets a Java instance of its own registered Java class, created by
			// type and signature.
			if (GetType () != typeof (RewardedVideoHelper)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Direct construction of this exact type uses the cached constructor ID. As above, the
			// handle is stored before the Java constructor finishes.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached native callback for the isVideoAvailable getter.
		/// </summary>
		static Delegate cb_isVideoAvailable;
		static Delegate GetIsVideoAvailableHandler ()
		{
			if (cb_isVideoAvailable == null)
				cb_isVideoAvailable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsVideoAvailable);
			return cb_isVideoAvailable;
		}

		/// <summary>
		/// Java reads of isVideoAvailable on a managed subclass come here and go through the
		/// virtual property, so an overridden getter also answers Java.
		/// </summary>
		static bool n_IsVideoAvailable (IntPtr jnienv, IntPtr native__this)
		{
			Com.Dravevia.Mediationsdk.Model.RewardedVideoHelper __this = global::Java.Lang.Object.GetObject<Com.Dravevia.Mediationsdk.Model.RewardedVideoHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsVideoAvailable;
		}

		static IntPtr id_isVideoAvailable;
		public virtual unsafe bool IsVideoAvailable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.model']/class[@name='RewardedVideoHelper']/method[@name='isVideoAvailable' and count(parameter)=0]"
			[Register ("isVideoAvailable", "()Z", "GetIsVideoAvailableHandler")]
			get {
				// The ID is resolved once and then shared by every helper instance.
				if (id_isVideoAvailable == IntPtr.Zero)
					id_isVideoAvailable = JNIEnv.GetMethodID (class_ref, "isVideoAvailable", "()Z");
				// A subclass calling base.IsVideoAvailable takes the non-virtual branch and
				// reaches the Java getter.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isVideoAvailable);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isVideoAvailable", "()Z"));
			}
		}

		/// <summary>
		/// Cached native callback for getPlacementName.
		/// </summary>
		static Delegate cb_getPlacementName;
		static Delegate GetGetPlacementNameHandler ()
		{
			if (cb_getPlacementName == null)
				cb_getPlacementName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPlacementName);
			return cb_getPlacementName;
		}

		/// <summary>
		/// The managed value is turned into a new Java string, and its local reference is returned
		/// to Java as the method's result.
		/// </summary>
		static IntPtr n_GetPlacementName (IntPtr jnienv, IntPtr native__this)
		{
			Com.Dravevia.Mediationsdk.Model.RewardedVideoHelper __this = global::Java.Lang.Object.GetObject<Com.Dravevia.Mediationsdk.Model.RewardedVideoHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PlacementName);
		}

		/// <summary>
		/// Cached native callback for setPlacementName.
		/// </summary>
		static Delegate cb_setPlacementName_Ljava_lang_String_;
		static Delegate GetSetPlacementName_Ljava_lang_String_Handler ()
		{
			if (cb_setPlacementName_Ljava_lang_String_ == null)
				cb_setPlacementName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPlacementName_Ljava_lang_String_);
			return cb_setPlacementName_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string into a .NET string before the setter runs. The Java reference is
		/// borrowed and not deleted.
		/// </summary>
		static void n_SetPlacementName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Dravevia.Mediationsdk.Model.RewardedVideoHelper __this = global::Java.Lang.Object.GetObject<Com.Dravevia.Mediationsdk.Model.RewardedVideoHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PlacementName = p0;
		}

		/// <summary>
		/// Getter and setter IDs are cached separately, and each is resolved on its first use.
		/// </summary>
		static IntPtr id_getPlacementName;
		static IntPtr id_setPlacementName_Ljava_lang_String_;
		public virtual unsafe string PlacementName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.model']/class[@name='RewardedVideoHelper']/method[@name='getPlacementName' and count(parameter)=0]"
			[Register ("getPlacementName", "()Ljava/lang/String;", "GetGetPlacementNameHandler")]
			get {
				if (id_getPlacementName == IntPtr.Zero)
					id_getPlacementName = JNIEnv.GetMethodID (class_ref, "getPlacementName", "()Ljava/lang/String;");
				// TransferLocalRef lets GetString copy the returned Java string and then release
				// its local reference, so repeated reads do not leak.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getPlacementName), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPlacementName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.model']/class[@name='RewardedVideoHelper']/method[@name='setPlacementName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPlacementName", "(Ljava/lang/String;)V", "GetSetPlacementName_Ljava_lang_String_Handler")]
			set {
				if (id_setPlacementName_Ljava_lang_String_ == IntPtr.Zero)
					id_setPlacementName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPlacementName", "(Ljava/lang/String;)V");
				// A temporary Java string is made for the new value and deleted in the finally,
				// even if the setter throws.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// Same dispatch choice as the getter, so an overridden setter can call base to
					// reach Java.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setPlacementName_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPlacementName", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Cached native callback for canShowVideoInCurrentSession.
		/// </summary>
		static Delegate cb_canShowVideoInCurrentSession;
		static Delegate GetCanShowVideoInCurrentSessionHandler ()
		{
			if (cb_canShowVideoInCurrentSession == null)
				cb_canShowVideoInCurrentSession = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CanShowVideoInCurrentSession);
			return cb_canShowVideoInCurrentSession;
		}

		/// <summary>
		/// Forwards Java calls to the virtual CanShowVideoInCurrentSession, so a managed override
		/// decides the answer.
		/// </summary>
		static bool n_CanShowVideoInCurrentSession (IntPtr jnienv, IntPtr native__this)
		{
			Com.Dravevia.Mediationsdk.Model.RewardedVideoHelper __this = global::Java.Lang.Object.GetObject<Com.Dravevia.Mediationsdk.Model.RewardedVideoHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanShowVideoInCurrentSession ();
		}

		static IntPtr id_canShowVideoInCurrentSession;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.model']/class[@name='RewardedVideoHelper']/method[@name='canShowVideoInCurrentSession' and count(parameter)=0]"
		[Register ("canShowVideoInCurrentSession", "()Z", "GetCanShowVideoInCurrentSessionHandler")]
		public virtual unsafe bool CanShowVideoInCurrentSession ()
		{
			// No arguments are needed; the boolean comes straight from the Java method.
			if (id_canShowVideoInCurrentSession == IntPtr.Zero)
				id_canShowVideoInCurrentSession = JNIEnv.GetMethodID (class_ref, "canShowVideoInCurrentSession", "()Z");
			// Exact type: virtual call. Subclass: non-virtual call on the bound class.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_canShowVideoInCurrentSession);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "canShowVideoInCurrentSession", "()Z"));
		}

		/// <summary>
		/// Cached native callback for increaseCurrentVideo.
		/// </summary>
		static Delegate cb_increaseCurrentVideo;
		static Delegate GetIncreaseCurrentVideoHandler ()
		{
			if (cb_increaseCurrentVideo == null)
				cb_increaseCurrentVideo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IncreaseCurrentVideo);
			return cb_increaseCurrentVideo;
		}

		/// <summary>
		/// Returns the managed method's boolean to Java unchanged.
		/// </summary>
		static bool n_IncreaseCurrentVideo (IntPtr jnienv, IntPtr native__this)
		{
			Com.Dravevia.Mediationsdk.Model.RewardedVideoHelper __this = global::Java.Lang.Object.GetObject<Com.Dravevia.Mediationsdk.Model.RewardedVideoHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IncreaseCurrentVideo ();
		}

		static IntPtr id_increaseCurrentVideo;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.model']/class[@name='RewardedVideoHelper']/method[@name='increaseCurrentVideo' and count(parameter)=0]"
		[Register ("increaseCurrentVideo", "()Z", "GetIncreaseCurrentVideoHandler")]
		public virtual unsafe bool IncreaseCurrentVideo ()
		{
			// The ID is resolved on the first call. The returned boolean is whatever the Java
			// method reports, passed through as is.
			if (id_increaseCurrentVideo == IntPtr.Zero)
				id_increaseCurrentVideo = JNIEnv.GetMethodID (class_ref, "increaseCurrentVideo", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_increaseCurrentVideo);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "increaseCurrentVideo", "()Z"));
		}

		/// <summary>
		/// Cached native callback for reset.
		/// </summary>
		static Delegate cb_reset;
		static Delegate GetResetHandler ()
		{
			if (cb_reset == null)
				cb_reset = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Reset);
			return cb_reset;
		}

		/// <summary>
		/// Forwards Java calls to reset to the virtual Reset.
		/// </summary>
		static void n_Reset (IntPtr jnienv, IntPtr native__this)
		{
			Com.Dravevia.Mediationsdk.Model.RewardedVideoHelper __this = global::Java.Lang.Object.GetObject<Com.Dravevia.Mediationsdk.Model.RewardedVideoHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reset ();
		}

		static IntPtr id_reset;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.model']/class[@name='RewardedVideoHelper']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()V", "GetResetHandler")]
		public virtual unsafe void Reset ()
		{
			// reset takes no arguments, so no JValue array is built.
			if (id_reset == IntPtr.Zero)
				id_reset = JNIEnv.GetMethodID (class_ref, "reset", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_reset);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "reset", "()V"));
		}

		/// <summary>
		/// Cached native callback for setMaxVideo.
		/// </summary>
		static Delegate cb_setMaxVideo_I;
		static Delegate GetSetMaxVideo_IHandler ()
		{
			if (cb_setMaxVideo_I == null)
				cb_setMaxVideo_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMaxVideo_I);
			return cb_setMaxVideo_I;
		}

		/// <summary>
		/// The int arrives from Java as a plain value, with no reference to wrap or release.
		/// </summary>
		static void n_SetMaxVideo_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Com.Dravevia.Mediationsdk.Model.RewardedVideoHelper __this = global::Java.Lang.Object.GetObject<Com.Dravevia.Mediationsdk.Model.RewardedVideoHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMaxVideo (p0);
		}

		static IntPtr id_setMaxVideo_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.model']/class[@name='RewardedVideoHelper']/method[@name='setMaxVideo' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setMaxVideo", "(I)V", "GetSetMaxVideo_IHandler")]
		public virtual unsafe void SetMaxVideo (int p0)
		{
			if (id_setMaxVideo_I == IntPtr.Zero)
				id_setMaxVideo_I = JNIEnv.GetMethodID (class_ref, "setMaxVideo", "(I)V");
			// The int is passed to Java unchanged, and no range is checked on this side.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setMaxVideo_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxVideo", "(I)V"), __args);
		}

		/// <summary>
		/// Cached native callback for setVideoAvailability, whose Java signature takes and returns
		/// a boolean.
		/// </summary>
		static Delegate cb_setVideoAvailability_Z;
		static Delegate GetSetVideoAvailability_ZHandler ()
		{
			if (cb_setVideoAvailability_Z == null)
				cb_setVideoAvailability_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, bool>) n_SetVideoAvailability_Z);
			return cb_setVideoAvailability_Z;
		}

		/// <summary>
		/// Passes the boolean in both directions with no conversion beyond JNI's.
		/// </summary>
		static bool n_SetVideoAvailability_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Com.Dravevia.Mediationsdk.Model.RewardedVideoHelper __this = global::Java.Lang.Object.GetObject<Com.Dravevia.Mediationsdk.Model.RewardedVideoHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetVideoAvailability (p0);
		}

		static IntPtr id_setVideoAvailability_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.model']/class[@name='RewardedVideoHelper']/method[@name='setVideoAvailability' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setVideoAvailability", "(Z)Z", "GetSetVideoAvailability_ZHandler")]
		public virtual unsafe bool SetVideoAvailability (bool p0)
		{
			// The ID is cached after the first call and reused by all instances.
			if (id_setVideoAvailability_Z == IntPtr.Zero)
				id_setVideoAvailability_Z = JNIEnv.GetMethodID (class_ref, "setVideoAvailability", "(Z)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The Java method's boolean result is returned directly on both dispatch paths.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_setVideoAvailability_Z, __args);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVideoAvailability", "(Z)Z"), __args);
		}

	}

}
#pragma warning restore 1591
