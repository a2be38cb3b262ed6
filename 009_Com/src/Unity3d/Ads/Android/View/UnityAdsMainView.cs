/*
 * Exposes a Java RelativeLayout subclass and its nested Java enum to managed code through JNI.
 * Each member looks up its Java field or method ID once, caches it in a static IntPtr, and then
 * reads, writes or invokes it, against the Java object in Handle for instance members or against
 * the class reference for static ones. The constructors create the Java peer only when none is
 * bound yet, choosing the registered subclass or the exact class. Virtual members dispatch
 * virtually for the exact type and non-virtually for managed subclasses, while the n_ callbacks
 * and handler getters route Java calls to getViewState, setViewState and destroyVideoPlayerView
 * into managed overrides.
 */
using System;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android.View;

/// <summary>
/// Managed wrapper whose instances hold a JNI handle to a Java UnityAdsMainView; DoNotGenerateAcw
/// means no Java class is emitted for this type itself, since the Java class already exists.
/// </summary>
[global::Android.Runtime.Register ("com/unity3d/ads/android/view/UnityAdsMainView", DoNotGenerateAcw=true)]
public class UnityAdsMainView : global::Android.Widget.RelativeLayout {

	/// <summary>
	/// Cached JNI field ID for the instance field videoplayerview; zero means it has not been
	/// looked up yet.
	/// </summary>
	static IntPtr videoplayerview_jfieldId;

	/// <summary>
	/// Reads and writes the Java instance field directly, so no Java getter or setter logic runs.
	/// </summary>
	[global::Android.Runtime.Register ("videoplayerview")]
	public global::Com.Unity3d.Ads.Android.Video.UnityAdsVideoPlayView Videoplayerview {
		get {
			// The lookup happens at most once per successful call; later accesses reuse the cached
			// ID.
			if (videoplayerview_jfieldId == IntPtr.Zero)
				videoplayerview_jfieldId = JNIEnv.GetFieldID (class_ref, "videoplayerview", "Lcom/unity3d/ads/android/video/UnityAdsVideoPlayView;");
			// GetObjectField returns a new local reference, and TransferLocalRef hands it to the
			// wrapper, so the reference is not leaked by this getter.
			IntPtr __ret = JNIEnv.GetObjectField (Handle, videoplayerview_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Video.UnityAdsVideoPlayView> (__ret, JniHandleOwnership.TransferLocalRef);
		}
		set {
			if (videoplayerview_jfieldId == IntPtr.Zero)
				videoplayerview_jfieldId = JNIEnv.GetFieldID (class_ref, "videoplayerview", "Lcom/unity3d/ads/android/video/UnityAdsVideoPlayView;");
			// The value is turned into a local reference that SetField needs; a null value yields
			// a zero handle, which stores Java null.
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				JNIEnv.SetField (Handle, videoplayerview_jfieldId, native_value);
			} finally {
				// Deleting in finally frees the local reference even if SetField throws, which
				// matters in long-running code because local reference slots are limited.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	static IntPtr webview_jfieldId;

	/// <summary>
	/// Static Java field shared by every instance, so it is read through class_ref rather than
	/// Handle.
	/// </summary>
	[global::Android.Runtime.Register ("webview")]
	public static global::Com.Unity3d.Ads.Android.Webapp.UnityAdsWebView Webview {
		get {
			if (webview_jfieldId == IntPtr.Zero)
				webview_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "webview", "Lcom/unity3d/ads/android/webapp/UnityAdsWebView;");
			// As with the instance field, ownership of the returned local reference passes to the
			// wrapper.
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, webview_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Webapp.UnityAdsWebView> (__ret, JniHandleOwnership.TransferLocalRef);
		}
		set {
			if (webview_jfieldId == IntPtr.Zero)
				webview_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "webview", "Lcom/unity3d/ads/android/webapp/UnityAdsWebView;");
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				JNIEnv.SetStaticField (class_ref, webview_jfieldId, native_value);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}
	/// <summary>
	/// FindClass fills java_class_handle on first use and returns the cached class reference
	/// afterwards; new hides the RelativeLayout binding's class_ref so lookups here target this
	/// Java class.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return JNIEnv.FindClass ("com/unity3d/ads/android/view/UnityAdsMainView", ref java_class_handle);
		}
	}

