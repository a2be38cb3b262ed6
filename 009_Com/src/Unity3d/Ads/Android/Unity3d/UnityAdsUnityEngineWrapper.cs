/*
 * Lets C# code call methods of a Java class over JNI, and lets that Java class call back into C#
 * overrides of the same methods. Every Java method has two static caches that are filled on first
 * use. An id_ field holds the JNI method ID for outgoing calls. A cb_ field holds the delegate
 * that a Get...Handler method builds around the matching n_ function for incoming calls. An
 * outgoing call turns strings into JNI local references, packs the arguments into a stack array,
 * calls Java and then deletes those references; an incoming call maps the raw pointers back to
 * managed objects and calls the public virtual method.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.App;
using Android.Content;
using Java.Interop;

namespace Com.Unity3d.Ads.Android.Unity3d {
	/// <summary>
	/// The Register name binds this type to the Java class at that path, and DoNotGenerateAcw means
	/// no Java callable wrapper is produced for this type itself, since the Java class already
	/// exists.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/unity3d/ads/android/unity3d/UnityAdsUnityEngineWrapper", DoNotGenerateAcw=true)]
	public class UnityAdsUnityEngineWrapper : global::Java.Lang.Object, global::Com.Unity3d.Ads.Android.IUnityAdsListener {
		
		/// <summary>
		/// Cached JNI class reference; it stays zero until class_ref is first read. The new keyword
		/// hides the member of the same name in Java.Lang.Object.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass receives the cache by ref, so the class is looked up once and later
				// reads return the stored handle.
				return JNIEnv.FindClass ("com/unity3d/ads/android/unity3d/UnityAdsUnityEngineWrapper", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where the Java implementation lives. The public
		/// methods compare GetType() with ThresholdType to choose between a virtual and a
		/// nonvirtual JNI call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (UnityAdsUnityEngineWrapper); }
		}

		/// <summary>
		/// Wraps an existing Java object, as happens when GetObject in the n_ functions maps an
		/// incoming handle to a C# instance. The transfer argument says whether this wrapper takes
		/// ownership of javaReference.
		/// </summary>
		protected UnityAdsUnityEngineWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The id_ fields hold JNI method IDs and the cb_ fields hold marshalling delegates. A zero
		/// or null value only means the entry has not been resolved yet; once set, it is reused for
		/// every later call.
		/// </summary>
		static IntPtr id_ctor;
		static Delegate cb_canShowAds_Ljava_lang_String_;
		static IntPtr id_canShowAds_Ljava_lang_String_;
		static Delegate cb_init_Landroid_app_Activity_Ljava_lang_String_ZILjava_lang_String_;
		static IntPtr id_init_Landroid_app_Activity_Ljava_lang_String_ZILjava_lang_String_;
		static Delegate cb_onFetchCompleted;
		static IntPtr id_onFetchCompleted;
		static Delegate cb_onFetchFailed;
		static IntPtr id_onFetchFailed;
		static Delegate cb_onHide;
		static IntPtr id_onHide;
		static Delegate cb_onShow;
		static IntPtr id_onShow;
		static Delegate cb_onVideoCompleted_Ljava_lang_String_Z;
		static IntPtr id_onVideoCompleted_Ljava_lang_String_Z;
		static Delegate cb_onVideoStarted;
		static IntPtr id_onVideoStarted;
		static Delegate cb_setCampaignDataURL_Ljava_lang_String_;
		static IntPtr id_setCampaignDataURL_Ljava_lang_String_;
		static Delegate cb_setLogLevel_I;
		static IntPtr id_setLogLevel_I;
		static Delegate cb_show_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_show_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.unity3d.ads.android.unity3d']/class[@name='UnityAdsUnityEngineWrapper']/constructor[@name='UnityAdsUnityEngineWrapper' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public UnityAdsUnityEngineWrapper ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, so no new Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature of the no-argument constructor: no parameters and a void return.
			const string __id = "()V";
			
			// For a C# subclass, the Java object must be an instance of the Java class registered
			// for that subclass rather than of this class. That is why the instance is created
			// from GetType() instead of class_ref.
			if (GetType () != typeof (UnityAdsUnityEngineWrapper)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), __id),
						JniHandleOwnership.TransferLocalRef);
				// SetHandle takes over the local reference returned by StartCreateInstance
				// (TransferLocalRef). FinishCreateInstance then runs the Java constructor on that
				// object.
				JNIEnv.FinishCreateInstance (Handle, __id);
				return;
			}
			
			// For the exact type, <init> is resolved against class_ref once and reused by every
			// later construction.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Connector named in the Register attribute on CanShowAds. It supplies the delegate used
		/// when Java calls canShowAds on a C# subclass instance, and it creates that delegate only
		/// once.
		/// </summary>
		static Delegate GetCanShowAds_Ljava_lang_String_Handler ()
		{
			if (cb_canShowAds_Ljava_lang_String_ == null)
				cb_canShowAds_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_CanShowAds_Ljava_lang_String_);
			return cb_canShowAds_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point from Java. native__this and native_p0 are references still owned by the JNI
		/// caller, so they are wrapped with DoNotTransfer. The virtual call lets a C# override
		/// produce the answer, and the bool goes back to Java as the method's boolean result.
		/// </summary>
		static bool n_CanShowAds_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Unity3d.Ads.Android.Unity3d.UnityAdsUnityEngineWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Unity3d.UnityAdsUnityEngineWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CanShowAds (p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.unity3d']/class[@name='UnityAdsUnityEngineWrapper']/method[@name='canShowAds' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("canShowAds", "(Ljava/lang/String;)Z", "GetCanShowAds_Ljava_lang_String_Handler")]
		public virtual unsafe bool CanShowAds (string p0)
		{
			// Signature (Ljava/lang/String;)Z means one String parameter and a boolean return,
			// which matches the single JValue packed below. The method ID is resolved against
			// class_ref on the first call and cached.
			if (id_canShowAds_Ljava_lang_String_ == IntPtr.Zero)
				id_canShowAds_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "canShowAds", "(Ljava/lang/String;)Z");
			// The C# string becomes a JNI local reference that must be released. The finally block
			// does this on every path, including when the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// stackalloc puts the argument array on the stack, so it needs no freeing and
				// lives only for this call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				bool __ret;
				// When the object is exactly this type, a plain virtual call lets Java choose the
				// implementation. For a C# subclass, a virtual call would reach the subclass's
				// Java peer, which routes back into the C# override; an override that calls
				// base.CanShowAds would then loop. The nonvirtual call forces the ThresholdClass
				// implementation instead, and that branch looks up the method ID again on every
				// call rather than using the cached one.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (Handle, id_canShowAds_Ljava_lang_String_, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "canShowAds", "(Ljava/lang/String;)Z"), __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Connector for init. The delegate's seven parameters are the JNI environment, the target
		/// object, and then the five Java arguments in order.
		/// </summary>
		static Delegate GetInit_Landroid_app_Activity_Ljava_lang_String_ZILjava_lang_String_Handler ()
		{
			if (cb_init_Landroid_app_Activity_Ljava_lang_String_ZILjava_lang_String_ == null)
				cb_init_Landroid_app_Activity_Ljava_lang_String_ZILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool, int, IntPtr>) n_Init_Landroid_app_Activity_Ljava_lang_String_ZILjava_lang_String_);
			return cb_init_Landroid_app_Activity_Ljava_lang_String_ZILjava_lang_String_;
		}

		/// <summary>
		/// The Activity is converted through GetObject and the two strings through GetString, while
		/// the bool and int arrive as plain values and pass straight through. Every conversion uses
		/// DoNotTransfer because Java still owns these references.
		/// </summary>
		static void n_Init_Landroid_app_Activity_Ljava_lang_String_ZILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2, int p3, IntPtr native_p4)
		{
			global::Com.Unity3d.Ads.Android.Unity3d.UnityAdsUnityEngineWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Unity3d.UnityAdsUnityEngineWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
			__this.Init (p0, p1, p2, p3, p4);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.unity3d']/class[@name='UnityAdsUnityEngineWrapper']/method[@name='init' and count(parameter)=5 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String']]"
		[Register ("init", "(Landroid/app/Activity;Ljava/lang/String;ZILjava/lang/String;)V", "GetInit_Landroid_app_Activity_Ljava_lang_String_ZILjava_lang_String_Handler")]
		public virtual unsafe void Init (global::Android.App.Activity p0, string p1, bool p2, int p3, string p4)
		{
			// Signature (Landroid/app/Activity;Ljava/lang/String;ZILjava/lang/String;)V reads as
			// Activity, String, boolean, int, String, returning void. These are JValue slots 0 to
			// 4 below, so the C# parameter order has to match it.
			if (id_init_Landroid_app_Activity_Ljava_lang_String_ZILjava_lang_String_ == IntPtr.Zero)
				id_init_Landroid_app_Activity_Ljava_lang_String_ZILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "init", "(Landroid/app/Activity;Ljava/lang/String;ZILjava/lang/String;)V");
			// Only the two strings need new local references; the Activity already has a Java
			// handle, which JValue wraps directly.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			try {
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (native_p4);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_init_Landroid_app_Activity_Ljava_lang_String_ZILjava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "init", "(Landroid/app/Activity;Ljava/lang/String;ZILjava/lang/String;)V"), __args);
			} finally {
				// Both string references are freed here whether or not init succeeded.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p4);
			}
		}

		/// <summary>
		/// Built once and reused. The (IntPtr, IntPtr) shape is just the JNI environment and the
		/// target object, since onFetchCompleted takes no arguments.
		/// </summary>
		static Delegate GetOnFetchCompletedHandler ()
		{
			if (cb_onFetchCompleted == null)
				cb_onFetchCompleted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnFetchCompleted);
			return cb_onFetchCompleted;
		}

		/// <summary>
		/// Maps the Java object back to its C# wrapper and calls the virtual method, so an override
		/// in a C# subclass receives the event.
		/// </summary>
		static void n_OnFetchCompleted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Unity3d.UnityAdsUnityEngineWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Unity3d.UnityAdsUnityEngineWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnFetchCompleted ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.unity3d']/class[@name='UnityAdsUnityEngineWrapper']/method[@name='onFetchCompleted' and count(parameter)=0]"
		[Register ("onFetchCompleted", "()V", "GetOnFetchCompletedHandler")]
		public virtual unsafe void OnFetchCompleted ()
		{
			// With no arguments there is nothing to marshal or release, so no try/finally is
			// needed. Only the cached ID and the virtual-or-nonvirtual choice remain.
			if (id_onFetchCompleted == IntPtr.Zero)
				id_onFetchCompleted = JNIEnv.GetMethodID (class_ref, "onFetchCompleted", "()V");
			// Same dispatch rule as CanShowAds: the exact type calls virtually, while subclasses
			// call the ThresholdClass implementation nonvirtually.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onFetchCompleted);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onFetchCompleted", "()V"));
		}

		/// <summary>
		/// On the first call this builds the delegate around n_OnFetchFailed; later calls return
		/// the stored one.
		/// </summary>
		static Delegate GetOnFetchFailedHandler ()
		{
			if (cb_onFetchFailed == null)
				cb_onFetchFailed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnFetchFailed);
			return cb_onFetchFailed;
		}

		/// <summary>
		/// Java-to-C# entry for onFetchFailed; nothing but the target object is passed.
		/// </summary>
		static void n_OnFetchFailed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Unity3d.UnityAdsUnityEngineWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Unity3d.UnityAdsUnityEngineWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnFetchFailed ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.unity3d']/class[@name='UnityAdsUnityEngineWrapper']/method[@name='onFetchFailed' and count(parameter)=0]"
		[Register ("onFetchFailed", "()V", "GetOnFetchFailedHandler")]
		public virtual unsafe void OnFetchFailed ()
		{
			// Resolved with signature ()V on the first call and cached after that.
			if (id_onFetchFailed == IntPtr.Zero)
				id_onFetchFailed = JNIEnv.GetMethodID (class_ref, "onFetchFailed", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onFetchFailed);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onFetchFailed", "()V"));
		}

		/// <summary>
		/// Delegate for onHide, created lazily like the other connectors.
		/// </summary>
		static Delegate GetOnHideHandler ()
		{
			if (cb_onHide == null)
				cb_onHide = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnHide);
			return cb_onHide;
		}

		/// <summary>
		/// Routes Java's onHide to the C# virtual OnHide, so a subclass override sees it.
		/// </summary>
		static void n_OnHide (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Unity3d.UnityAdsUnityEngineWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Unity3d.UnityAdsUnityEngineWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnHide ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.unity3d']/class[@name='UnityAdsUnityEngineWrapper']/method[@name='onHide' and count(parameter)=0]"
		[Register ("onHide", "()V", "GetOnHideHandler")]
		public virtual unsafe void OnHide ()
		{
			// Argument-free call: a cached ID plus the same exact-type check as the other methods.
			if (id_onHide == IntPtr.Zero)
				id_onHide = JNIEnv.GetMethodID (class_ref, "onHide", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onHide);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onHide", "()V"));
		}

		/// <summary>
		/// Delegate for onShow, created once and kept in cb_onShow.
		/// </summary>
		static Delegate GetOnShowHandler ()
		{
			if (cb_onShow == null)
				cb_onShow = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnShow);
			return cb_onShow;
		}

		/// <summary>
		/// Routes Java's onShow to the C# virtual OnShow.
		/// </summary>
		static void n_OnShow (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Unity3d.UnityAdsUnityEngineWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Unity3d.UnityAdsUnityEngineWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnShow ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.unity3d']/class[@name='UnityAdsUnityEngineWrapper']/method[@name='onShow' and count(parameter)=0]"
		[Register ("onShow", "()V", "GetOnShowHandler")]
		public virtual unsafe void OnShow ()
		{
			// Like OnHide, this only resolves the ID and then chooses between a virtual and a
			// nonvirtual call.
			if (id_onShow == IntPtr.Zero)
				id_onShow = JNIEnv.GetMethodID (class_ref, "onShow", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onShow);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onShow", "()V"));
		}

		/// <summary>
		/// The delegate type carries the string as a raw IntPtr and the boolean as a C# bool,
		/// mirroring signature (Ljava/lang/String;Z)V.
		/// </summary>
		static Delegate GetOnVideoCompleted_Ljava_lang_String_ZHandler ()
		{
			if (cb_onVideoCompleted_Ljava_lang_String_Z == null)
				cb_onVideoCompleted_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_OnVideoCompleted_Ljava_lang_String_Z);
			return cb_onVideoCompleted_Ljava_lang_String_Z;
		}

		/// <summary>
		/// The string reference is converted with GetString before dispatch; p1 needs no
		/// conversion.
		/// </summary>
		static void n_OnVideoCompleted_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Unity3d.Ads.Android.Unity3d.UnityAdsUnityEngineWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Unity3d.UnityAdsUnityEngineWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnVideoCompleted (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.unity3d']/class[@name='UnityAdsUnityEngineWrapper']/method[@name='onVideoCompleted' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("onVideoCompleted", "(Ljava/lang/String;Z)V", "GetOnVideoCompleted_Ljava_lang_String_ZHandler")]
		public virtual unsafe void OnVideoCompleted (string p0, bool p1)
		{
			// Two slots: slot 0 holds the string reference and slot 1 the boolean, in the order
			// fixed by the signature.
			if (id_onVideoCompleted_Ljava_lang_String_Z == IntPtr.Zero)
				id_onVideoCompleted_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "onVideoCompleted", "(Ljava/lang/String;Z)V");
			// This local reference is released in the finally block once the call returns or
			// throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onVideoCompleted_Ljava_lang_String_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onVideoCompleted", "(Ljava/lang/String;Z)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for onVideoStarted, built on first request.
		/// </summary>
		static Delegate GetOnVideoStartedHandler ()
		{
			if (cb_onVideoStarted == null)
				cb_onVideoStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnVideoStarted);
			return cb_onVideoStarted;
		}

		/// <summary>
		/// Routes Java's onVideoStarted to the C# virtual method.
		/// </summary>
		static void n_OnVideoStarted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Unity3d.UnityAdsUnityEngineWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Unity3d.UnityAdsUnityEngineWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnVideoStarted ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.unity3d']/class[@name='UnityAdsUnityEngineWrapper']/method[@name='onVideoStarted' and count(parameter)=0]"
		[Register ("onVideoStarted", "()V", "GetOnVideoStartedHandler")]
		public virtual unsafe void OnVideoStarted ()
		{
			// No arguments, so there is no array and no cleanup, only the cached ID and the
			// dispatch check.
			if (id_onVideoStarted == IntPtr.Zero)
				id_onVideoStarted = JNIEnv.GetMethodID (class_ref, "onVideoStarted", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onVideoStarted);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onVideoStarted", "()V"));
		}

		/// <summary>
		/// Delegate taking one string reference after the environment and target pointers.
		/// </summary>
		static Delegate GetSetCampaignDataURL_Ljava_lang_String_Handler ()
		{
			if (cb_setCampaignDataURL_Ljava_lang_String_ == null)
				cb_setCampaignDataURL_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCampaignDataURL_Ljava_lang_String_);
			return cb_setCampaignDataURL_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the incoming string with DoNotTransfer, because Java keeps ownership, and
		/// passes it to the virtual setter.
		/// </summary>
		static void n_SetCampaignDataURL_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Unity3d.Ads.Android.Unity3d.UnityAdsUnityEngineWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Unity3d.UnityAdsUnityEngineWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCampaignDataURL (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.unity3d']/class[@name='UnityAdsUnityEngineWrapper']/method[@name='setCampaignDataURL' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCampaignDataURL", "(Ljava/lang/String;)V", "GetSetCampaignDataURL_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCampaignDataURL (string p0)
		{
			// Signature (Ljava/lang/String;)V: one String in, nothing returned, so a single JValue
			// slot is filled.
			if (id_setCampaignDataURL_Ljava_lang_String_ == IntPtr.Zero)
				id_setCampaignDataURL_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCampaignDataURL", "(Ljava/lang/String;)V");
			// Released in the finally block after the call, on success or failure.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setCampaignDataURL_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCampaignDataURL", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The int crosses JNI as a plain value, so the delegate takes int directly with no IntPtr
		/// conversion.
		/// </summary>
		static Delegate GetSetLogLevel_IHandler ()
		{
			if (cb_setLogLevel_I == null)
				cb_setLogLevel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLogLevel_I);
			return cb_setLogLevel_I;
		}

		/// <summary>
		/// Passes the int unchanged to the virtual SetLogLevel.
		/// </summary>
		static void n_SetLogLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Unity3d.Ads.Android.Unity3d.UnityAdsUnityEngineWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Unity3d.UnityAdsUnityEngineWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLogLevel (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.unity3d']/class[@name='UnityAdsUnityEngineWrapper']/method[@name='setLogLevel' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setLogLevel", "(I)V", "GetSetLogLevel_IHandler")]
		public virtual unsafe void SetLogLevel (int p0)
		{
			// An int needs no local reference, so unlike the methods that take strings, there is
			// no try/finally around the call. The one-slot array is still allocated on the stack.
			if (id_setLogLevel_I == IntPtr.Zero)
				id_setLogLevel_I = JNIEnv.GetMethodID (class_ref, "setLogLevel", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setLogLevel_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLogLevel", "(I)V"), __args);
		}

		/// <summary>
		/// A Func with five IntPtr inputs and a bool result: the environment, the target, three
		/// string references, and Java's boolean as the return value.
		/// </summary>
		static Delegate GetShow_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_show_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_show_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_Show_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_show_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Each of the three strings is converted separately before the virtual Show call, whose
		/// result goes back to Java as the boolean return value.
		/// </summary>
		static bool n_Show_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Unity3d.Ads.Android.Unity3d.UnityAdsUnityEngineWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Unity3d.UnityAdsUnityEngineWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Show (p0, p1, p2);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.unity3d']/class[@name='UnityAdsUnityEngineWrapper']/method[@name='show' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("show", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z", "GetShow_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool Show (string p0, string p1, string p2)
		{
			// The signature has three String parameters and a boolean return; the three local
			// references below fill slots 0, 1 and 2.
			if (id_show_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_show_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "show", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z");
			// Each string gets its own local reference, and the finally block below releases all
			// three.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				bool __ret;
				// Same virtual-or-nonvirtual choice as CanShowAds; the boolean from whichever call
				// runs is returned.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (Handle, id_show_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "show", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z"), __args);
				return __ret;
			} finally {
				// The references are released only after __ret has been captured, so returning it
				// from inside the try block is unaffected.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

	}
}
