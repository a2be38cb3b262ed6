/*
 * Exposes a Java build-configuration class to managed code. Most values are compile-time constants
 * copied into the binding, while Debug is read from the Java static field on every access. The
 * class reference and the field and constructor IDs are looked up through JNI on first use and
 * then kept in static fields.
 */
using System;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.unity3d.ads.android']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/unity3d/ads/android/BuildConfig", DoNotGenerateAcw = true)]
	public sealed class BuildConfig : global::Java.Lang.Object
	{

		[global::Android.Runtime.Register ("APPLICATION_ID")]
		public const string ApplicationId = "com.unity3d.ads.android";

		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = "debug";

		/// <summary>
		/// Zero until Debug is first read. A JNI field ID stays valid while its class is loaded, so
		/// one lookup serves every later read.
		/// </summary>
		static nint DEBUG_jfieldId;

		[global::Android.Runtime.Register ("FLAVOR")]
		public const string Flavor = "";

		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const int VersionCode = 1;

		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = "";
		internal static new IntPtr java_class_handle;

		[global::Android.Runtime.Register ("DEBUG")]
		public static bool Debug {
			get {
				if (DEBUG_jfieldId == IntPtr.Zero)
					DEBUG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEBUG", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, DEBUG_jfieldId);
			}
		}

		/// <summary>
		/// FindClass is given java_class_handle by reference to fill and reuse, so the Debug
		/// getter, the constructor and ThresholdClass share one class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/unity3d/ads/android/BuildConfig", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BuildConfig); }
		}

		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.unity3d.ads.android']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already present, there is nothing to create. A new Java object is
			// made only when none exists yet.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs its own Java peer class, so the instance is created
				// from the runtime type rather than from BuildConfig's class and cached
				// constructor ID.
				if (GetType () != typeof (BuildConfig)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// SetHandle must first take over the local reference that StartCreateInstance
				// returned; only then does FinishCreateInstance run the Java constructor on that
				// handle.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
	}
}