	/// <summary>
	/// Used together with ThresholdType by the virtual members below to decide between virtual and
	/// non-virtual Java calls.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return typeof (UnityAdsMainView); }
	}

	internal static IntPtr java_class_handle;

	/// <summary>
	/// Wraps an existing Java object; transfer states whether this wrapper takes over the given
	/// reference or leaves it to the caller.
	/// </summary>
	protected UnityAdsMainView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Cached constructor method ID for the exact-type path of the three-argument constructor.
	/// </summary>
	static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
	/// <summary>
	/// Maps to the Java constructor taking a Context, an AttributeSet and an int.
	/// </summary>
	[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
	public unsafe UnityAdsMainView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero Handle means a Java peer is already bound, for example when the object is
		// being built from the Java side, so creating another would be wrong.
		if (Handle != IntPtr.Zero)
			return;

		const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";
		// Arguments go into a stack buffer in JNI order; p2 is passed as a Java int.
		JValue* __args = stackalloc JValue [3];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (p2);
		// For a managed subclass, StartCreateInstance uses the subclass's registered Java type and
		// finds the constructor by the signature in __id, so the Java object created is the
		// subclass peer.
		if (GetType () != typeof (UnityAdsMainView)) {
			SetHandle (
					JNIEnv.StartCreateInstance (GetType (), __id, __args),
					JniHandleOwnership.TransferLocalRef);
			// The handle is set between the start and finish calls so the managed object is
			// already bound when the Java constructor runs and may call back into managed
			// overrides.
			JNIEnv.FinishCreateInstance (Handle, __id, __args);
			return;
		}

		// Exact type: the constructor ID is looked up on class_ref once and reused.
		if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
			id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
		SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args),
				JniHandleOwnership.TransferLocalRef);
		JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args);
	}

	static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
	/// <summary>
	/// Two-argument variant; the creation steps are the same as in the three-argument constructor.
	/// </summary>
	[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
	public unsafe UnityAdsMainView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		if (GetType () != typeof (UnityAdsMainView)) {
			SetHandle (
					JNIEnv.StartCreateInstance (GetType (), __id, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, __id, __args);
			return;
		}

		if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
			id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
		SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
				JniHandleOwnership.TransferLocalRef);
		JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
	}

	static IntPtr id_ctor_Landroid_content_Context_;
	/// <summary>
	/// Context-only variant, created the same way.
	/// </summary>
	[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
	public unsafe UnityAdsMainView (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		const string __id = "(Landroid/content/Context;)V";
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		if (GetType () != typeof (UnityAdsMainView)) {
			SetHandle (
					JNIEnv.StartCreateInstance (GetType (), __id, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, __id, __args);
			return;
		}

		if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
			id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
		SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
				JniHandleOwnership.TransferLocalRef);
		JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
	}

	static IntPtr id_ctor_Landroid_content_Context_Lcom_unity3d_ads_android_webapp_IUnityAdsWebBridgeListener_;
	/// <summary>
	/// Variant taking a web bridge listener, whose handle is passed as the second JNI argument.
	/// </summary>
	[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lcom/unity3d/ads/android/webapp/IUnityAdsWebBridgeListener;)V", "")]
	public unsafe UnityAdsMainView (global::Android.Content.Context p0, global::Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListener p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		const string __id = "(Landroid/content/Context;Lcom/unity3d/ads/android/webapp/IUnityAdsWebBridgeListener;)V";
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		if (GetType () != typeof (UnityAdsMainView)) {
			SetHandle (
					JNIEnv.StartCreateInstance (GetType (), __id, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, __id, __args);
			return;
		}

		if (id_ctor_Landroid_content_Context_Lcom_unity3d_ads_android_webapp_IUnityAdsWebBridgeListener_ == IntPtr.Zero)
			id_ctor_Landroid_content_Context_Lcom_unity3d_ads_android_webapp_IUnityAdsWebBridgeListener_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lcom/unity3d/ads/android/webapp/IUnityAdsWebBridgeListener;)V");
		SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lcom_unity3d_ads_android_webapp_IUnityAdsWebBridgeListener_, __args),
				JniHandleOwnership.TransferLocalRef);
		JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lcom_unity3d_ads_android_webapp_IUnityAdsWebBridgeListener_, __args);
	}

	/// <summary>
	/// Cached delegate so JNI registration builds the native callback only once.
	/// </summary>
	static Delegate? cb_getViewState;
