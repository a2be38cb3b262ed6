/*
 * Wraps an existing Java object that implements the web view listener interface so managed code
 * can call it. The constructor checks the handle's class, then keeps a global reference to the
 * object's runtime class, which Dispose releases. OnWebAppLoaded looks up its method ID on that
 * class on first use and calls it through JNI. n_OnWebAppLoaded works the other way, mapping a
 * Java call onto the managed listener found for the receiving object.
 */
using System;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Webapp {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IUnityAdsWebViewListener']"
	[global::Android.Runtime.Register ("com/unity3d/ads/android/webapp/IUnityAdsWebViewListener", DoNotGenerateAcw=true)]
	internal class IUnityAdsWebViewListenerInvoker : Java.Lang.Object, IUnityAdsWebViewListener {
		IntPtr class_ref;

		public static IUnityAdsWebViewListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IUnityAdsWebViewListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Throws InvalidCastException naming the actual Java class when the handle does not
			// implement the interface, before the base constructor takes ownership of it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.unity3d.ads.android.webapp.IUnityAdsWebViewListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		public IUnityAdsWebViewListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A local reference is valid only during the current native call, so it is promoted to
			// a global reference and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IUnityAdsWebViewListenerInvoker); }
		}

		static Delegate cb_onWebAppLoaded;
		static Delegate GetOnWebAppLoadedHandler ()
		{
			if (cb_onWebAppLoaded == null)
				cb_onWebAppLoaded = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnWebAppLoaded);
			return cb_onWebAppLoaded;
		}

		static void n_OnWebAppLoaded (IntPtr jnienv, IntPtr native__this)
		{
			Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebViewListener __this = global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnWebAppLoaded ();
		}

		IntPtr id_onWebAppLoaded;
		public void OnWebAppLoaded ()
		{
			// The method ID is resolved once against class_ref, then reused on every later call.
			if (id_onWebAppLoaded == IntPtr.Zero)
				id_onWebAppLoaded = JNIEnv.GetMethodID (class_ref, "onWebAppLoaded", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onWebAppLoaded);
		}

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/unity3d/ads/android/webapp/IUnityAdsWebViewListener");
	}
}
