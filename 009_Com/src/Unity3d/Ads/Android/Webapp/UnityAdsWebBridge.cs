/*
 * Exposes a Java bridge class and its nested event enum to managed code. Each enum constant is
 * read from its Java static field on demand, and field IDs and class handles are cached in static
 * fields after the first lookup. The constructor creates the Java instance with a listener
 * argument, calling the Java constructor directly when the object is exactly UnityAdsWebBridge and
 * creating by type for subclasses. HandleWebEvent and SetListener forward managed calls into Java,
 * while the matching n_ callbacks, reached through cached delegates, forward Java calls back into
 * the managed virtual methods so subclasses can override them.
 */
using System;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Webapp {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/class[@name='UnityAdsWebBridge']"
	[global::Android.Runtime.Register ("com/unity3d/ads/android/webapp/UnityAdsWebBridge", DoNotGenerateAcw=true)]
	public class UnityAdsWebBridge : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/class[@name='UnityAdsWebBridge']/enum[@name='UnityAdsWebEvent']"
		[Register ("com/unity3d/ads/android/webapp/UnityAdsWebBridge$UnityAdsWebEvent", DoNotGenerateAcw=true)]
		public sealed class UnityAdsWebEvent : global::Java.Lang.Enum {
			/// <summary>
			/// Cached JNI field ID. Zero means it has not been looked up yet, so the first
			/// CloseView read resolves it.
			/// </summary>
			static IntPtr CloseView_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/class[@name='UnityAdsWebBridge']/enum[@name='UnityAdsWebEvent']/field[@name='CloseView']"
			[Register ("CloseView")]
			public static global::Com.Unity3d.Ads.Android.Webapp.UnityAdsWebBridge.UnityAdsWebEvent CloseView {
				get {
					// A field ID stays usable while the class is loaded, so the lookup runs only
					// on the first read and later reads go straight to the field.
					if (CloseView_jfieldId == IntPtr.Zero)
						CloseView_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CloseView", "Lcom/unity3d/ads/android/webapp/UnityAdsWebBridge$UnityAdsWebEvent;");
					// GetStaticObjectField yields a new local reference. TransferLocalRef hands
					// that reference to GetObject, so this getter must not delete it itself.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CloseView_jfieldId);
					return global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.UnityAdsWebBridge.UnityAdsWebEvent> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same lazy lookup as CloseView, for the InitComplete static field of the Java enum.
			/// </summary>
			static IntPtr InitComplete_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/class[@name='UnityAdsWebBridge']/enum[@name='UnityAdsWebEvent']/field[@name='InitComplete']"
			[Register ("InitComplete")]
			public static global::Com.Unity3d.Ads.Android.Webapp.UnityAdsWebBridge.UnityAdsWebEvent InitComplete {
				get {
					// The descriptor string must match the enum's Java type exactly, or
					// GetStaticFieldID fails to find the field.
					if (InitComplete_jfieldId == IntPtr.Zero)
						InitComplete_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "InitComplete", "Lcom/unity3d/ads/android/webapp/UnityAdsWebBridge$UnityAdsWebEvent;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, InitComplete_jfieldId);
					return global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.UnityAdsWebBridge.UnityAdsWebEvent> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache for the LaunchIntent field ID, filled on the first read of the property below.
			/// </summary>
			static IntPtr LaunchIntent_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/class[@name='UnityAdsWebBridge']/enum[@name='UnityAdsWebEvent']/field[@name='LaunchIntent']"
			[Register ("LaunchIntent")]
			public static global::Com.Unity3d.Ads.Android.Webapp.UnityAdsWebBridge.UnityAdsWebEvent LaunchIntent {
				get {
					if (LaunchIntent_jfieldId == IntPtr.Zero)
						LaunchIntent_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LaunchIntent", "Lcom/unity3d/ads/android/webapp/UnityAdsWebBridge$UnityAdsWebEvent;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LaunchIntent_jfieldId);
					return global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.UnityAdsWebBridge.UnityAdsWebEvent> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache for the LoadComplete field ID. Each read still fetches the field value itself
			/// from Java.
			/// </summary>
			static IntPtr LoadComplete_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/class[@name='UnityAdsWebBridge']/enum[@name='UnityAdsWebEvent']/field[@name='LoadComplete']"
			[Register ("LoadComplete")]
			public static global::Com.Unity3d.Ads.Android.Webapp.UnityAdsWebBridge.UnityAdsWebEvent LoadComplete {
				get {
					if (LoadComplete_jfieldId == IntPtr.Zero)
						LoadComplete_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LoadComplete", "Lcom/unity3d/ads/android/webapp/UnityAdsWebBridge$UnityAdsWebEvent;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LoadComplete_jfieldId);
					return global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.UnityAdsWebBridge.UnityAdsWebEvent> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// NavigateTo field ID, resolved on first access just like the other constants.
			/// </summary>
			static IntPtr NavigateTo_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/class[@name='UnityAdsWebBridge']/enum[@name='UnityAdsWebEvent']/field[@name='NavigateTo']"
			[Register ("NavigateTo")]
			public static global::Com.Unity3d.Ads.Android.Webapp.UnityAdsWebBridge.UnityAdsWebEvent NavigateTo {
				get {
					if (NavigateTo_jfieldId == IntPtr.Zero)
						NavigateTo_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NavigateTo", "Lcom/unity3d/ads/android/webapp/UnityAdsWebBridge$UnityAdsWebEvent;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NavigateTo_jfieldId);
					return global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.UnityAdsWebBridge.UnityAdsWebEvent> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Orientation field ID cache, following the same zero-means-unresolved rule.
			/// </summary>
			static IntPtr Orientation_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/class[@name='UnityAdsWebBridge']/enum[@name='UnityAdsWebEvent']/field[@name='Orientation']"
			[Register ("Orientation")]
			public static global::Com.Unity3d.Ads.Android.Webapp.UnityAdsWebBridge.UnityAdsWebEvent Orientation {
				get {
					if (Orientation_jfieldId == IntPtr.Zero)
						Orientation_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Orientation", "Lcom/unity3d/ads/android/webapp/UnityAdsWebBridge$UnityAdsWebEvent;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Orientation_jfieldId);
					return global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.UnityAdsWebBridge.UnityAdsWebEvent> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// PauseVideo field ID cache, with the same lookup and ownership handling as CloseView.
			/// </summary>
			static IntPtr PauseVideo_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/class[@name='UnityAdsWebBridge']/enum[@name='UnityAdsWebEvent']/field[@name='PauseVideo']"
			[Register ("PauseVideo")]
			public static global::Com.Unity3d.Ads.Android.Webapp.UnityAdsWebBridge.UnityAdsWebEvent PauseVideo {
				get {
					if (PauseVideo_jfieldId == IntPtr.Zero)
						PauseVideo_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PauseVideo", "Lcom/unity3d/ads/android/webapp/UnityAdsWebBridge$UnityAdsWebEvent;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PauseVideo_jfieldId);
					return global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.UnityAdsWebBridge.UnityAdsWebEvent> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// PlayStore field ID cache, filled lazily.
			/// </summary>
			static IntPtr PlayStore_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/class[@name='UnityAdsWebBridge']/enum[@name='UnityAdsWebEvent']/field[@name='PlayStore']"
			[Register ("PlayStore")]
			public static global::Com.Unity3d.Ads.Android.Webapp.UnityAdsWebBridge.UnityAdsWebEvent PlayStore {
				get {
					if (PlayStore_jfieldId == IntPtr.Zero)
						PlayStore_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PlayStore", "Lcom/unity3d/ads/android/webapp/UnityAdsWebBridge$UnityAdsWebEvent;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PlayStore_jfieldId);
					return global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.UnityAdsWebBridge.UnityAdsWebEvent> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// PlayVideo field ID cache, filled lazily.
			/// </summary>
			static IntPtr PlayVideo_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/class[@name='UnityAdsWebBridge']/enum[@name='UnityAdsWebEvent']/field[@name='PlayVideo']"
			[Register ("PlayVideo")]
			public static global::Com.Unity3d.Ads.Android.Webapp.UnityAdsWebBridge.UnityAdsWebEvent PlayVideo {
				get {
					if (PlayVideo_jfieldId == IntPtr.Zero)
						PlayVideo_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PlayVideo", "Lcom/unity3d/ads/android/webapp/UnityAdsWebBridge$UnityAdsWebEvent;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PlayVideo_jfieldId);
					return global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.UnityAdsWebBridge.UnityAdsWebEvent> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Filled by FindClass through its ref parameter and reused when already set, so the
			/// enum class is looked up by name only once.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// Every static field getter above passes this class handle to both the field ID lookup
			/// and the field read.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/unity3d/ads/android/webapp/UnityAdsWebBridge$UnityAdsWebEvent", ref java_class_handle);
				}
			}

			/// <summary>
			/// Together with ThresholdType, tells the runtime which Java class and managed type
			/// this wrapper stands for.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (UnityAdsWebEvent); }
			}

			/// <summary>
			/// Wraps an existing Java enum reference. The transfer value decides whether this
			/// wrapper takes over releasing that reference.
			/// </summary>
			internal UnityAdsWebEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		/// <summary>
		/// Outer-class counterpart of the enum's handle cache, filled by FindClass the same way on
		/// first use.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Used for the constructor and method ID lookups below.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/unity3d/ads/android/webapp/UnityAdsWebBridge", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// HandleWebEvent and SetListener compare the runtime type against this value to detect
		/// managed subclasses.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (UnityAdsWebBridge); }
		}

		/// <summary>
		/// Used when a Java object already exists and only a managed wrapper is needed, for example
		/// when the n_ callbacks look up the receiving object.
		/// </summary>
		protected UnityAdsWebBridge (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached ID of the Java constructor that takes a listener. It is resolved only on the
		/// exact-type path below.
		/// </summary>
		static IntPtr id_ctor_Lcom_unity3d_ads_android_webapp_IUnityAdsWebBridgeListener_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/class[@name='UnityAdsWebBridge']/constructor[@name='UnityAdsWebBridge' and count(parameter)=1 and parameter[1][@type='com.unity3d.ads.android.webapp.IUnityAdsWebBridgeListener']]"
		[Register (".ctor", "(Lcom/unity3d/ads/android/webapp/IUnityAdsWebBridgeListener;)V", "")]
		public unsafe UnityAdsWebBridge (global::Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListener p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means a Java instance already backs this object, so creating
			// another would leave two Java objects for one wrapper.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The one-element argument array lives on the stack only for this constructor. JValue
			// wraps the listener's Java handle.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// For a managed subclass, creation goes by the subclass type so its own Java class is
			// instantiated, and then the constructor returns. Only an exact UnityAdsWebBridge
			// reaches the cached constructor ID below.
			if (GetType () != typeof (UnityAdsWebBridge)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/unity3d/ads/android/webapp/IUnityAdsWebBridgeListener;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(Lcom/unity3d/ads/android/webapp/IUnityAdsWebBridgeListener;)V", __args);
				return;
			}

			// Looked up once on the bridge class and reused for every later instance of the exact
			// type.
			if (id_ctor_Lcom_unity3d_ads_android_webapp_IUnityAdsWebBridgeListener_ == IntPtr.Zero)
				id_ctor_Lcom_unity3d_ads_android_webapp_IUnityAdsWebBridgeListener_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/unity3d/ads/android/webapp/IUnityAdsWebBridgeListener;)V");
			// StartCreateInstance allocates the Java object, and SetHandle binds it to this
			// wrapper before FinishCreateInstance runs the Java constructor. That way the handle
			// is already set if the constructor calls back into managed code.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_unity3d_ads_android_webapp_IUnityAdsWebBridgeListener_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Lcom_unity3d_ads_android_webapp_IUnityAdsWebBridgeListener_, __args);
		}

		/// <summary>
		/// Holds the native-callable delegate for handleWebEvent, created at most once and then
		/// shared.
		/// </summary>
		static Delegate cb_handleWebEvent_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Named in the Register attribute on HandleWebEvent. The runtime calls it to obtain the
		/// delegate Java invokes for handleWebEvent on managed subclasses.
		/// </summary>
		static Delegate GetHandleWebEvent_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_handleWebEvent_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_handleWebEvent_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_HandleWebEvent_Ljava_lang_String_Ljava_lang_String_);
			return cb_handleWebEvent_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point when Java calls handleWebEvent. It finds the managed wrapper for the
		/// receiving object, converts both strings, and returns the managed bool as the Java
		/// boolean result.
		/// </summary>
		static bool n_HandleWebEvent_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			Com.Unity3d.Ads.Android.Webapp.UnityAdsWebBridge __this = global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.UnityAdsWebBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because both string references belong to the JNI caller and are
			// released by it.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a managed override of HandleWebEvent is what runs here.
			bool __ret = __this.HandleWebEvent (p0, p1);
			return __ret;
		}

		static IntPtr id_handleWebEvent_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/class[@name='UnityAdsWebBridge']/method[@name='handleWebEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("handleWebEvent", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetHandleWebEvent_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual bool HandleWebEvent (string p0, string p1)
		{
			// Resolved once against the bridge class and used only on the exact-type path.
			if (id_handleWebEvent_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_handleWebEvent_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "handleWebEvent", "(Ljava/lang/String;Ljava/lang/String;)Z");
			// Both strings become new Java local references. The finally block deletes them even
			// if the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Two stack slots hold the string arguments in the order of the Java signature.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				bool __ret;
				// If a subclass MyBridge overrides HandleWebEvent and calls base, GetType() is
				// MyBridge, not UnityAdsWebBridge, so the nonvirtual call runs the Java class's
				// own handleWebEvent. A virtual call would reach the subclass's Java peer and
				// re-enter the override endlessly. That branch resolves its method ID on every
				// call.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod  (Handle, id_handleWebEvent_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "handleWebEvent", "(Ljava/lang/String;Ljava/lang/String;)Z"), __args);
				return __ret;
			} finally {
				// Freeing the local references keeps repeated calls from using up the JNI local
				// reference table.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Cached native-callable delegate for setListener, created on the first request.
		/// </summary>
		static Delegate cb_setListener_Lcom_unity3d_ads_android_webapp_IUnityAdsWebBridgeListener_;
		/// <summary>
		/// Referenced by name from SetListener's Register attribute so Java calls to setListener
		/// can reach a managed override.
		/// </summary>
		static Delegate GetSetListener_Lcom_unity3d_ads_android_webapp_IUnityAdsWebBridgeListener_Handler ()
		{
			if (cb_setListener_Lcom_unity3d_ads_android_webapp_IUnityAdsWebBridgeListener_ == null)
				cb_setListener_Lcom_unity3d_ads_android_webapp_IUnityAdsWebBridgeListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetListener_Lcom_unity3d_ads_android_webapp_IUnityAdsWebBridgeListener_);
			return cb_setListener_Lcom_unity3d_ads_android_webapp_IUnityAdsWebBridgeListener_;
		}

		/// <summary>
		/// Entry point when Java calls setListener. It maps the receiver and the listener to
		/// managed objects and dispatches virtually.
		/// </summary>
		static void n_SetListener_Lcom_unity3d_ads_android_webapp_IUnityAdsWebBridgeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Unity3d.Ads.Android.Webapp.UnityAdsWebBridge __this = global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.UnityAdsWebBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer, because the listener reference belongs to the JNI caller and this
			// callback must not release it.
			Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListener p0 = global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetListener (p0);
		}

		static IntPtr id_setListener_Lcom_unity3d_ads_android_webapp_IUnityAdsWebBridgeListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/class[@name='UnityAdsWebBridge']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.unity3d.ads.android.webapp.IUnityAdsWebBridgeListener']]"
		[Register ("setListener", "(Lcom/unity3d/ads/android/webapp/IUnityAdsWebBridgeListener;)V", "GetSetListener_Lcom_unity3d_ads_android_webapp_IUnityAdsWebBridgeListener_Handler")]
		public unsafe virtual void SetListener (global::Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListener p0)
		{
			// Lazily resolved setListener method ID for the exact-type path.
			if (id_setListener_Lcom_unity3d_ads_android_webapp_IUnityAdsWebBridgeListener_ == IntPtr.Zero)
				id_setListener_Lcom_unity3d_ads_android_webapp_IUnityAdsWebBridgeListener_ = JNIEnv.GetMethodID (class_ref, "setListener", "(Lcom/unity3d/ads/android/webapp/IUnityAdsWebBridgeListener;)V");
			JValue* __args = stackalloc JValue [1];
			// JValue carries the listener's Java handle into the call.
			__args [0] = new JValue (p0);
			// Applies the same subclass rule as HandleWebEvent, calling the Java base method
			// nonvirtually so an override that calls base does not recurse.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setListener_Lcom_unity3d_ads_android_webapp_IUnityAdsWebBridgeListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setListener", "(Lcom/unity3d/ads/android/webapp/IUnityAdsWebBridgeListener;)V"), __args);
		}

		/// <summary>
		/// Creates an IUnityAdsWebBridgeListenerImplementor, passing this bridge to its
		/// constructor.
		/// </summary>
		private IUnityAdsWebBridgeListenerImplementor __CreateIUnityAdsWebBridgeListenerImplementor ()
		{
			return new global::Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListenerImplementor (this);
		}
	}
}