#pragma warning disable 0169
	/// <summary>
	/// Named in the Register attribute on the ViewState getter, so it is called when the Java
	/// method is bound to managed code.
	/// </summary>
	static Delegate GetGetViewStateHandler ()
	{
		if (cb_getViewState is null)
			cb_getViewState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetViewState);
		return cb_getViewState;
	}

	/// <summary>
	/// Entry point for Java calls to getViewState: it finds the managed wrapper for the Java this
	/// without taking ownership, because that reference belongs to the JNI call, then runs the
	/// possibly overridden managed getter.
	/// </summary>
	static IntPtr n_GetViewState (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Unity3d.Ads.Android.View.UnityAdsMainView __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.UnityAdsMainView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Returns a new local reference, which JNI releases when the native call returns to Java.
		return JNIEnv.ToLocalJniHandle (__this.ViewState);
	}
#pragma warning restore 0169

	static Delegate? cb_setViewState_Lcom_unity3d_ads_android_view_UnityAdsMainView_UnityAdsMainViewState_;
#pragma warning disable 0169
	/// <summary>
	/// Handler getter named in the Register attribute on the ViewState setter.
	/// </summary>
	static Delegate GetSetViewState_Lcom_unity3d_ads_android_view_UnityAdsMainView_UnityAdsMainViewState_Handler ()
	{
		if (cb_setViewState_Lcom_unity3d_ads_android_view_UnityAdsMainView_UnityAdsMainViewState_ is null)
			cb_setViewState_Lcom_unity3d_ads_android_view_UnityAdsMainView_UnityAdsMainViewState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetViewState_Lcom_unity3d_ads_android_view_UnityAdsMainView_UnityAdsMainViewState_);
		return cb_setViewState_Lcom_unity3d_ads_android_view_UnityAdsMainView_UnityAdsMainViewState_;
	}

	/// <summary>
	/// Entry point for Java calls to setViewState; both the receiver and the argument are borrowed
	/// references, so DoNotTransfer is used for each.
	/// </summary>
	static void n_SetViewState_Lcom_unity3d_ads_android_view_UnityAdsMainView_UnityAdsMainViewState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Unity3d.Ads.Android.View.UnityAdsMainView __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.UnityAdsMainView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Unity3d.Ads.Android.View.UnityAdsMainView.UnityAdsMainViewState? p0 = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.UnityAdsMainView.UnityAdsMainViewState> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.ViewState = p0;
	}
