/*
 * Wraps a Java zone-manager object so managed code can read and change its zones through JNI, and
 * lets managed subclasses override its methods so that Java calls reach them. The constructor
 * builds the Java object from a JSON array and keeps its handle. Each Java method then has a
 * managed member that calls Java, a cached method ID, and a static callback that Java invokes. A
 * handler getter creates that callback, and the getter's name is given in the member's Register
 * attribute. Each managed member picks a virtual call when the object is exactly this type, and a
 * nonvirtual call to the Java implementation when it is a subclass.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Zone {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='UnityAdsZoneManager']"
	[global::Android.Runtime.Register ("com/unity3d/ads/android/zone/UnityAdsZoneManager", DoNotGenerateAcw=true)]
	public class UnityAdsZoneManager : global::Java.Lang.Object {

		/// <summary>
		/// Cached global reference to the Java class. It starts as IntPtr.Zero and is filled by the
		/// first read of class_ref, so later reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Java class reference shared by all method-ID lookups and nonvirtual calls. FindClass
		/// fills java_class_handle through the ref argument on first use.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/unity3d/ads/android/zone/UnityAdsZoneManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this tells each member when the object is a managed
		/// subclass. In that case the member must call this class's Java implementation
		/// nonvirtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (UnityAdsZoneManager); }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer argument says whether the wrapper
		/// takes over the given reference or only borrows it.
		/// </summary>
		protected UnityAdsZoneManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='UnityAdsZoneManager']/constructor[@name='UnityAdsZoneManager' and count(parameter)=1 and parameter[1][@type='org.json.JSONArray']]"
		[Register (".ctor", "(Lorg/json/JSONArray;)V", "")]
		public unsafe UnityAdsZoneManager (global::Org.Json.JSONArray p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the peer is already bound to a Java object. Returning here
			// keeps the constructor from creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// The single JSONArray argument is passed in a stack buffer that lives only for this
			// constructor call.
			JValue *__args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// For a managed subclass, the instance is created from the managed type rather than
			// from class_ref. That way the Java object is of the subclass's own Java type, and
			// Java calls into overridden members reach the subclass.
			if (GetType () != typeof (UnityAdsZoneManager)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lorg/json/JSONArray;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// The instance is created in two steps: StartCreateInstance allocates it and
				// FinishCreateInstance runs the Java constructor with the same signature and
				// arguments. Both steps are needed before the object is usable.
				JNIEnv.FinishCreateInstance (Handle, "(Lorg/json/JSONArray;)V", __args);
				return;
			}

			// The constructor ID is looked up once and cached in id_ctor_Lorg_json_JSONArray_ for
			// all later instances of this exact type.
			if (id_ctor_Lorg_json_JSONArray_ == IntPtr.Zero)
				id_ctor_Lorg_json_JSONArray_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/json/JSONArray;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_json_JSONArray_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_json_JSONArray_, __args);
		}
		static IntPtr id_ctor_Lorg_json_JSONArray_;
#pragma warning disable 0169
		/// <summary>
		/// Holds the callback delegate after its first creation, so the same delegate is handed out
		/// every time.
		/// </summary>
		static Delegate cb_getCurrentZone;
		/// <summary>
		/// Java calls this when a managed subclass overrides CurrentZone. It finds the managed peer
		/// for the Java this without taking ownership of that reference. It then returns the
		/// property's result as a new local JNI handle for Java to consume.
		/// </summary>
		static IntPtr n_GetCurrentZone (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Zone.UnityAdsZoneManager __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.UnityAdsZoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CurrentZone);
		}
#pragma warning restore 0169

		/// <summary>
		/// Creates the callback wrapper only on the first request and returns the cached delegate
		/// after that. The name of this method appears in the Register attribute on CurrentZone.
		/// </summary>
		static Delegate GetGetCurrentZoneHandler ()
		{
			if (cb_getCurrentZone == null)
				cb_getCurrentZone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentZone);
			return cb_getCurrentZone;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='UnityAdsZoneManager']/method[@name='getCurrentZone' and count(parameter)=0]"
		public virtual unsafe global::Com.Unity3d.Ads.Android.Zone.UnityAdsZone CurrentZone {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='UnityAdsZoneManager']/method[@name='getCurrentZone' and count(parameter)=0]"
			[Register ("getCurrentZone", "()Lcom/unity3d/ads/android/zone/UnityAdsZone;", "GetGetCurrentZoneHandler")]
			get {
				// The method ID from class_ref is cached in id_getCurrentZone and used only for
				// the virtual call on an exact instance.
				if (id_getCurrentZone == IntPtr.Zero)
					id_getCurrentZone = JNIEnv.GetMethodID (class_ref, "getCurrentZone", "()Lcom/unity3d/ads/android/zone/UnityAdsZone;");
				// For example, on a subclass instance GetType() differs from ThresholdType, so the
				// else branch runs. It calls getCurrentZone nonvirtually on this class's Java
				// code, which keeps a subclass override from being re-entered through its own Java
				// callback. That branch looks up its method ID on every call instead of caching
				// it.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.UnityAdsZone> (JNIEnv.CallObjectMethod (Handle, id_getCurrentZone), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.UnityAdsZone> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentZone", "()Lcom/unity3d/ads/android/zone/UnityAdsZone;")), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr id_getCurrentZone;
#pragma warning disable 0169
		static Delegate cb_getZonesJson;
		/// <summary>
		/// Java callback for an override of ZonesJson. The returned array goes back to Java as a
		/// local JNI handle.
		/// </summary>
		static IntPtr n_GetZonesJson (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Zone.UnityAdsZoneManager __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.UnityAdsZoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ZonesJson);
		}
#pragma warning restore 0169

		static Delegate GetGetZonesJsonHandler ()
		{
			if (cb_getZonesJson == null)
				cb_getZonesJson = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetZonesJson);
			return cb_getZonesJson;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='UnityAdsZoneManager']/method[@name='getZonesJson' and count(parameter)=0]"
		public virtual unsafe global::Org.Json.JSONArray ZonesJson {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='UnityAdsZoneManager']/method[@name='getZonesJson' and count(parameter)=0]"
			[Register ("getZonesJson", "()Lorg/json/JSONArray;", "GetGetZonesJsonHandler")]
			get {
				// Same lookup and dispatch as CurrentZone. The result is a managed wrapper for the
				// returned Java JSONArray, and the wrapper takes over the local reference.
				if (id_getZonesJson == IntPtr.Zero)
					id_getZonesJson = JNIEnv.GetMethodID (class_ref, "getZonesJson", "()Lorg/json/JSONArray;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (JNIEnv.CallObjectMethod (Handle, id_getZonesJson), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getZonesJson", "()Lorg/json/JSONArray;")), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr id_getZonesJson;
#pragma warning disable 0169
		static Delegate cb_getZonesMap;
		static IntPtr n_GetZonesMap (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Zone.UnityAdsZoneManager __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.UnityAdsZoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed dictionary from the override is turned back into a Java map reference by
			// JavaDictionary before it is returned to Java.
			return JavaDictionary<string, global::Com.Unity3d.Ads.Android.Zone.UnityAdsZone>.ToLocalJniHandle (__this.ZonesMap);
		}
#pragma warning restore 0169

		static Delegate GetGetZonesMapHandler ()
		{
			if (cb_getZonesMap == null)
				cb_getZonesMap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetZonesMap);
			return cb_getZonesMap;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='UnityAdsZoneManager']/method[@name='getZonesMap' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Com.Unity3d.Ads.Android.Zone.UnityAdsZone> ZonesMap {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='UnityAdsZoneManager']/method[@name='getZonesMap' and count(parameter)=0]"
			[Register ("getZonesMap", "()Ljava/util/Map;", "GetGetZonesMapHandler")]
			get {
				// Java returns a java.util.Map, which JavaDictionary wraps as an IDictionary keyed
				// by string. The wrapper takes over the local reference.
				if (id_getZonesMap == IntPtr.Zero)
					id_getZonesMap = JNIEnv.GetMethodID (class_ref, "getZonesMap", "()Ljava/util/Map;");
				if (GetType () == ThresholdType)
					return JavaDictionary<string, global::Com.Unity3d.Ads.Android.Zone.UnityAdsZone>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getZonesMap), JniHandleOwnership.TransferLocalRef);
				else
					return JavaDictionary<string, global::Com.Unity3d.Ads.Android.Zone.UnityAdsZone>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getZonesMap", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr id_getZonesMap;
#pragma warning disable 0169
		static Delegate cb_clear;
		/// <summary>
		/// Java callback for an override of Clear. It has no result and only forwards the call to
		/// the managed peer.
		/// </summary>
		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Zone.UnityAdsZoneManager __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.UnityAdsZoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}
#pragma warning restore 0169

		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
			return cb_clear;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='UnityAdsZoneManager']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "GetClearHandler")]
		public virtual void Clear ()
		{
			// Clear follows the same pattern: it caches the ID, then makes a virtual call on an
			// exact instance or a nonvirtual call on a subclass.
			if (id_clear == IntPtr.Zero)
				id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_clear);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clear", "()V"));
		}
		static IntPtr id_clear;
#pragma warning disable 0169
		static Delegate cb_getZone_Ljava_lang_String_;
		/// <summary>
		/// Java callback for an override of GetZone. The Java string argument is copied into a
		/// managed string without releasing the caller's reference.
		/// </summary>
		static IntPtr n_GetZone_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Unity3d.Ads.Android.Zone.UnityAdsZoneManager __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.UnityAdsZoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string is read with DoNotTransfer because the Java caller still owns native_p0.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetZone (p0));
			return __ret;
		}
#pragma warning restore 0169

		static Delegate GetGetZone_Ljava_lang_String_Handler ()
		{
			if (cb_getZone_Ljava_lang_String_ == null)
				cb_getZone_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetZone_Ljava_lang_String_);
			return cb_getZone_Ljava_lang_String_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='UnityAdsZoneManager']/method[@name='getZone' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getZone", "(Ljava/lang/String;)Lcom/unity3d/ads/android/zone/UnityAdsZone;", "GetGetZone_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Unity3d.Ads.Android.Zone.UnityAdsZone GetZone (string p0)
		{
			if (id_getZone_Ljava_lang_String_ == IntPtr.Zero)
				id_getZone_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getZone", "(Ljava/lang/String;)Lcom/unity3d/ads/android/zone/UnityAdsZone;");
			// The managed key becomes a new Java string, which is a local reference that this
			// method owns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The one-element argument buffer holds the string reference for either call form
				// below.
				JValue *__args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Com.Unity3d.Ads.Android.Zone.UnityAdsZone __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.UnityAdsZone> (JNIEnv.CallObjectMethod (Handle, id_getZone_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.UnityAdsZone> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getZone", "(Ljava/lang/String;)Lcom/unity3d/ads/android/zone/UnityAdsZone;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Runs after either call form, and also when the call throws. This frees the local
				// string reference created above, so repeated lookups do not pile up references in
				// the JNI local frame.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		static IntPtr id_getZone_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate cb_setCurrentZone_Ljava_lang_String_;
		/// <summary>
		/// Java callback for an override of SetCurrentZone. The managed bool result is returned
		/// straight to Java as a Java boolean.
		/// </summary>
		static bool n_SetCurrentZone_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Unity3d.Ads.Android.Zone.UnityAdsZoneManager __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.UnityAdsZoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetCurrentZone (p0);
			return __ret;
		}
#pragma warning restore 0169

		static Delegate GetSetCurrentZone_Ljava_lang_String_Handler ()
		{
			if (cb_setCurrentZone_Ljava_lang_String_ == null)
				cb_setCurrentZone_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SetCurrentZone_Ljava_lang_String_);
			return cb_setCurrentZone_Ljava_lang_String_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='UnityAdsZoneManager']/method[@name='setCurrentZone' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCurrentZone", "(Ljava/lang/String;)Z", "GetSetCurrentZone_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetCurrentZone (string p0)
		{
			if (id_setCurrentZone_Ljava_lang_String_ == IntPtr.Zero)
				id_setCurrentZone_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCurrentZone", "(Ljava/lang/String;)Z");
			// Uses the same temporary Java string as GetZone, and the finally block below frees
			// it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue *__args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				bool __ret;
				// CallBooleanMethod returns the Java boolean as a managed bool, so no wrapper or
				// reference handling is needed for the result.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (Handle, id_setCurrentZone_Ljava_lang_String_, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCurrentZone", "(Ljava/lang/String;)Z"), __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		static IntPtr id_setCurrentZone_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate cb_zoneCount;
		/// <summary>
		/// Java callback for an override of ZoneCount. The int goes back to Java unchanged.
		/// </summary>
		static int n_ZoneCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Zone.UnityAdsZoneManager __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.UnityAdsZoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ZoneCount ();
			return __ret;
		}
#pragma warning restore 0169

		static Delegate GetZoneCountHandler ()
		{
			if (cb_zoneCount == null)
				cb_zoneCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ZoneCount);
			return cb_zoneCount;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='UnityAdsZoneManager']/method[@name='zoneCount' and count(parameter)=0]"
		[Register ("zoneCount", "()I", "GetZoneCountHandler")]
		public virtual int ZoneCount ()
		{
			// The Java int result is returned as is. Both dispatch branches use the signature
			// "()I".
			if (id_zoneCount == IntPtr.Zero)
				id_zoneCount = JNIEnv.GetMethodID (class_ref, "zoneCount", "()I");
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_zoneCount);
			else
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "zoneCount", "()I"));
		}
		static IntPtr id_zoneCount;
	}
}
