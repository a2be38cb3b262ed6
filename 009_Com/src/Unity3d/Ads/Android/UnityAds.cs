/*
 * Exposes the static methods and two instance callbacks of a Java ad class to C# through JNI. Each
 * wrapped Java method looks up its method ID on first use and caches it in a static field. It then
 * marshals any arguments into a stack-allocated JValue array, calls through JNIEnv, and converts
 * the result back to a managed string, bool, list, dictionary or listener. All calls resolve the
 * Java class through class_ref, so the class lookup is shared by every member. The two callbacks,
 * OnWebDataCompleted and OnWebDataFailed, also run the other way: Java reaches them through cached
 * native delegates that find the managed wrapper and call its virtual method.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android
{
    /// <summary>
    /// Binds this type to the named Java class. DoNotGenerateAcw set to true means no Java-side
    /// wrapper class is emitted for it, so the existing Java class is used directly.
    /// </summary>
    [global::Android.Runtime.Register ("com/unity3d/ads/android/UnityAds", DoNotGenerateAcw=true)]
	public class UnityAds : global::Java.Lang.Object, global::Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebDataListener
	{
		/// <summary>
		/// Holds the class reference once FindClass has resolved it, and is zero until class_ref is
		/// first read. It is declared new to hide the base type's member of the same name.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass fills java_class_handle through the ref argument on the first call and
				// returns the cached handle after that, so later reads do not search for the class
				// again.
				return JNIEnv.FindClass ("com/unity3d/ads/android/UnityAds", ref java_class_handle);
			}
		}

		/// <summary>
		/// Compared with GetType() in OnWebDataCompleted and OnWebDataFailed to tell whether the
		/// instance is exactly this type or a managed subclass.
		/// </summary>
		protected override System.Type ThresholdType {
			get {
				return typeof (UnityAds);
			}
		}

		/// <summary>
		/// The Java class used for the nonvirtual call path taken when a managed subclass invokes a
		/// callback; it is the same handle as class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		/// <summary>
		/// Wraps an existing Java object handle, and transfer says whether this wrapper takes over
		/// that reference. No public constructor is declared, so instances come from wrapping
		/// handles, as GetObject does in n_OnWebDataCompleted.
		/// </summary>
		protected UnityAds (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Each constant carries the value of the Java static field named in its attribute. Reading
		/// it makes no JNI call, and because it is const, its value is compiled into callers.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("UNITY_ADS_OPTION_GAMERSID_KEY")]
		public const string UnityAdsOptionGamersidKey = "sid";


		[global::Android.Runtime.RegisterAttribute ("UNITY_ADS_OPTION_MUTE_VIDEO_SOUNDS")]
		public const string UnityAdsOptionMuteVideoSounds = "muteVideoSounds";


		[global::Android.Runtime.RegisterAttribute ("UNITY_ADS_OPTION_NOOFFERSCREEN_KEY")]
		public const string UnityAdsOptionNoofferscreenKey = "noOfferScreen";


		[global::Android.Runtime.RegisterAttribute ("UNITY_ADS_OPTION_OPENANIMATED_KEY")]
		public const string UnityAdsOptionOpenanimatedKey = "openAnimated";


		[global::Android.Runtime.RegisterAttribute ("UNITY_ADS_OPTION_VIDEO_USES_DEVICE_ORIENTATION")]
		public const string UnityAdsOptionVideoUsesDeviceOrientation = "useDeviceOrientationForVideo";


		[global::Android.Runtime.RegisterAttribute ("UNITY_ADS_REWARDITEM_NAME_KEY")]
		public const string UnityAdsRewarditemNameKey = "name";


		[global::Android.Runtime.RegisterAttribute ("UNITY_ADS_REWARDITEM_PICTURE_KEY")]
		public const string UnityAdsRewarditemPictureKey = "picture";

		/// <summary>
		/// Method ID for getCurrentRewardItemKey, where zero means it has not been looked up yet.
		/// Every other id_ field in this type follows the same lazy pattern.
		/// </summary>
		static IntPtr id_getCurrentRewardItemKey;

		[Obsolete ("deprecated")]
		public static string CurrentRewardItemKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android']/class[@name='UnityAds']/method[@name='getCurrentRewardItemKey' and count(parameter)=0]"
			[Register ("getCurrentRewardItemKey", "()Ljava/lang/String;", "GetGetCurrentRewardItemKeyHandler")]
			get {
				// The ID is looked up only on the first read. JNI method IDs stay valid while the
				// class is loaded, so a static cache is enough.
				if (id_getCurrentRewardItemKey == IntPtr.Zero)
					id_getCurrentRewardItemKey = JNIEnv.GetStaticMethodID (class_ref, "getCurrentRewardItemKey", "()Ljava/lang/String;");
				// The call returns a local reference to a Java string. TransferLocalRef lets
				// GetString convert it and release that reference, so none is left behind per
				// read.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getCurrentRewardItemKey), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getDefaultRewardItemKey;

		[Obsolete ("deprecated")]
		public static string DefaultRewardItemKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android']/class[@name='UnityAds']/method[@name='getDefaultRewardItemKey' and count(parameter)=0]"
			[Register ("getDefaultRewardItemKey", "()Ljava/lang/String;", "GetGetDefaultRewardItemKeyHandler")]
			get {
				if (id_getDefaultRewardItemKey == IntPtr.Zero)
					id_getDefaultRewardItemKey = JNIEnv.GetStaticMethodID (class_ref, "getDefaultRewardItemKey", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getDefaultRewardItemKey), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_hasMultipleRewardItems;

		[Obsolete ("deprecated")]
		public static bool HasMultipleRewardItems {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android']/class[@name='UnityAds']/method[@name='hasMultipleRewardItems' and count(parameter)=0]"
			[Register ("hasMultipleRewardItems", "()Z", "GetHasMultipleRewardItemsHandler")]
			get {
				if (id_hasMultipleRewardItems == IntPtr.Zero)
					id_hasMultipleRewardItems = JNIEnv.GetStaticMethodID (class_ref, "hasMultipleRewardItems", "()Z");
				// A Java boolean comes back directly as a managed bool, so no reference needs
				// releasing.
				return JNIEnv.CallStaticBooleanMethod (class_ref, id_hasMultipleRewardItems);
			}
		}

		static IntPtr id_isSupported;

		public static bool IsSupported {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android']/class[@name='UnityAds']/method[@name='isSupported' and count(parameter)=0]"
			[Register ("isSupported", "()Z", "GetIsSupportedHandler")]
			get {
				if (id_isSupported == IntPtr.Zero)
					id_isSupported = JNIEnv.GetStaticMethodID (class_ref, "isSupported", "()Z");
				return JNIEnv.CallStaticBooleanMethod (class_ref, id_isSupported);
			}
		}

		static IntPtr id_getListener;
		/// <summary>
		/// The setter has its own ID field because getListener and setListener are separate Java
		/// methods with different signatures.
		/// </summary>
		static IntPtr id_setListener_Lcom_unity3d_ads_android_IUnityAdsListener_;

		public static IUnityAdsListener Listener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android']/class[@name='UnityAds']/method[@name='getListener' and count(parameter)=0]"
			[Register ("getListener", "()Lcom/unity3d/ads/android/IUnityAdsListener;", "GetGetListenerHandler")]
			get {
				if (id_getListener == IntPtr.Zero)
					id_getListener = JNIEnv.GetStaticMethodID (class_ref, "getListener", "()Lcom/unity3d/ads/android/IUnityAdsListener;");
				// GetObject maps the returned Java listener to a managed IUnityAdsListener and,
				// through TransferLocalRef, takes ownership of the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.IUnityAdsListener> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getListener), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android']/class[@name='UnityAds']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.unity3d.ads.android.IUnityAdsListener']]"
			[Register ("setListener", "(Lcom/unity3d/ads/android/IUnityAdsListener;)V", "GetSetListener_Lcom_unity3d_ads_android_IUnityAdsListener_Handler")]
			set {
				if (id_setListener_Lcom_unity3d_ads_android_IUnityAdsListener_ == IntPtr.Zero)
					id_setListener_Lcom_unity3d_ads_android_IUnityAdsListener_ = JNIEnv.GetStaticMethodID (class_ref, "setListener", "(Lcom/unity3d/ads/android/IUnityAdsListener;)V");
				// JValue takes the listener's existing Java handle, and no new local reference is
				// created here. Unlike the string-taking methods below, nothing needs releasing
				// afterwards.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setListener_Lcom_unity3d_ads_android_IUnityAdsListener_, new JValue (value));
			}
		}

		static IntPtr id_getRewardItemKeys;

		[Obsolete ("deprecated")]
		public static System.Collections.Generic.IList<string> RewardItemKeys {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android']/class[@name='UnityAds']/method[@name='getRewardItemKeys' and count(parameter)=0]"
			[Register ("getRewardItemKeys", "()Ljava/util/ArrayList;", "GetGetRewardItemKeysHandler")]
			get {
				if (id_getRewardItemKeys == IntPtr.Zero)
					id_getRewardItemKeys = JNIEnv.GetStaticMethodID (class_ref, "getRewardItemKeys", "()Ljava/util/ArrayList;");
				// FromJniHandle turns the returned java.util.ArrayList into an IList<string> and
				// takes over the local reference.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_getRewardItemKeys), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getSDKVersion;

		public static string SDKVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android']/class[@name='UnityAds']/method[@name='getSDKVersion' and count(parameter)=0]"
			[Register ("getSDKVersion", "()Ljava/lang/String;", "GetGetSDKVersionHandler")]
			get {
				if (id_getSDKVersion == IntPtr.Zero)
					id_getSDKVersion = JNIEnv.GetStaticMethodID (class_ref, "getSDKVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getSDKVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getZone;

		public static string Zone {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android']/class[@name='UnityAds']/method[@name='getZone' and count(parameter)=0]"
			[Register ("getZone", "()Ljava/lang/String;", "GetGetZoneHandler")]
			get {
				if (id_getZone == IntPtr.Zero)
					id_getZone = JNIEnv.GetStaticMethodID (class_ref, "getZone", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getZone), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_canShow;

		[Register ("canShow", "()Z", "")]
		public static bool CanShow ()
		{
			if (id_canShow == IntPtr.Zero)
				id_canShow = JNIEnv.GetStaticMethodID (class_ref, "canShow", "()Z");
			// A static call with no arguments, like this one, needs no argument array.
			return JNIEnv.CallStaticBooleanMethod (class_ref, id_canShow);
		}

		static IntPtr id_canShowAds;

		[Obsolete ("deprecated")]
		[Register ("canShowAds", "()Z", "")]
		public static bool CanShowAds ()
		{
			if (id_canShowAds == IntPtr.Zero)
				id_canShowAds = JNIEnv.GetStaticMethodID (class_ref, "canShowAds", "()Z");
			return JNIEnv.CallStaticBooleanMethod (class_ref, id_canShowAds);
		}

		static IntPtr id_changeActivity_Landroid_app_Activity_;

		[Register ("changeActivity", "(Landroid/app/Activity;)V", "")]
		public static unsafe void ChangeActivity (global::Android.App.Activity p0)
		{
			if (id_changeActivity_Landroid_app_Activity_ == IntPtr.Zero)
				id_changeActivity_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "changeActivity", "(Landroid/app/Activity;)V");
			// The array has one JValue slot per Java parameter in the signature. stackalloc keeps
			// the array on the stack for this call only, which is why the method is marked unsafe.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallStaticVoidMethod (class_ref, id_changeActivity_Landroid_app_Activity_, __args);
		}

		static IntPtr id_enableUnityDeveloperInternalTestMode;

		[Register ("enableUnityDeveloperInternalTestMode", "()V", "")]
		public static void EnableUnityDeveloperInternalTestMode ()
		{
			if (id_enableUnityDeveloperInternalTestMode == IntPtr.Zero)
				id_enableUnityDeveloperInternalTestMode = JNIEnv.GetStaticMethodID (class_ref, "enableUnityDeveloperInternalTestMode", "()V");
			// A void call with no arguments, so there is nothing to marshal or release.
			JNIEnv.CallStaticVoidMethod (class_ref, id_enableUnityDeveloperInternalTestMode);
		}

		static IntPtr id_getRewardItemDetailsWithKey_Ljava_lang_String_;

		[Obsolete ("deprecated")]
		[Register ("getRewardItemDetailsWithKey", "(Ljava/lang/String;)Ljava/util/Map;", "")]
		public static unsafe IDictionary<string, string> GetRewardItemDetailsWithKey (string p0)
		{
			if (id_getRewardItemDetailsWithKey_Ljava_lang_String_ == IntPtr.Zero)
				id_getRewardItemDetailsWithKey_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getRewardItemDetailsWithKey", "(Ljava/lang/String;)Ljava/util/Map;");
			// Creates a new Java string local reference from the managed string before the call.
			// The finally block deletes it whether the call returns or throws, so repeated calls
			// do not fill the JNI local reference table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The returned java.util.Map becomes an IDictionary<string, string>, which takes
				// over the local reference through TransferLocalRef.
				IDictionary<string, string> __ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_getRewardItemDetailsWithKey_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_hide;

		[Register ("hide", "()Z", "")]
		public static bool Hide ()
		{
			if (id_hide == IntPtr.Zero)
				id_hide = JNIEnv.GetStaticMethodID (class_ref, "hide", "()Z");
			return JNIEnv.CallStaticBooleanMethod (class_ref, id_hide);
		}

		static IntPtr id_init_Landroid_app_Activity_Ljava_lang_String_Lcom_unity3d_ads_android_IUnityAdsListener_;

		[Register ("init", "(Landroid/app/Activity;Ljava/lang/String;Lcom/unity3d/ads/android/IUnityAdsListener;)V", "")]
		public static unsafe void Init (global::Android.App.Activity p0, string p1, global::Com.Unity3d.Ads.Android.IUnityAdsListener p2)
		{
			if (id_init_Landroid_app_Activity_Ljava_lang_String_Lcom_unity3d_ads_android_IUnityAdsListener_ == IntPtr.Zero)
				id_init_Landroid_app_Activity_Ljava_lang_String_Lcom_unity3d_ads_android_IUnityAdsListener_ = JNIEnv.GetStaticMethodID (class_ref, "init", "(Landroid/app/Activity;Ljava/lang/String;Lcom/unity3d/ads/android/IUnityAdsListener;)V");
			// Only the string needs a fresh local reference, because the activity and listener
			// already carry Java handles; that is why only native_p1 is deleted in finally.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// The slot order must match the signature: activity, then string, then listener.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallStaticVoidMethod (class_ref, id_init_Landroid_app_Activity_Ljava_lang_String_Lcom_unity3d_ads_android_IUnityAdsListener_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Caches the delegate through which Java calls n_OnWebDataCompleted. Keeping it in a
		/// static field stops the garbage collector from collecting a delegate that native code
		/// still points to.
		/// </summary>
		static Delegate cb_onWebDataCompleted;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on OnWebDataCompleted names this method, which is how the runtime
		/// finds it; no C# code calls it directly.
		/// </summary>
		static Delegate GetOnWebDataCompletedHandler ()
		{
			if (cb_onWebDataCompleted == null)
				cb_onWebDataCompleted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnWebDataCompleted);
			return cb_onWebDataCompleted;
		}

		static void n_OnWebDataCompleted (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the Java caller, so the
			// wrapper must not release it. The call that follows dispatches virtually, so a
			// managed override runs.
			global::Com.Unity3d.Ads.Android.UnityAds __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.UnityAds> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnWebDataCompleted ();
		}
#pragma warning restore 0169



		static IntPtr id_onWebDataCompleted;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android']/class[@name='UnityAds']/method[@name='onWebDataCompleted' and count(parameter)=0]"
		// Metadata.xml XPath class reference: path="/api/package[@name='com.unity3d.ads.android']/class[@name='UnityAds']"
		[Register ("onWebDataCompleted", "()V", "GetOnWebDataCompletedHandler")]
		public virtual unsafe void OnWebDataCompleted ()
		{
			// Instance methods use GetMethodID instead of GetStaticMethodID, and the ID is cached
			// the same way as the static ones.
			if (id_onWebDataCompleted == IntPtr.Zero)
				id_onWebDataCompleted = JNIEnv.GetMethodID (class_ref, "onWebDataCompleted", "()V");
			// When the object is exactly UnityAds, a normal virtual Java call is made. For a
			// managed subclass, a virtual call could dispatch back into that subclass's override,
			// which loops if it calls base. The nonvirtual call instead runs the UnityAds Java
			// implementation directly.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onWebDataCompleted);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onWebDataCompleted", "()V"));
		}

		/// <summary>
		/// Same delegate caching as cb_onWebDataCompleted, but for the failure callback.
		/// </summary>
		static Delegate cb_onWebDataFailed;
#pragma warning disable 0169
		static Delegate GetOnWebDataFailedHandler ()
		{
			if (cb_onWebDataFailed == null)
				cb_onWebDataFailed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnWebDataFailed);
			return cb_onWebDataFailed;
		}

		static void n_OnWebDataFailed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.UnityAds __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.UnityAds> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Mirrors n_OnWebDataCompleted: the Java reference is borrowed rather than taken, and
			// the virtual OnWebDataFailed runs.
			__this.OnWebDataFailed ();
		}
#pragma warning restore 0169

		static IntPtr id_onWebDataFailed;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android']/class[@name='UnityAds']/method[@name='onWebDataFailed' and count(parameter)=0]"
		// Metadata.xml XPath class reference: path="/api/package[@name='com.unity3d.ads.android']/class[@name='UnityAds']"
		[global::Android.Runtime.Register ("onWebDataFailed", "()V", "GetOnWebDataFailedHandler")]
		public virtual unsafe void OnWebDataFailed ()
		{
			if (id_onWebDataFailed == IntPtr.Zero)
				id_onWebDataFailed = JNIEnv.GetMethodID (class_ref, "onWebDataFailed", "()V");
			// Same split as OnWebDataCompleted: the exact type calls virtually, while a managed
			// subclass calls the base Java method nonvirtually.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onWebDataFailed);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onWebDataFailed", "()V"));
		}

		static IntPtr id_setCampaignDataURL_Ljava_lang_String_;

		[Register ("setCampaignDataURL", "(Ljava/lang/String;)V", "")]
		public static unsafe void SetCampaignDataURL (string p0)
		{
			if (id_setCampaignDataURL_Ljava_lang_String_ == IntPtr.Zero)
				id_setCampaignDataURL_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setCampaignDataURL", "(Ljava/lang/String;)V");
			// The local reference is released in finally, as in the other string-taking methods.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod (class_ref, id_setCampaignDataURL_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_setDebugMode_Z;

		[Register ("setDebugMode", "(Z)V", "")]
		public static unsafe void SetDebugMode (bool p0)
		{
			if (id_setDebugMode_Z == IntPtr.Zero)
				id_setDebugMode_Z = JNIEnv.GetStaticMethodID (class_ref, "setDebugMode", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			// A bool goes straight into the JValue and no Java object is created, so this method
			// needs no try/finally.
			__args [0] = new JValue (p0);
			JNIEnv.CallStaticVoidMethod (class_ref, id_setDebugMode_Z, __args);
		}

		static IntPtr id_setDefaultRewardItemAsRewardItem;

		[Obsolete ("deprecated")]
		[Register ("setDefaultRewardItemAsRewardItem", "()V", "")]
		public static void SetDefaultRewardItemAsRewardItem ()
		{
			if (id_setDefaultRewardItemAsRewardItem == IntPtr.Zero)
				id_setDefaultRewardItemAsRewardItem = JNIEnv.GetStaticMethodID (class_ref, "setDefaultRewardItemAsRewardItem", "()V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_setDefaultRewardItemAsRewardItem);
		}

		static IntPtr id_setRewardItemKey_Ljava_lang_String_;

		[Obsolete ("deprecated")]
		[Register ("setRewardItemKey", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool SetRewardItemKey (string p0)
		{
			if (id_setRewardItemKey_Ljava_lang_String_ == IntPtr.Zero)
				id_setRewardItemKey_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setRewardItemKey", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The result is held in __ret so the finally block can delete the local reference
				// before the value is returned.
				bool __ret = JNIEnv.CallStaticBooleanMethod (class_ref, id_setRewardItemKey_Ljava_lang_String_, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_setTestDeveloperId_Ljava_lang_String_;

		[Register ("setTestDeveloperId", "(Ljava/lang/String;)V", "")]
		public static unsafe void SetTestDeveloperId (string p0)
		{
			if (id_setTestDeveloperId_Ljava_lang_String_ == IntPtr.Zero)
				id_setTestDeveloperId_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setTestDeveloperId", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod (class_ref, id_setTestDeveloperId_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_setTestMode_Z;

		[Register ("setTestMode", "(Z)V", "")]
		public static unsafe void SetTestMode (bool p0)
		{
			if (id_setTestMode_Z == IntPtr.Zero)
				id_setTestMode_Z = JNIEnv.GetStaticMethodID (class_ref, "setTestMode", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallStaticVoidMethod (class_ref, id_setTestMode_Z, __args);
		}

		static IntPtr id_setTestOptionsId_Ljava_lang_String_;

		[Register ("setTestOptionsId", "(Ljava/lang/String;)V", "")]
		public static unsafe void SetTestOptionsId (string p0)
		{
			if (id_setTestOptionsId_Ljava_lang_String_ == IntPtr.Zero)
				id_setTestOptionsId_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setTestOptionsId", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod (class_ref, id_setTestOptionsId_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_setZone_Ljava_lang_String_;

		[Register ("setZone", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool SetZone (string p0)
		{
			if (id_setZone_Ljava_lang_String_ == IntPtr.Zero)
				id_setZone_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setZone", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				bool __ret = JNIEnv.CallStaticBooleanMethod (class_ref, id_setZone_Ljava_lang_String_, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// This overload has its own ID field because the two-string signature names a different
		/// Java method from the one-argument version.
		/// </summary>
		static IntPtr id_setZone_Ljava_lang_String_Ljava_lang_String_;

		[Register ("setZone", "(Ljava/lang/String;Ljava/lang/String;)Z", "")]
		public static unsafe bool SetZone (string p0, string p1)
		{
			if (id_setZone_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setZone_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setZone", "(Ljava/lang/String;Ljava/lang/String;)Z");
			// Both strings are converted before the try block, and both local references are
			// deleted in finally after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				bool __ret = JNIEnv.CallStaticBooleanMethod (class_ref, id_setZone_Ljava_lang_String_Ljava_lang_String_, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static IntPtr id_show;

		[Register ("show", "()Z", "")]
		public static bool Show ()
		{
			if (id_show == IntPtr.Zero)
				id_show = JNIEnv.GetStaticMethodID (class_ref, "show", "()Z");
			return JNIEnv.CallStaticBooleanMethod (class_ref, id_show);
		}

		static IntPtr id_show_Ljava_util_Map_;

		[Register ("show", "(Ljava/util/Map;)Z", "")]
		public static unsafe bool Show (IDictionary<string, global::Java.Lang.Object> p0)
		{
			if (id_show_Ljava_util_Map_ == IntPtr.Zero)
				id_show_Ljava_util_Map_ = JNIEnv.GetStaticMethodID (class_ref, "show", "(Ljava/util/Map;)Z");
			// ToLocalJniHandle produces a java.util.Map local reference for the managed
			// dictionary, which is deleted in finally just like a string argument.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				bool __ret = JNIEnv.CallStaticBooleanMethod (class_ref, id_show_Ljava_util_Map_, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Returns a new IUnityAdsListenerImplementor constructed with this instance.
		/// </summary>
		private IUnityAdsListenerImplementor __CreateIUnityAdsListenerImplementor ()
		{
	            return new IUnityAdsListenerImplementor (this);
		}
	}
}