#pragma warning restore 0169

	static IntPtr id_getViewState;
	static IntPtr id_setViewState_Lcom_unity3d_ads_android_view_UnityAdsMainView_UnityAdsMainViewState_;
	/// <summary>
	/// Calls the Java getter and setter rather than reading a field, so any logic in those Java
	/// methods runs.
	/// </summary>
	public virtual unsafe global::Com.Unity3d.Ads.Android.View.UnityAdsMainView.UnityAdsMainViewState? ViewState {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='UnityAdsMainView']/method[@name='getViewState' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getViewState", "()Lcom/unity3d/ads/android/view/UnityAdsMainView$UnityAdsMainViewState;", "GetGetViewStateHandler")]
		get {
			if (id_getViewState == IntPtr.Zero)
				id_getViewState = JNIEnv.GetMethodID (class_ref, "getViewState", "()Lcom/unity3d/ads/android/view/UnityAdsMainView$UnityAdsMainViewState;");

			// When the runtime type is exactly this class, an ordinary virtual call is used; for a
			// managed subclass the call is made non-virtually on this class's Java method, so a
			// managed override calling base does not loop back through the Java subclass's
			// override to itself.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.View.UnityAdsMainView.UnityAdsMainViewState> (JNIEnv.CallObjectMethod (Handle, id_getViewState), JniHandleOwnership.TransferLocalRef)!;
			else
				return global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.View.UnityAdsMainView.UnityAdsMainViewState> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getViewState", "()Lcom/unity3d/ads/android/view/UnityAdsMainView$UnityAdsMainViewState;")), JniHandleOwnership.TransferLocalRef)!;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='UnityAdsMainView']/method[@name='setViewState' and count(parameter)=1 and parameter[1][@type='com.unity3d.ads.android.view.UnityAdsMainView.UnityAdsMainViewState']]"
		[global::Android.Runtime.Register ("setViewState", "(Lcom/unity3d/ads/android/view/UnityAdsMainView$UnityAdsMainViewState;)V", "GetSetViewState_Lcom_unity3d_ads_android_view_UnityAdsMainView_UnityAdsMainViewState_Handler")]
		set {
			if (id_setViewState_Lcom_unity3d_ads_android_view_UnityAdsMainView_UnityAdsMainViewState_ == IntPtr.Zero)
				id_setViewState_Lcom_unity3d_ads_android_view_UnityAdsMainView_UnityAdsMainViewState_ = JNIEnv.GetMethodID (class_ref, "setViewState", "(Lcom/unity3d/ads/android/view/UnityAdsMainView$UnityAdsMainViewState;)V");
			// The enum value is passed as an object reference; a null value sends Java null.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setViewState_Lcom_unity3d_ads_android_view_UnityAdsMainView_UnityAdsMainViewState_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setViewState", "(Lcom/unity3d/ads/android/view/UnityAdsMainView$UnityAdsMainViewState;)V"), __args);
		}
	}

	/// <summary>
	/// Cached delegate for the destroyVideoPlayerView callback.
	/// </summary>
	static Delegate? cb_destroyVideoPlayerView;
#pragma warning disable 0169
	static Delegate GetDestroyVideoPlayerViewHandler ()
	{
		if (cb_destroyVideoPlayerView is null)
			cb_destroyVideoPlayerView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DestroyVideoPlayerView);
		return cb_destroyVideoPlayerView;
	}

	/// <summary>
	/// Java calls to destroyVideoPlayerView land here and are forwarded to the managed virtual
	/// method, so a managed override is honoured from Java.
	/// </summary>
	static void n_DestroyVideoPlayerView (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Unity3d.Ads.Android.View.UnityAdsMainView __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.UnityAdsMainView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.DestroyVideoPlayerView ();
	}
