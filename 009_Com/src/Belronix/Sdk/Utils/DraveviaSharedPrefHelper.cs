/*
 * Lets managed code read and change a Java helper object's session list, keys, flags and
 * per-product strings through JNI, and lets Java call back into managed overrides of those
 * members. Each bound Java method has two paths: a public member that caches a JNI method ID and
 * calls into Java, and a static n_ callback with a lazily built delegate that Java reaches when a
 * managed subclass overrides that member. Every instance member picks a virtual or a nonvirtual
 * JNI call by comparing GetType() with ThresholdType. Instances come from the two static getters,
 * because the only constructor wraps a Java reference that already exists.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;
using Java.Interop;

namespace Com.Belronix.Sdk.Utils {
	/// <summary>
	/// Register binds this managed type to the Java class by its JNI name. DoNotGenerateAcw=true
	/// stops a Java callable wrapper from being generated for this type, so the Java class has to
	/// be present in the app already, or FindClass fails on first use.
	/// </summary>
	[global::Android.Runtime.Register ("com/belronix/sdk/utils/DraveviaSharedPrefHelper", DoNotGenerateAcw=true)]
	public class DraveviaSharedPrefHelper : global::Java.Lang.Object {
		/// <summary>
		/// Class handle cached by JNIEnv.FindClass on first access. Every method-ID lookup below
		/// resolves against it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Passing java_class_handle by ref lets FindClass look the class up once and return the
		/// stored handle on later calls.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// A failed lookup here makes every member of the class fail, because each one
				// reaches Java through class_ref or ThresholdClass.
				return JNIEnv.FindClass ("com/belronix/sdk/utils/DraveviaSharedPrefHelper", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class whose own implementation the nonvirtual calls target when the instance is a
		/// managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each member compares GetType() with this value. For an instance of exactly this type
		/// they are equal, so the member makes a normal virtual call. For a managed subclass such
		/// as class Sub : DraveviaSharedPrefHelper, GetType() is Sub, so the member calls the Java
		/// method nonvirtually. A Sub override that calls base then runs the Java code directly
		/// instead of being dispatched back into Sub, which would recurse.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (DraveviaSharedPrefHelper); }
		}

		/// <summary>
		/// The runtime calls this to wrap an existing Java reference, and transfer states whether
		/// the wrapper takes ownership of it. No constructor here creates a Java object.
		/// </summary>
		protected DraveviaSharedPrefHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holding the delegate in a static field builds it once and keeps it reachable while Java
		/// may still call it. A delegate that the garbage collector reclaimed could not be called
		/// from Java.
		/// </summary>
		static Delegate cb_getBackButtonState;
#pragma warning disable 0169
		/// <summary>
		/// Reached only by name, through the connector string in the Register attribute on the
		/// BackButtonState getter, when the runtime registers native methods for a managed subclass
		/// that overrides the property. No C# code here calls it.
		/// </summary>
		static Delegate GetGetBackButtonStateHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetBackButtonState with the runtime's
			// exception handling, so a managed exception is caught at the JNI boundary and does
			// not unwind through Java frames.
			if (cb_getBackButtonState == null)
				cb_getBackButtonState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBackButtonState);
			return cb_getBackButtonState;
		}

		/// <summary>
		/// Entry point from Java into managed code. jnienv and native__this are raw JNI values, and
		/// the returned IntPtr is a JNI reference that goes back to the Java caller.
		/// </summary>
		static IntPtr n_GetBackButtonState (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer applies because native__this belongs to the current JNI call frame and
			// must not be deleted here. GetObject returns the managed peer, so the property read
			// below runs the subclass override.
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a new local reference to the enum object's Java side. The
			// wrapper's own handle stays valid.
			return JNIEnv.ToLocalJniHandle (__this.BackButtonState);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero means the method ID has not been looked up yet. Two threads that race on the first
		/// lookup both store the same ID, so the race does no harm.
		/// </summary>
		static IntPtr id_getBackButtonState;
		/// <summary>
		/// Exposed as a read-only property. The only setter, SetBackButtonState, takes a string
		/// rather than this enum type, so there is nothing to pair with a setter accessor.
		/// </summary>
		public virtual global::Com.Belronix.Sdk.Data.SSAEnums.BackButtonState BackButtonState {
			// Signature "()L…SSAEnums$BackButtonState;" means no arguments and a return of the
			// nested Java enum. The third argument names the handler getter above.
			[Register ("getBackButtonState", "()Lcom/belronix/sdk/data/SSAEnums$BackButtonState;", "GetGetBackButtonStateHandler")]
			get {
				if (id_getBackButtonState == IntPtr.Zero)
					id_getBackButtonState = JNIEnv.GetMethodID (class_ref, "getBackButtonState", "()Lcom/belronix/sdk/data/SSAEnums$BackButtonState;");
				// The nonvirtual branch looks the method ID up against ThresholdClass on every
				// call and does not cache it. In both branches TransferLocalRef lets GetObject
				// release the local reference returned by the call once the object is wrapped.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.BackButtonState> (JNIEnv.CallObjectMethod  (Handle, id_getBackButtonState), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.BackButtonState> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBackButtonState", "()Lcom/belronix/sdk/data/SSAEnums$BackButtonState;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback for ConnectionRetries overrides, built once like cb_getBackButtonState.
		/// </summary>
		static Delegate cb_getConnectionRetries;
#pragma warning disable 0169
		static Delegate GetGetConnectionRetriesHandler ()
		{
			if (cb_getConnectionRetries == null)
				cb_getConnectionRetries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConnectionRetries);
			return cb_getConnectionRetries;
		}

		/// <summary>
		/// Java's getConnectionRetries returns a String ("()Ljava/lang/String;"), so the callback
		/// converts the override's managed string back into a Java string.
		/// </summary>
		static IntPtr n_GetConnectionRetries (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a local reference that is returned to Java, which takes ownership
			// of it. It is not deleted here.
			return JNIEnv.NewString (__this.ConnectionRetries);
		}
#pragma warning restore 0169

		static IntPtr id_getConnectionRetries;
		/// <summary>
		/// Typed as string because the Java signature returns java.lang.String. Callers that need a
		/// number have to parse the value themselves.
		/// </summary>
		public virtual string ConnectionRetries {
			[Register ("getConnectionRetries", "()Ljava/lang/String;", "GetGetConnectionRetriesHandler")]
			get {
				if (id_getConnectionRetries == IntPtr.Zero)
					id_getConnectionRetries = JNIEnv.GetMethodID (class_ref, "getConnectionRetries", "()Ljava/lang/String;");
				// GetString with TransferLocalRef copies the Java string into a managed string and
				// deletes the local reference, so repeated reads do not fill the local reference
				// table.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getConnectionRetries), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getConnectionRetries", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Getter callback for CurrentSDKVersion. The setter has its own delegate, since Java sees
		/// two separate methods.
		/// </summary>
		static Delegate cb_getCurrentSDKVersion;
#pragma warning disable 0169
		static Delegate GetGetCurrentSDKVersionHandler ()
		{
			if (cb_getCurrentSDKVersion == null)
				cb_getCurrentSDKVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentSDKVersion);
			return cb_getCurrentSDKVersion;
		}

		static IntPtr n_GetCurrentSDKVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CurrentSDKVersion);
		}
#pragma warning restore 0169

		/// <summary>
		/// The setter callback needs a separate delegate because setCurrentSDKVersion has a
		/// different signature, (Ljava/lang/String;)V, from the getter.
		/// </summary>
		static Delegate cb_setCurrentSDKVersion_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCurrentSDKVersion_Ljava_lang_String_Handler ()
		{
			if (cb_setCurrentSDKVersion_Ljava_lang_String_ == null)
				cb_setCurrentSDKVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCurrentSDKVersion_Ljava_lang_String_);
			return cb_setCurrentSDKVersion_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls setCurrentSDKVersion on a managed subclass that overrides the
		/// property's setter.
		/// </summary>
		static void n_SetCurrentSDKVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer copies the argument's text and leaves its reference alone, because the
			// JNI frame owns argument references.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CurrentSDKVersion = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter map to two Java methods, so each keeps its own cached method ID.
		/// </summary>
		static IntPtr id_getCurrentSDKVersion;
		static IntPtr id_setCurrentSDKVersion_Ljava_lang_String_;
		/// <summary>
		/// unsafe is needed because the setter builds its argument array with stackalloc.
		/// </summary>
		public virtual unsafe string CurrentSDKVersion {
			[Register ("getCurrentSDKVersion", "()Ljava/lang/String;", "GetGetCurrentSDKVersionHandler")]
			get {
				if (id_getCurrentSDKVersion == IntPtr.Zero)
					id_getCurrentSDKVersion = JNIEnv.GetMethodID (class_ref, "getCurrentSDKVersion", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCurrentSDKVersion), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentSDKVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Signature "(Ljava/lang/String;)V" takes one String and returns void. The connector
			// names the setter handler defined above.
			[Register ("setCurrentSDKVersion", "(Ljava/lang/String;)V", "GetSetCurrentSDKVersion_Ljava_lang_String_Handler")]
			set {
				if (id_setCurrentSDKVersion_Ljava_lang_String_ == IntPtr.Zero)
					id_setCurrentSDKVersion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCurrentSDKVersion", "(Ljava/lang/String;)V");
				// The Java string is created before the try block, so the finally only ever
				// deletes a reference that exists.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// The one-slot argument array lives on the stack and needs no freeing. It is
					// filled in the same order as the signature's parameters.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCurrentSDKVersion_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCurrentSDKVersion", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Runs even if the Java call throws. Without it each assignment would leave
					// one local reference behind until the thread returns to Java.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Boolean callbacks need no reference marshaling. JNI's Z maps straight to bool in the
		/// delegate type Func&lt;IntPtr, IntPtr, bool&gt;.
		/// </summary>
		static Delegate cb_getReportAppStarted;
#pragma warning disable 0169
		static Delegate GetGetReportAppStartedHandler ()
		{
			if (cb_getReportAppStarted == null)
				cb_getReportAppStarted = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetReportAppStarted);
			return cb_getReportAppStarted;
		}

		/// <summary>
		/// Returns the override's bool value directly. Nothing is allocated on the Java side.
		/// </summary>
		static bool n_GetReportAppStarted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReportAppStarted;
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate delegate for setReportAppStarted, whose signature is (Z)V: one boolean argument
		/// and a void return.
		/// </summary>
		static Delegate cb_setReportAppStarted_Z;
#pragma warning disable 0169
		static Delegate GetSetReportAppStarted_ZHandler ()
		{
			if (cb_setReportAppStarted_Z == null)
				cb_setReportAppStarted_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetReportAppStarted_Z);
			return cb_setReportAppStarted_Z;
		}

		/// <summary>
		/// Passes Java's boolean argument straight to the managed setter override.
		/// </summary>
		static void n_SetReportAppStarted_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReportAppStarted = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getReportAppStarted;
		static IntPtr id_setReportAppStarted_Z;
		/// <summary>
		/// ReportAppStarted is the only read-write boolean here that is bound as a property.
		/// SetShouldRegisterSessions has no bound getter.
		/// </summary>
		public virtual unsafe bool ReportAppStarted {
			[Register ("getReportAppStarted", "()Z", "GetGetReportAppStartedHandler")]
			get {
				if (id_getReportAppStarted == IntPtr.Zero)
					id_getReportAppStarted = JNIEnv.GetMethodID (class_ref, "getReportAppStarted", "()Z");
				// CallBooleanMethod returns the Java boolean as bool, so unlike the object getters
				// there is no local reference to release.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_getReportAppStarted);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReportAppStarted", "()Z"));
			}
			[Register ("setReportAppStarted", "(Z)V", "GetSetReportAppStarted_ZHandler")]
			set {
				if (id_setReportAppStarted_Z == IntPtr.Zero)
					id_setReportAppStarted_Z = JNIEnv.GetMethodID (class_ref, "setReportAppStarted", "(Z)V");
				// A JValue built from a bool carries the primitive value. No reference is created,
				// so this setter needs no try/finally.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setReportAppStarted_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReportAppStarted", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Callback for SDKDownloadUrl overrides. This getter has no bound setter.
		/// </summary>
		static Delegate cb_getSDKDownloadUrl;
#pragma warning disable 0169
		static Delegate GetGetSDKDownloadUrlHandler ()
		{
			if (cb_getSDKDownloadUrl == null)
				cb_getSDKDownloadUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSDKDownloadUrl);
			return cb_getSDKDownloadUrl;
		}

		/// <summary>
		/// Converts the override's string into a new Java string for the caller, as the other
		/// string callbacks do.
		/// </summary>
		static IntPtr n_GetSDKDownloadUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SDKDownloadUrl);
		}
#pragma warning restore 0169

		static IntPtr id_getSDKDownloadUrl;
		/// <summary>
		/// Read-only string property resolved through getSDKDownloadUrl. Its reference handling
		/// matches ConnectionRetries.
		/// </summary>
		public virtual string SDKDownloadUrl {
			[Register ("getSDKDownloadUrl", "()Ljava/lang/String;", "GetGetSDKDownloadUrlHandler")]
			get {
				if (id_getSDKDownloadUrl == IntPtr.Zero)
					id_getSDKDownloadUrl = JNIEnv.GetMethodID (class_ref, "getSDKDownloadUrl", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSDKDownloadUrl), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSDKDownloadUrl", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback for SearchKeys. Java expects a java.util.List back.
		/// </summary>
		static Delegate cb_getSearchKeys;
#pragma warning disable 0169
		static Delegate GetGetSearchKeysHandler ()
		{
			if (cb_getSearchKeys == null)
				cb_getSearchKeys = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSearchKeys);
			return cb_getSearchKeys;
		}

		static IntPtr n_GetSearchKeys (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList<string>.ToLocalJniHandle turns the IList returned by the override into a
			// Java list reference for the Java caller.
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.SearchKeys);
		}
#pragma warning restore 0169

		static IntPtr id_getSearchKeys;
		/// <summary>
		/// Comes back as a list of strings. The write method, SetSearchKeys, takes one string, so
		/// the shape that is read and the shape that is written differ.
		/// </summary>
		public virtual global::System.Collections.Generic.IList<string> SearchKeys {
			[Register ("getSearchKeys", "()Ljava/util/List;", "GetGetSearchKeysHandler")]
			get {
				if (id_getSearchKeys == IntPtr.Zero)
					id_getSearchKeys = JNIEnv.GetMethodID (class_ref, "getSearchKeys", "()Ljava/util/List;");
				// FromJniHandle wraps the returned java.util.List as an IList<string> and takes
				// over the local reference through TransferLocalRef.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSearchKeys), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSearchKeys", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback for Sessions overrides, which return an org.json.JSONArray.
		/// </summary>
		static Delegate cb_getSessions;
#pragma warning disable 0169
		static Delegate GetGetSessionsHandler ()
		{
			if (cb_getSessions == null)
				cb_getSessions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSessions);
			return cb_getSessions;
		}

		static IntPtr n_GetSessions (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's JSONArray wrapper is handed back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Sessions);
		}
#pragma warning restore 0169

		static IntPtr id_getSessions;
		/// <summary>
		/// Returns the JSONArray that the Java getter produces, wrapped as Org.Json.JSONArray.
		/// Sessions are added one at a time through AddSession and removed all together through
		/// DeleteSessions.
		/// </summary>
		public virtual global::Org.Json.JSONArray Sessions {
			[Register ("getSessions", "()Lorg/json/JSONArray;", "GetGetSessionsHandler")]
			get {
				if (id_getSessions == IntPtr.Zero)
					id_getSessions = JNIEnv.GetMethodID (class_ref, "getSessions", "()Lorg/json/JSONArray;");
				// GetObject wraps the returned reference and releases the local reference through
				// TransferLocalRef.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (JNIEnv.CallObjectMethod  (Handle, id_getSessions), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSessions", "()Lorg/json/JSONArray;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for the static, no-argument getDraveviaPrefHelper. It is kept apart from the
		/// Context overload because the two JNI signatures differ.
		/// </summary>
		static IntPtr id_getDraveviaPrefHelper;
		/// <summary>
		/// Static members cannot be overridden, so this getter has no ThresholdType check and no n_
		/// callback in this class.
		/// </summary>
		public static global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper DraveviaPrefHelper {
			[Register ("getDraveviaPrefHelper", "()Lcom/belronix/sdk/utils/DraveviaSharedPrefHelper;", "GetGetDraveviaPrefHelperHandler")]
			get {
				if (id_getDraveviaPrefHelper == IntPtr.Zero)
					id_getDraveviaPrefHelper = JNIEnv.GetStaticMethodID (class_ref, "getDraveviaPrefHelper", "()Lcom/belronix/sdk/utils/DraveviaSharedPrefHelper;");
				// Called on class_ref rather than on an instance Handle. The result is wrapped as
				// a DraveviaSharedPrefHelper, which goes through the protected IntPtr constructor
				// when no managed peer exists yet.
				return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getDraveviaPrefHelper), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback for AddSession overrides. Its signature takes one SSASession object and returns
		/// void.
		/// </summary>
		static Delegate cb_addSession_Lcom_belronix_sdk_data_SSASession_;
#pragma warning disable 0169
		static Delegate GetAddSession_Lcom_belronix_sdk_data_SSASession_Handler ()
		{
			if (cb_addSession_Lcom_belronix_sdk_data_SSASession_ == null)
				cb_addSession_Lcom_belronix_sdk_data_SSASession_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddSession_Lcom_belronix_sdk_data_SSASession_);
			return cb_addSession_Lcom_belronix_sdk_data_SSASession_;
		}

		static void n_AddSession_Lcom_belronix_sdk_data_SSASession_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This GetObject overload takes no jnienv. DoNotTransfer leaves the argument reference
			// to the JNI frame.
			global::Com.Belronix.Sdk.Data.SSASession p0 = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSASession> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddSession (p0);
		}
#pragma warning restore 0169

		static IntPtr id_addSession_Lcom_belronix_sdk_data_SSASession_;
		/// <summary>
		/// Passes an SSASession object to Java's addSession. The object is sent by its existing
		/// handle, so no local reference is created and there is nothing to delete afterwards.
		/// </summary>
		[Register ("addSession", "(Lcom/belronix/sdk/data/SSASession;)V", "GetAddSession_Lcom_belronix_sdk_data_SSASession_Handler")]
		public virtual unsafe void AddSession (global::Com.Belronix.Sdk.Data.SSASession p0)
		{
			if (id_addSession_Lcom_belronix_sdk_data_SSASession_ == IntPtr.Zero)
				id_addSession_Lcom_belronix_sdk_data_SSASession_ = JNIEnv.GetMethodID (class_ref, "addSession", "(Lcom/belronix/sdk/data/SSASession;)V");
			JValue* __args = stackalloc JValue [1];
			// JValue(p0) carries p0's Java handle. p0 stays reachable as a parameter until the
			// call returns.
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_addSession_Lcom_belronix_sdk_data_SSASession_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addSession", "(Lcom/belronix/sdk/data/SSASession;)V"), __args);
		}

		/// <summary>
		/// Callback for DeleteSessions overrides. It has no arguments and no return value.
		/// </summary>
		static Delegate cb_deleteSessions;
#pragma warning disable 0169
		static Delegate GetDeleteSessionsHandler ()
		{
			if (cb_deleteSessions == null)
				cb_deleteSessions = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DeleteSessions);
			return cb_deleteSessions;
		}

		static void n_DeleteSessions (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DeleteSessions ();
		}
#pragma warning restore 0169

		static IntPtr id_deleteSessions;
		/// <summary>
		/// Calls Java's deleteSessions with no arguments, so neither an argument array nor cleanup
		/// is needed.
		/// </summary>
		[Register ("deleteSessions", "()V", "GetDeleteSessionsHandler")]
		public virtual void DeleteSessions ()
		{
			if (id_deleteSessions == IntPtr.Zero)
				id_deleteSessions = JNIEnv.GetMethodID (class_ref, "deleteSessions", "()V");
			// The argument-free CallVoidMethod overload is used because the signature is ()V.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_deleteSessions);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deleteSessions", "()V"));
		}

		/// <summary>
		/// Callback for GetApplicationKey overrides. It takes a ProductType enum object and returns
		/// a string.
		/// </summary>
		static Delegate cb_getApplicationKey_Lcom_belronix_sdk_data_SSAEnums_ProductType_;
#pragma warning disable 0169
		static Delegate GetGetApplicationKey_Lcom_belronix_sdk_data_SSAEnums_ProductType_Handler ()
		{
			if (cb_getApplicationKey_Lcom_belronix_sdk_data_SSAEnums_ProductType_ == null)
				cb_getApplicationKey_Lcom_belronix_sdk_data_SSAEnums_ProductType_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetApplicationKey_Lcom_belronix_sdk_data_SSAEnums_ProductType_);
			return cb_getApplicationKey_Lcom_belronix_sdk_data_SSAEnums_ProductType_;
		}

		static IntPtr n_GetApplicationKey_Lcom_belronix_sdk_data_SSAEnums_ProductType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The enum argument is wrapped as its managed ProductType peer so that the override
			// receives a typed value.
			global::Com.Belronix.Sdk.Data.SSAEnums.ProductType p0 = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.ProductType> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetApplicationKey (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getApplicationKey_Lcom_belronix_sdk_data_SSAEnums_ProductType_;
		/// <summary>
		/// Looks up the string stored for one ProductType through Java's getApplicationKey.
		/// SetApplicationKey takes the same enum type as its second argument.
		/// </summary>
		[Register ("getApplicationKey", "(Lcom/belronix/sdk/data/SSAEnums$ProductType;)Ljava/lang/String;", "GetGetApplicationKey_Lcom_belronix_sdk_data_SSAEnums_ProductType_Handler")]
		public virtual unsafe string GetApplicationKey (global::Com.Belronix.Sdk.Data.SSAEnums.ProductType p0)
		{
			if (id_getApplicationKey_Lcom_belronix_sdk_data_SSAEnums_ProductType_ == IntPtr.Zero)
				id_getApplicationKey_Lcom_belronix_sdk_data_SSAEnums_ProductType_ = JNIEnv.GetMethodID (class_ref, "getApplicationKey", "(Lcom/belronix/sdk/data/SSAEnums$ProductType;)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			// The enum travels by its own Java handle, so unlike the string arguments there is no
			// local reference to delete.
			__args [0] = new JValue (p0);
			string __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getApplicationKey_Lcom_belronix_sdk_data_SSAEnums_ProductType_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getApplicationKey", "(Lcom/belronix/sdk/data/SSAEnums$ProductType;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);

			return __ret;
		}

		/// <summary>
		/// Callback for GetCampaignLastUpdate overrides, whose signature is String in and String
		/// out.
		/// </summary>
		static Delegate cb_getCampaignLastUpdate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetCampaignLastUpdate_Ljava_lang_String_Handler ()
		{
			if (cb_getCampaignLastUpdate_Ljava_lang_String_ == null)
				cb_getCampaignLastUpdate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCampaignLastUpdate_Ljava_lang_String_);
			return cb_getCampaignLastUpdate_Ljava_lang_String_;
		}

		/// <summary>
		/// The argument string is copied in with DoNotTransfer, and the result is returned as a new
		/// Java string that Java then owns.
		/// </summary>
		static IntPtr n_GetCampaignLastUpdate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetCampaignLastUpdate (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getCampaignLastUpdate_Ljava_lang_String_;
		/// <summary>
		/// Passes a string key to Java's getCampaignLastUpdate and returns its string result.
		/// SetCampaignLastUpdate takes the same key type as its first argument.
		/// </summary>
		[Register ("getCampaignLastUpdate", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetCampaignLastUpdate_Ljava_lang_String_Handler")]
		public virtual unsafe string GetCampaignLastUpdate (string p0)
		{
			if (id_getCampaignLastUpdate_Ljava_lang_String_ == IntPtr.Zero)
				id_getCampaignLastUpdate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getCampaignLastUpdate", "(Ljava/lang/String;)Ljava/lang/String;");
			// The key becomes a local Java string that the finally below releases. The result's
			// reference is released separately by GetString through TransferLocalRef.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				string __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCampaignLastUpdate_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCampaignLastUpdate", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
				// The return inside the try still lets the finally delete native_p0 before control
				// leaves the method.
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method ID for the Context overload of getDraveviaPrefHelper. It is cached in its own
		/// field because its signature differs from the no-argument getter.
		/// </summary>
		static IntPtr id_getDraveviaPrefHelper_Landroid_content_Context_;
		/// <summary>
		/// The connector string is empty, so this static method has no callback path. Of the two
		/// static getters, only this one passes a Context to Java.
		/// </summary>
		[Register ("getDraveviaPrefHelper", "(Landroid/content/Context;)Lcom/belronix/sdk/utils/DraveviaSharedPrefHelper;", "")]
		public static unsafe global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper GetDraveviaPrefHelper (global::Android.Content.Context p0)
		{
			if (id_getDraveviaPrefHelper_Landroid_content_Context_ == IntPtr.Zero)
				id_getDraveviaPrefHelper_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getDraveviaPrefHelper", "(Landroid/content/Context;)Lcom/belronix/sdk/utils/DraveviaSharedPrefHelper;");
			JValue* __args = stackalloc JValue [1];
			// The Context travels by its existing handle, so no local reference needs deleting
			// after the static call.
			__args [0] = new JValue (p0);
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __ret = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getDraveviaPrefHelper_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Callback for the ProductType overload of GetUniqueId. The string overload has its own
		/// delegate further down.
		/// </summary>
		static Delegate cb_getUniqueId_Lcom_belronix_sdk_data_SSAEnums_ProductType_;
#pragma warning disable 0169
		static Delegate GetGetUniqueId_Lcom_belronix_sdk_data_SSAEnums_ProductType_Handler ()
		{
			if (cb_getUniqueId_Lcom_belronix_sdk_data_SSAEnums_ProductType_ == null)
				cb_getUniqueId_Lcom_belronix_sdk_data_SSAEnums_ProductType_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetUniqueId_Lcom_belronix_sdk_data_SSAEnums_ProductType_);
			return cb_getUniqueId_Lcom_belronix_sdk_data_SSAEnums_ProductType_;
		}

		/// <summary>
		/// Wraps the ProductType argument and returns the override's string to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetUniqueId_Lcom_belronix_sdk_data_SSAEnums_ProductType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Belronix.Sdk.Data.SSAEnums.ProductType p0 = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.ProductType> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetUniqueId (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getUniqueId_Lcom_belronix_sdk_data_SSAEnums_ProductType_;
		/// <summary>
		/// The first of two GetUniqueId overloads. JNI tells them apart only by signature,
		/// ProductType versus String, so each caches its own method ID and each has its own
		/// callback.
		/// </summary>
		[Register ("getUniqueId", "(Lcom/belronix/sdk/data/SSAEnums$ProductType;)Ljava/lang/String;", "GetGetUniqueId_Lcom_belronix_sdk_data_SSAEnums_ProductType_Handler")]
		public virtual unsafe string GetUniqueId (global::Com.Belronix.Sdk.Data.SSAEnums.ProductType p0)
		{
			if (id_getUniqueId_Lcom_belronix_sdk_data_SSAEnums_ProductType_ == IntPtr.Zero)
				id_getUniqueId_Lcom_belronix_sdk_data_SSAEnums_ProductType_ = JNIEnv.GetMethodID (class_ref, "getUniqueId", "(Lcom/belronix/sdk/data/SSAEnums$ProductType;)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			// The enum argument is passed by handle and needs no cleanup. Only the returned string
			// is converted and released.
			__args [0] = new JValue (p0);
			string __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUniqueId_Lcom_belronix_sdk_data_SSAEnums_ProductType_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUniqueId", "(Lcom/belronix/sdk/data/SSAEnums$ProductType;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);

			return __ret;
		}

		/// <summary>
		/// Delegate for the String overload of getUniqueId, kept apart from the ProductType
		/// overload's delegate.
		/// </summary>
		static Delegate cb_getUniqueId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetUniqueId_Ljava_lang_String_Handler ()
		{
			if (cb_getUniqueId_Ljava_lang_String_ == null)
				cb_getUniqueId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetUniqueId_Ljava_lang_String_);
			return cb_getUniqueId_Ljava_lang_String_;
		}

		static IntPtr n_GetUniqueId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetUniqueId (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getUniqueId_Ljava_lang_String_;
		/// <summary>
		/// Same Java name as the overload above but with the signature
		/// (Ljava/lang/String;)Ljava/lang/String;. C# overload resolution on the argument type
		/// decides which Java method is called.
		/// </summary>
		[Register ("getUniqueId", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetUniqueId_Ljava_lang_String_Handler")]
		public virtual unsafe string GetUniqueId (string p0)
		{
			if (id_getUniqueId_Ljava_lang_String_ == IntPtr.Zero)
				id_getUniqueId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getUniqueId", "(Ljava/lang/String;)Ljava/lang/String;");
			// The argument string is converted to a local Java reference and released in the
			// finally, whether or not the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				string __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUniqueId_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUniqueId", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Callback for GetUserData overrides, which read one string value by a string key.
		/// </summary>
		static Delegate cb_getUserData_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetUserData_Ljava_lang_String_Handler ()
		{
			if (cb_getUserData_Ljava_lang_String_ == null)
				cb_getUserData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetUserData_Ljava_lang_String_);
			return cb_getUserData_Ljava_lang_String_;
		}

		static IntPtr n_GetUserData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetUserData (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getUserData_Ljava_lang_String_;
		/// <summary>
		/// Passes a key to Java's getUserData and returns the string it gives back. SetUserData
		/// writes with a key and a value and reports a bool.
		/// </summary>
		[Register ("getUserData", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetUserData_Ljava_lang_String_Handler")]
		public virtual unsafe string GetUserData (string p0)
		{
			if (id_getUserData_Ljava_lang_String_ == IntPtr.Zero)
				id_getUserData_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getUserData", "(Ljava/lang/String;)Ljava/lang/String;");
			// Local reference for the key. It is deleted in the finally below after the result has
			// been copied out.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				string __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUserData_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUserData", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Callback for SetApplicationKey overrides. It unpacks a string and a ProductType enum
		/// before calling the override.
		/// </summary>
		static Delegate cb_setApplicationKey_Ljava_lang_String_Lcom_belronix_sdk_data_SSAEnums_ProductType_;
#pragma warning disable 0169
		static Delegate GetSetApplicationKey_Ljava_lang_String_Lcom_belronix_sdk_data_SSAEnums_ProductType_Handler ()
		{
			if (cb_setApplicationKey_Ljava_lang_String_Lcom_belronix_sdk_data_SSAEnums_ProductType_ == null)
				cb_setApplicationKey_Ljava_lang_String_Lcom_belronix_sdk_data_SSAEnums_ProductType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetApplicationKey_Ljava_lang_String_Lcom_belronix_sdk_data_SSAEnums_ProductType_);
			return cb_setApplicationKey_Ljava_lang_String_Lcom_belronix_sdk_data_SSAEnums_ProductType_;
		}

		static void n_SetApplicationKey_Ljava_lang_String_Lcom_belronix_sdk_data_SSAEnums_ProductType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The second argument is wrapped as its ProductType peer without taking ownership of
			// Java's reference.
			global::Com.Belronix.Sdk.Data.SSAEnums.ProductType p1 = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.ProductType> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetApplicationKey (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_setApplicationKey_Ljava_lang_String_Lcom_belronix_sdk_data_SSAEnums_ProductType_;
		/// <summary>
		/// Signature (Ljava/lang/String;L…ProductType;)V: slot 0 is the key string and slot 1 is
		/// the enum.
		/// </summary>
		[Register ("setApplicationKey", "(Ljava/lang/String;Lcom/belronix/sdk/data/SSAEnums$ProductType;)V", "GetSetApplicationKey_Ljava_lang_String_Lcom_belronix_sdk_data_SSAEnums_ProductType_Handler")]
		public virtual unsafe void SetApplicationKey (string p0, global::Com.Belronix.Sdk.Data.SSAEnums.ProductType p1)
		{
			if (id_setApplicationKey_Ljava_lang_String_Lcom_belronix_sdk_data_SSAEnums_ProductType_ == IntPtr.Zero)
				id_setApplicationKey_Ljava_lang_String_Lcom_belronix_sdk_data_SSAEnums_ProductType_ = JNIEnv.GetMethodID (class_ref, "setApplicationKey", "(Ljava/lang/String;Lcom/belronix/sdk/data/SSAEnums$ProductType;)V");
			// Only the string argument needs a new local reference. The enum in slot 1 is passed
			// by its own handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setApplicationKey_Ljava_lang_String_Lcom_belronix_sdk_data_SSAEnums_ProductType_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setApplicationKey", "(Ljava/lang/String;Lcom/belronix/sdk/data/SSAEnums$ProductType;)V"), __args);
			} finally {
				// Deletes just the one reference this method created.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Callback for SetBackButtonState. It receives a string, not the BackButtonState enum that
		/// the getter returns.
		/// </summary>
		static Delegate cb_setBackButtonState_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetBackButtonState_Ljava_lang_String_Handler ()
		{
			if (cb_setBackButtonState_Ljava_lang_String_ == null)
				cb_setBackButtonState_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBackButtonState_Ljava_lang_String_);
			return cb_setBackButtonState_Ljava_lang_String_;
		}

		static void n_SetBackButtonState_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetBackButtonState (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setBackButtonState_Ljava_lang_String_;
		/// <summary>
		/// Takes the back-button state as a string, so any conversion to the enum that
		/// BackButtonState returns happens on the Java side.
		/// </summary>
		[Register ("setBackButtonState", "(Ljava/lang/String;)V", "GetSetBackButtonState_Ljava_lang_String_Handler")]
		public virtual unsafe void SetBackButtonState (string p0)
		{
			if (id_setBackButtonState_Ljava_lang_String_ == IntPtr.Zero)
				id_setBackButtonState_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBackButtonState", "(Ljava/lang/String;)V");
			// Local Java string for the argument, released in the finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setBackButtonState_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBackButtonState", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Callback for SetCampaignLastUpdate overrides. Both arguments are copied from Java
		/// strings with DoNotTransfer.
		/// </summary>
		static Delegate cb_setCampaignLastUpdate_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCampaignLastUpdate_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setCampaignLastUpdate_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setCampaignLastUpdate_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCampaignLastUpdate_Ljava_lang_String_Ljava_lang_String_);
			return cb_setCampaignLastUpdate_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_SetCampaignLastUpdate_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetCampaignLastUpdate (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_setCampaignLastUpdate_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Stores a string against a string key through Java's setCampaignLastUpdate.
		/// GetCampaignLastUpdate reads with the same key type.
		/// </summary>
		[Register ("setCampaignLastUpdate", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetCampaignLastUpdate_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCampaignLastUpdate (string p0, string p1)
		{
			if (id_setCampaignLastUpdate_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setCampaignLastUpdate_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCampaignLastUpdate", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Both strings are created before the try, so the finally can delete them both.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				// Slots follow the signature order. For SetCampaignLastUpdate("a", "b"), slot 0
				// holds "a" and slot 1 holds "b".
				__args [1] = new JValue (native_p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setCampaignLastUpdate_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCampaignLastUpdate", "(Ljava/lang/String;Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Each argument reference is released on its own, and their order does not matter.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate type Func&lt;IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool&gt; is jnienv, this,
		/// three strings and a bool result, matching the signature (String, String, String)Z.
		/// </summary>
		static Delegate cb_setLatestCompeltionsTime_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetLatestCompeltionsTime_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setLatestCompeltionsTime_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setLatestCompeltionsTime_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_SetLatestCompeltionsTime_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_setLatestCompeltionsTime_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the three Java strings into managed strings and returns the override's bool
		/// straight to Java.
		/// </summary>
		static bool n_SetLatestCompeltionsTime_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetLatestCompeltionsTime (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_setLatestCompeltionsTime_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Sends three strings to Java's setLatestCompeltionsTime and returns the boolean that Java
		/// reports.
		/// </summary>
		[Register ("setLatestCompeltionsTime", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z", "GetSetLatestCompeltionsTime_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetLatestCompeltionsTime (string p0, string p1, string p2)
		{
			if (id_setLatestCompeltionsTime_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setLatestCompeltionsTime_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLatestCompeltionsTime", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Three local references are created here, one per argument, and each one is deleted
			// in the finally.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Three JValue slots are filled in signature order. For ("x", "y", "z"), slot 0 is
				// "x", slot 1 is "y" and slot 2 is "z".
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				bool __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod  (Handle, id_setLatestCompeltionsTime_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLatestCompeltionsTime", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z"), __args);
				// The bool result is a primitive, so unlike string results there is no returned
				// reference to release.
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Callback for SetSSABCParameters overrides, which take one SSABCParameters object.
		/// </summary>
		static Delegate cb_setSSABCParameters_Lcom_belronix_sdk_data_SSABCParameters_;
#pragma warning disable 0169
		static Delegate GetSetSSABCParameters_Lcom_belronix_sdk_data_SSABCParameters_Handler ()
		{
			if (cb_setSSABCParameters_Lcom_belronix_sdk_data_SSABCParameters_ == null)
				cb_setSSABCParameters_Lcom_belronix_sdk_data_SSABCParameters_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSSABCParameters_Lcom_belronix_sdk_data_SSABCParameters_);
			return cb_setSSABCParameters_Lcom_belronix_sdk_data_SSABCParameters_;
		}

		static void n_SetSSABCParameters_Lcom_belronix_sdk_data_SSABCParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Belronix.Sdk.Data.SSABCParameters p0 = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSABCParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetSSABCParameters (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setSSABCParameters_Lcom_belronix_sdk_data_SSABCParameters_;
		/// <summary>
		/// Hands an SSABCParameters object to Java by its handle. No local reference is created, so
		/// the method has no try/finally.
		/// </summary>
		[Register ("setSSABCParameters", "(Lcom/belronix/sdk/data/SSABCParameters;)V", "GetSetSSABCParameters_Lcom_belronix_sdk_data_SSABCParameters_Handler")]
		public virtual unsafe void SetSSABCParameters (global::Com.Belronix.Sdk.Data.SSABCParameters p0)
		{
			if (id_setSSABCParameters_Lcom_belronix_sdk_data_SSABCParameters_ == IntPtr.Zero)
				id_setSSABCParameters_Lcom_belronix_sdk_data_SSABCParameters_ = JNIEnv.GetMethodID (class_ref, "setSSABCParameters", "(Lcom/belronix/sdk/data/SSABCParameters;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setSSABCParameters_Lcom_belronix_sdk_data_SSABCParameters_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSSABCParameters", "(Lcom/belronix/sdk/data/SSABCParameters;)V"), __args);
		}

		/// <summary>
		/// Callback for SetSearchKeys. Java passes a single string, even though SearchKeys returns
		/// a list.
		/// </summary>
		static Delegate cb_setSearchKeys_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSearchKeys_Ljava_lang_String_Handler ()
		{
			if (cb_setSearchKeys_Ljava_lang_String_ == null)
				cb_setSearchKeys_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSearchKeys_Ljava_lang_String_);
			return cb_setSearchKeys_Ljava_lang_String_;
		}

		static void n_SetSearchKeys_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetSearchKeys (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setSearchKeys_Ljava_lang_String_;
		/// <summary>
		/// Passes one string to Java's setSearchKeys. Reading the keys back goes through the
		/// SearchKeys property, which returns an IList&lt;string&gt;.
		/// </summary>
		[Register ("setSearchKeys", "(Ljava/lang/String;)V", "GetSetSearchKeys_Ljava_lang_String_Handler")]
		public virtual unsafe void SetSearchKeys (string p0)
		{
			if (id_setSearchKeys_Ljava_lang_String_ == IntPtr.Zero)
				id_setSearchKeys_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSearchKeys", "(Ljava/lang/String;)V");
			// Local Java string for the argument, released in the finally below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSearchKeys_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSearchKeys", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Callback for SetShouldRegisterSessions. It takes a primitive boolean and returns void.
		/// </summary>
		static Delegate cb_setShouldRegisterSessions_Z;
#pragma warning disable 0169
		static Delegate GetSetShouldRegisterSessions_ZHandler ()
		{
			if (cb_setShouldRegisterSessions_Z == null)
				cb_setShouldRegisterSessions_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetShouldRegisterSessions_Z);
			return cb_setShouldRegisterSessions_Z;
		}

		static void n_SetShouldRegisterSessions_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetShouldRegisterSessions (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setShouldRegisterSessions_Z;
		/// <summary>
		/// A write-only boolean. No matching getter is bound, so the current value cannot be read
		/// back through this class.
		/// </summary>
		[Register ("setShouldRegisterSessions", "(Z)V", "GetSetShouldRegisterSessions_ZHandler")]
		public virtual unsafe void SetShouldRegisterSessions (bool p0)
		{
			if (id_setShouldRegisterSessions_Z == IntPtr.Zero)
				id_setShouldRegisterSessions_Z = JNIEnv.GetMethodID (class_ref, "setShouldRegisterSessions", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			// A primitive bool argument creates no reference, so no cleanup follows the call.
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setShouldRegisterSessions_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setShouldRegisterSessions", "(Z)V"), __args);
		}

		/// <summary>
		/// Callback for SetUniqueId overrides. It returns a bool, unlike the void setters.
		/// </summary>
		static Delegate cb_setUniqueId_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetUniqueId_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setUniqueId_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setUniqueId_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_SetUniqueId_Ljava_lang_String_Ljava_lang_String_);
			return cb_setUniqueId_Ljava_lang_String_Ljava_lang_String_;
		}

		static bool n_SetUniqueId_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetUniqueId (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_setUniqueId_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Sends two strings to Java's setUniqueId and returns Java's boolean. Reading goes through
		/// either GetUniqueId overload.
		/// </summary>
		[Register ("setUniqueId", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetSetUniqueId_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetUniqueId (string p0, string p1)
		{
			if (id_setUniqueId_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setUniqueId_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setUniqueId", "(Ljava/lang/String;Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Both argument strings become local references and are freed together in the finally.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				bool __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod  (Handle, id_setUniqueId_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUniqueId", "(Ljava/lang/String;Ljava/lang/String;)Z"), __args);
				// The bool is returned from inside the try, and the finally still releases both
				// argument references.
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Callback for SetUserData overrides. Like SetUniqueId, it returns a bool.
		/// </summary>
		static Delegate cb_setUserData_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetUserData_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setUserData_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setUserData_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_SetUserData_Ljava_lang_String_Ljava_lang_String_);
			return cb_setUserData_Ljava_lang_String_Ljava_lang_String_;
		}

		static bool n_SetUserData_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetUserData (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_setUserData_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Writes a value for a key through Java's setUserData and returns Java's boolean.
		/// GetUserData reads with the same key type.
		/// </summary>
		[Register ("setUserData", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetSetUserData_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetUserData (string p0, string p1)
		{
			if (id_setUserData_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setUserData_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setUserData", "(Ljava/lang/String;Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The key and value are converted to local Java strings before the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				// Slot 0 is the key and slot 1 is the value, as in the signature (String,
				// String)Z.
				__args [1] = new JValue (native_p1);
				bool __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod  (Handle, id_setUserData_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUserData", "(Ljava/lang/String;Ljava/lang/String;)Z"), __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Both references are released even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Callback for SetUserID overrides. It unpacks a string and a ProductType.
		/// </summary>
		static Delegate cb_setUserID_Ljava_lang_String_Lcom_belronix_sdk_data_SSAEnums_ProductType_;
#pragma warning disable 0169
		static Delegate GetSetUserID_Ljava_lang_String_Lcom_belronix_sdk_data_SSAEnums_ProductType_Handler ()
		{
			if (cb_setUserID_Ljava_lang_String_Lcom_belronix_sdk_data_SSAEnums_ProductType_ == null)
				cb_setUserID_Ljava_lang_String_Lcom_belronix_sdk_data_SSAEnums_ProductType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetUserID_Ljava_lang_String_Lcom_belronix_sdk_data_SSAEnums_ProductType_);
			return cb_setUserID_Ljava_lang_String_Lcom_belronix_sdk_data_SSAEnums_ProductType_;
		}

		static void n_SetUserID_Ljava_lang_String_Lcom_belronix_sdk_data_SSAEnums_ProductType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DraveviaSharedPrefHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Belronix.Sdk.Data.SSAEnums.ProductType p1 = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.ProductType> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetUserID (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_setUserID_Ljava_lang_String_Lcom_belronix_sdk_data_SSAEnums_ProductType_;
		/// <summary>
		/// Signature (Ljava/lang/String;L…ProductType;)V. It has the same shape as
		/// SetApplicationKey: a string in slot 0 and an enum in slot 1.
		/// </summary>
		[Register ("setUserID", "(Ljava/lang/String;Lcom/belronix/sdk/data/SSAEnums$ProductType;)V", "GetSetUserID_Ljava_lang_String_Lcom_belronix_sdk_data_SSAEnums_ProductType_Handler")]
		public virtual unsafe void SetUserID (string p0, global::Com.Belronix.Sdk.Data.SSAEnums.ProductType p1)
		{
			if (id_setUserID_Ljava_lang_String_Lcom_belronix_sdk_data_SSAEnums_ProductType_ == IntPtr.Zero)
				id_setUserID_Ljava_lang_String_Lcom_belronix_sdk_data_SSAEnums_ProductType_ = JNIEnv.GetMethodID (class_ref, "setUserID", "(Ljava/lang/String;Lcom/belronix/sdk/data/SSAEnums$ProductType;)V");
			// Only the string argument gets a local reference here. The enum is passed by its own
			// handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setUserID_Ljava_lang_String_Lcom_belronix_sdk_data_SSAEnums_ProductType_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUserID", "(Ljava/lang/String;Lcom/belronix/sdk/data/SSAEnums$ProductType;)V"), __args);
			} finally {
				// Releases the single reference created above. The enum handle is left alone
				// because this method does not own it.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
