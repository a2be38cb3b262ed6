/*
 * Wraps a Java class through JNI so managed code can create it and call its static factory
 * methods, each of which returns a Java object presented as a managed interface. The class
 * reference and every method ID are looked up lazily on first use and cached in static fields, so
 * later calls skip the lookup. Each factory call passes its arguments as a JValue array, invokes
 * the static Java method on the cached class, and wraps the returned local reference with
 * GetObject, which takes ownership of it.
 */
using System;
using Android.Runtime;

namespace Com.Belronix.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belronix.sdk']/class[@name='SSAFactory']"
	[global::Android.Runtime.Register ("com/belronix/sdk/SSAFactory", DoNotGenerateAcw=true)]
	public class SSAFactory : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI class reference; it stays zero until class_ref is first read.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				// FindClass resolves the class only while java_class_handle is zero and stores the
				// result through the ref, so later reads reuse the cached reference.
				return JNIEnv.FindClass ("com/belronix/sdk/SSAFactory", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base class the Java class and managed type
		/// this wrapper binds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SSAFactory); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes ownership of
		/// javaReference.
		/// </summary>
		protected SSAFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belronix.sdk']/class[@name='SSAFactory']/constructor[@name='SSAFactory' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public SSAFactory ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound, so creating a second one is
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java instance is created from the subclass's own type
			// rather than from this class's constructor ID.
			if (GetType () != typeof (SSAFactory)) {
				SetHandle (
						Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}
			// The constructor ID is resolved once and reused by later constructions.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef hands the new local reference to this wrapper.
			SetHandle (
					Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached ID of the parameterless Java constructor; zero until the first direct
		/// construction.
		/// </summary>
		static IntPtr id_ctor;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk']/class[@name='SSAFactory']/method[@name='getAdvertiserInstance' and count(parameter)=0]"
		public static global::Com.Belronix.Sdk.ISSAAdvertiser AdvertiserInstance {
			[Register ("getAdvertiserInstance", "()Lcom/belronix/sdk/SSAAdvertiser;", "GetGetAdvertiserInstanceHandler")]
			get {
				// Each getter and method below uses the same pattern: resolve its method ID once,
				// call the static Java method, then wrap the result.
				if (id_getAdvertiserInstance == IntPtr.Zero)
					id_getAdvertiserInstance = JNIEnv.GetStaticMethodID (class_ref, "getAdvertiserInstance", "()Lcom/belronix/sdk/SSAAdvertiser;");
				// GetObject takes ownership of the returned local reference and returns it as the
				// managed interface type.
				return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.ISSAAdvertiser> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getAdvertiserInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getAdvertiserInstance;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk']/class[@name='SSAFactory']/method[@name='getAdvertiserTestInstance' and count(parameter)=0]"
		public static global::Com.Belronix.Sdk.ISSAAdvertiserTest AdvertiserTestInstance {
			[Register ("getAdvertiserTestInstance", "()Lcom/belronix/sdk/SSAAdvertiserTest;", "GetGetAdvertiserTestInstanceHandler")]
			get {
				// Same lazy lookup, with the test signature, which returns a different Java type
				// from the advertiser getter.
				if (id_getAdvertiserTestInstance == IntPtr.Zero)
					id_getAdvertiserTestInstance = JNIEnv.GetStaticMethodID (class_ref, "getAdvertiserTestInstance", "()Lcom/belronix/sdk/SSAAdvertiserTest;");
				return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.ISSAAdvertiserTest> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getAdvertiserTestInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getAdvertiserTestInstance;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk']/class[@name='SSAFactory']/method[@name='getPublisherInstance' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("getPublisherInstance", "(Landroid/app/Activity;)Lcom/belronix/sdk/SSAPublisher;", "")]
		public static unsafe global::Com.Belronix.Sdk.ISSAPublisher GetPublisherInstance (global::Android.App.Activity p0)
		{
			// The ID is cached per JNI signature, so each overload needs its own field.
			if (id_getPublisherInstance_Landroid_app_Activity_ == IntPtr.Zero)
				id_getPublisherInstance_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "getPublisherInstance", "(Landroid/app/Activity;)Lcom/belronix/sdk/SSAPublisher;");
			// The argument buffer lives on the stack and is valid only for the duration of this
			// call.
			JValue* __args = stackalloc JValue [1];
			// JValue wraps the Activity's Java reference so it can be passed as the single
			// argument.
			__args [0] = new JValue (p0);
			global::Com.Belronix.Sdk.ISSAPublisher __ret = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.ISSAPublisher> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getPublisherInstance_Landroid_app_Activity_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_getPublisherInstance_Landroid_app_Activity_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk']/class[@name='SSAFactory']/method[@name='getPublisherTestInstance' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("getPublisherTestInstance", "(Landroid/app/Activity;)Lcom/belronix/sdk/SSAPublisher;", "")]
		public static unsafe global::Com.Belronix.Sdk.ISSAPublisher GetPublisherTestInstance (global::Android.App.Activity p0)
		{
			// Same name as the one-argument Java overload below it, but a separate ID, because the
			// signatures differ.
			if (id_getPublisherTestInstance_Landroid_app_Activity_ == IntPtr.Zero)
				id_getPublisherTestInstance_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "getPublisherTestInstance", "(Landroid/app/Activity;)Lcom/belronix/sdk/SSAPublisher;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			global::Com.Belronix.Sdk.ISSAPublisher __ret = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.ISSAPublisher> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getPublisherTestInstance_Landroid_app_Activity_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_getPublisherTestInstance_Landroid_app_Activity_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk']/class[@name='SSAFactory']/method[@name='getPublisherTestInstance' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='int']]"
		[Register ("getPublisherTestInstance", "(Landroid/app/Activity;I)Lcom/belronix/sdk/SSAPublisher;", "")]
		public static unsafe global::Com.Belronix.Sdk.ISSAPublisher GetPublisherTestInstance (global::Android.App.Activity p0, int p1)
		{
			if (id_getPublisherTestInstance_Landroid_app_Activity_I == IntPtr.Zero)
				id_getPublisherTestInstance_Landroid_app_Activity_I = JNIEnv.GetStaticMethodID (class_ref, "getPublisherTestInstance", "(Landroid/app/Activity;I)Lcom/belronix/sdk/SSAPublisher;");
			// Two slots: the Activity first, then the int, in the order the signature lists them.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			global::Com.Belronix.Sdk.ISSAPublisher __ret = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.ISSAPublisher> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getPublisherTestInstance_Landroid_app_Activity_I, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached ID for the two-argument overload, kept apart from the one-argument ID above.
		/// </summary>
		static IntPtr id_getPublisherTestInstance_Landroid_app_Activity_I;
	}
}