#pragma warning restore 0169

	static IntPtr id_destroyVideoPlayerView;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='UnityAdsMainView']/method[@name='destroyVideoPlayerView' and count(parameter)=0]"
	[global::Android.Runtime.Register ("destroyVideoPlayerView", "()V", "GetDestroyVideoPlayerViewHandler")]
	public virtual unsafe void DestroyVideoPlayerView ()
	{
		if (id_destroyVideoPlayerView == IntPtr.Zero)
			id_destroyVideoPlayerView = JNIEnv.GetMethodID (class_ref, "destroyVideoPlayerView", "()V");

		// Same dispatch rule as ViewState: virtual for the exact type, non-virtual on
		// ThresholdClass for subclasses to prevent recursion.
		if (GetType () == ThresholdType)
			JNIEnv.CallVoidMethod  (Handle, id_destroyVideoPlayerView);
		else
			JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "destroyVideoPlayerView", "()V"));
	}

	/// <summary>
	/// Static Java methods cannot be overridden, so InitWebView calls the class directly with no
	/// dispatch check or callback handler.
	/// </summary>
	static IntPtr id_initWebView;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='UnityAdsMainView']/method[@name='initWebView' and count(parameter)=0]"
	[global::Android.Runtime.Register ("initWebView", "()V", "")]
	public static unsafe void InitWebView ()
	{
		if (id_initWebView == IntPtr.Zero)
			id_initWebView = JNIEnv.GetStaticMethodID (class_ref, "initWebView", "()V");
		JNIEnv.CallStaticVoidMethod  (class_ref, id_initWebView);
	}

	/// <summary>
	/// Wraps the Java enum nested in UnityAdsMainView; sealed because Java enum constants are
	/// fixed.
	/// </summary>
	[global::Android.Runtime.Register ("com/unity3d/ads/android/view/UnityAdsMainView$UnityAdsMainViewState", DoNotGenerateAcw=true)]
	public sealed class UnityAdsMainViewState : global::Java.Lang.Enum {
	/// <summary>
	/// Cached field ID for the VideoPlayer constant.
	/// </summary>
	static IntPtr VideoPlayer_jfieldId;

	[global::Android.Runtime.Register ("VideoPlayer")]
	public static global::Com.Unity3d.Ads.Android.View.UnityAdsMainView.UnityAdsMainViewState VideoPlayer {
		get {
			if (VideoPlayer_jfieldId == IntPtr.Zero)
				VideoPlayer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VideoPlayer", "Lcom/unity3d/ads/android/view/UnityAdsMainView$UnityAdsMainViewState;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VideoPlayer_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.UnityAdsMainView.UnityAdsMainViewState> (__ret, JniHandleOwnership.TransferLocalRef)!;
		}
	}
	static IntPtr WebView_jfieldId;

	[global::Android.Runtime.Register ("WebView")]
	public static global::Com.Unity3d.Ads.Android.View.UnityAdsMainView.UnityAdsMainViewState WebView {
		get {
			if (WebView_jfieldId == IntPtr.Zero)
				WebView_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WebView", "Lcom/unity3d/ads/android/view/UnityAdsMainView$UnityAdsMainViewState;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, WebView_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.UnityAdsMainView.UnityAdsMainViewState> (__ret, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// Separate class handle for the nested enum, independent of the outer class's handle.
	/// </summary>
	internal static IntPtr java_class_handle;

	/// <summary>
	/// Hides the outer class_ref inside this nested class, so every lookup here resolves against
	/// the enum class rather than UnityAdsMainView.
	/// </summary>
	internal new static IntPtr class_ref {
		get {
			return JNIEnv.FindClass ("com/unity3d/ads/android/view/UnityAdsMainView$UnityAdsMainViewState", ref java_class_handle);
		}
	}

	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return typeof (UnityAdsMainViewState); }
	}

	/// <summary>
	/// Internal, because instances only come from Java constants, never from managed construction.
	/// </summary>
	internal UnityAdsMainViewState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Cached ID for the static valueOf method.
	/// </summary>
	static IntPtr id_valueOf_Ljava_lang_String_;
	[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/unity3d/ads/android/view/UnityAdsMainView$UnityAdsMainViewState;", "")]
	public static unsafe global::Com.Unity3d.Ads.Android.View.UnityAdsMainView.UnityAdsMainViewState? ValueOf (string? p0)
	{
		if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
			id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/unity3d/ads/android/view/UnityAdsMainView$UnityAdsMainViewState;");
		// NewString makes a Java string local reference that must be deleted, which the finally
		// block does even when valueOf throws.
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			global::Com.Unity3d.Ads.Android.View.UnityAdsMainView.UnityAdsMainViewState __ret = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.UnityAdsMainView.UnityAdsMainViewState> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	/// <summary>
	/// Cached ID for the static values method.
	/// </summary>
	static IntPtr id_values;
	[global::Android.Runtime.Register ("values", "()[Lcom/unity3d/ads/android/view/UnityAdsMainView$UnityAdsMainViewState;", "")]
	public static unsafe global::Com.Unity3d.Ads.Android.View.UnityAdsMainView.UnityAdsMainViewState[]? Values ()
	{
		if (id_values == IntPtr.Zero)
			id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/unity3d/ads/android/view/UnityAdsMainView$UnityAdsMainViewState;");
		return (Com.Unity3d.Ads.Android.View.UnityAdsMainView.UnityAdsMainViewState[]?) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (Com.Unity3d.Ads.Android.View.UnityAdsMainView.UnityAdsMainViewState));
	}

	}
}
