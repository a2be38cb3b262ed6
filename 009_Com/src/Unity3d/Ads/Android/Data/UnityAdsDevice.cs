/*
 * Gives C# access to static device-information methods of a Java class through JNI. Each member
 * looks up its Java static method ID on first use, caches it in a static field, and calls it on
 * the shared class reference from class_ref. String results come back as local references that
 * JNIEnv.GetString converts and takes over; int and boolean results pass straight through. Every
 * member goes through class_ref, so whichever member runs first triggers the class lookup.
 * Instances are not needed to read device data, since all data members are static; the
 * constructors only wrap or create a Java object.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.unity3d.ads.android.data']/class[@name='UnityAdsDevice']"
	[global::Android.Runtime.Register ("com/unity3d/ads/android/data/UnityAdsDevice", DoNotGenerateAcw=true)]
	public class UnityAdsDevice : global::Java.Lang.Object {
		/// <summary>
		/// Cached class handle: FindClass fills it through the ref argument on the first call and
		/// reuses it afterwards. The new modifier hides the base class member of the same name.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/unity3d/ads/android/data/UnityAdsDevice", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType are the base-class hooks that report which Java class
		/// and managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (UnityAdsDevice); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer tells the base class whether this wrapper
		/// takes over that reference or leaves it with the caller.
		/// </summary>
		protected UnityAdsDevice (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.unity3d.ads.android.data']/class[@name='UnityAdsDevice']/constructor[@name='UnityAdsDevice' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public UnityAdsDevice ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached, so the body returns
			// without creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the instance is created from the subclass's own type, so its
			// Java counterpart is built instead of the plain base class. The "()V" signature
			// selects the no-argument constructor.
			if (GetType () != typeof (UnityAdsDevice)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// For the exact type, the <init> method ID is looked up once and cached. The object is
			// then created, and this wrapper takes ownership of the returned local reference.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Each id_ field caches one JNI method ID, and zero means it has not been looked up yet.
		/// The signature string must match the Java method exactly, or GetStaticMethodID fails.
		/// </summary>
		static IntPtr id_getAdvertisingTrackingId;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.data']/class[@name='UnityAdsDevice']/method[@name='getAdvertisingTrackingId' and count(parameter)=0]"
		public static unsafe string AdvertisingTrackingId {
			[global::Android.Runtime.Register ("getAdvertisingTrackingId", "()Ljava/lang/String;", "GetGetAdvertisingTrackingIdHandler")]
			get {
				if (id_getAdvertisingTrackingId == IntPtr.Zero)
					id_getAdvertisingTrackingId = JNIEnv.GetStaticMethodID (class_ref, "getAdvertisingTrackingId", "()Ljava/lang/String;");
				// CallStaticObjectMethod returns a local reference. TransferLocalRef hands it to
				// GetString, which builds the managed string and releases the reference; a Java
				// null comes back as a C# null.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getAdvertisingTrackingId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getConnectionType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.data']/class[@name='UnityAdsDevice']/method[@name='getConnectionType' and count(parameter)=0]"
		public static unsafe string ConnectionType {
			[global::Android.Runtime.Register ("getConnectionType", "()Ljava/lang/String;", "GetGetConnectionTypeHandler")]
			get {
				if (id_getConnectionType == IntPtr.Zero)
					id_getConnectionType = JNIEnv.GetStaticMethodID (class_ref, "getConnectionType", "()Ljava/lang/String;");
				// Same pattern as AdvertisingTrackingId. The string's content is whatever the Java
				// method returns, with no parsing here.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getConnectionType), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getDeviceType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.data']/class[@name='UnityAdsDevice']/method[@name='getDeviceType' and count(parameter)=0]"
		public static unsafe int DeviceType {
			[global::Android.Runtime.Register ("getDeviceType", "()I", "GetGetDeviceTypeHandler")]
			get {
				if (id_getDeviceType == IntPtr.Zero)
					id_getDeviceType = JNIEnv.GetStaticMethodID (class_ref, "getDeviceType", "()I");
				// The Java int is returned unchanged; what its values mean is defined on the Java
				// side.
				return JNIEnv.CallStaticIntMethod  (class_ref, id_getDeviceType);
			}
		}

		static IntPtr id_getHardwareVersion;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.data']/class[@name='UnityAdsDevice']/method[@name='getHardwareVersion' and count(parameter)=0]"
		public static unsafe string HardwareVersion {
			[global::Android.Runtime.Register ("getHardwareVersion", "()Ljava/lang/String;", "GetGetHardwareVersionHandler")]
			get {
				if (id_getHardwareVersion == IntPtr.Zero)
					id_getHardwareVersion = JNIEnv.GetStaticMethodID (class_ref, "getHardwareVersion", "()Ljava/lang/String;");
				// Converted and released the same way as the other string-returning properties.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getHardwareVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_isActiveNetworkConnected;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.data']/class[@name='UnityAdsDevice']/method[@name='isActiveNetworkConnected' and count(parameter)=0]"
		public static unsafe bool IsActiveNetworkConnected {
			[global::Android.Runtime.Register ("isActiveNetworkConnected", "()Z", "GetIsActiveNetworkConnectedHandler")]
			get {
				if (id_isActiveNetworkConnected == IntPtr.Zero)
					id_isActiveNetworkConnected = JNIEnv.GetStaticMethodID (class_ref, "isActiveNetworkConnected", "()Z");
				// The JNI boolean is returned as a C# bool, with no caching of the value itself,
				// so each read calls into Java again.
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isActiveNetworkConnected);
			}
		}

		static IntPtr id_isLimitAdTrackingEnabled;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.data']/class[@name='UnityAdsDevice']/method[@name='isLimitAdTrackingEnabled' and count(parameter)=0]"
		public static unsafe bool IsLimitAdTrackingEnabled {
			[global::Android.Runtime.Register ("isLimitAdTrackingEnabled", "()Z", "GetIsLimitAdTrackingEnabledHandler")]
			get {
				if (id_isLimitAdTrackingEnabled == IntPtr.Zero)
					id_isLimitAdTrackingEnabled = JNIEnv.GetStaticMethodID (class_ref, "isLimitAdTrackingEnabled", "()Z");
				// Like the other boolean properties, the result is read fresh on every access.
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isLimitAdTrackingEnabled);
			}
		}

		static IntPtr id_isUsingWifi;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.data']/class[@name='UnityAdsDevice']/method[@name='isUsingWifi' and count(parameter)=0]"
		public static unsafe bool IsUsingWifi {
			[global::Android.Runtime.Register ("isUsingWifi", "()Z", "GetIsUsingWifiHandler")]
			get {
				if (id_isUsingWifi == IntPtr.Zero)
					id_isUsingWifi = JNIEnv.GetStaticMethodID (class_ref, "isUsingWifi", "()Z");
				// Each access makes a new JNI call, so the value can change between reads.
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isUsingWifi);
			}
		}

		static IntPtr id_getNetworkType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.data']/class[@name='UnityAdsDevice']/method[@name='getNetworkType' and count(parameter)=0]"
		public static unsafe int NetworkType {
			[global::Android.Runtime.Register ("getNetworkType", "()I", "GetGetNetworkTypeHandler")]
			get {
				if (id_getNetworkType == IntPtr.Zero)
					id_getNetworkType = JNIEnv.GetStaticMethodID (class_ref, "getNetworkType", "()I");
				// The raw int is passed through, with no mapping to an enum.
				return JNIEnv.CallStaticIntMethod  (class_ref, id_getNetworkType);
			}
		}

		static IntPtr id_getScreenDensity;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.data']/class[@name='UnityAdsDevice']/method[@name='getScreenDensity' and count(parameter)=0]"
		public static unsafe int ScreenDensity {
			[global::Android.Runtime.Register ("getScreenDensity", "()I", "GetGetScreenDensityHandler")]
			get {
				if (id_getScreenDensity == IntPtr.Zero)
					id_getScreenDensity = JNIEnv.GetStaticMethodID (class_ref, "getScreenDensity", "()I");
				// Returned as the Java int, with no unit conversion applied here.
				return JNIEnv.CallStaticIntMethod  (class_ref, id_getScreenDensity);
			}
		}

		static IntPtr id_getScreenSize;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.data']/class[@name='UnityAdsDevice']/method[@name='getScreenSize' and count(parameter)=0]"
		public static unsafe int ScreenSize {
			[global::Android.Runtime.Register ("getScreenSize", "()I", "GetGetScreenSizeHandler")]
			get {
				if (id_getScreenSize == IntPtr.Zero)
					id_getScreenSize = JNIEnv.GetStaticMethodID (class_ref, "getScreenSize", "()I");
				// An int code from Java, passed through unchanged.
				return JNIEnv.CallStaticIntMethod  (class_ref, id_getScreenSize);
			}
		}

		static IntPtr id_getSoftwareVersion;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.data']/class[@name='UnityAdsDevice']/method[@name='getSoftwareVersion' and count(parameter)=0]"
		public static unsafe string SoftwareVersion {
			[global::Android.Runtime.Register ("getSoftwareVersion", "()Ljava/lang/String;", "GetGetSoftwareVersionHandler")]
			get {
				if (id_getSoftwareVersion == IntPtr.Zero)
					id_getSoftwareVersion = JNIEnv.GetStaticMethodID (class_ref, "getSoftwareVersion", "()Ljava/lang/String;");
				// Same string handling as the other string getters: a Java null gives a C# null.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getSoftwareVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getAndroidId_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.data']/class[@name='UnityAdsDevice']/method[@name='getAndroidId' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("getAndroidId", "(Z)Ljava/lang/String;", "")]
		public static unsafe string GetAndroidId (bool p0)
		{
			if (id_getAndroidId_Z == IntPtr.Zero)
				id_getAndroidId_Z = JNIEnv.GetStaticMethodID (class_ref, "getAndroidId", "(Z)Ljava/lang/String;");
			// A one-slot argument array on the stack carries the single parameter; JValue stores
			// the bool as a JNI jboolean.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The method ID's "(Z)" signature must agree with the argument array, which holds one
			// boolean.
			var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_getAndroidId_Z, __args);
			return JNIEnv.GetString (__rm, JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_getPackageDataJson_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.data']/class[@name='UnityAdsDevice']/method[@name='getPackageDataJson' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("getPackageDataJson", "(Ljava/util/Map;)Ljava/lang/String;", "")]
		public static unsafe string GetPackageDataJson (System.Collections.Generic.IDictionary<string, string> p0)
		{
			if (id_getPackageDataJson_Ljava_util_Map_ == IntPtr.Zero)
				id_getPackageDataJson_Ljava_util_Map_ = JNIEnv.GetStaticMethodID (class_ref, "getPackageDataJson", "(Ljava/util/Map;)Ljava/lang/String;");
			// Builds a Java Map local reference from the managed dictionary so that it can be
			// passed as a JNI argument.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
			// The try ensures the Map reference is released even if the Java call throws.
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_getPackageDataJson_Ljava_util_Map_, __args);
				// The returned string's reference is owned and released by GetString, separately
				// from the argument reference.
				return JNIEnv.GetString (__rm, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes only the argument's local reference, which this method created and so
				// must free.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
