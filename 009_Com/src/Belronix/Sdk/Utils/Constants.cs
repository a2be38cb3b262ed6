/*
 * Binds a Java constants class and its inner classes so that managed code can use the same
 * preference keys, method names, parameter keys, error texts and numeric limits as the Java side.
 * Every value is a C# const, so the compiler places it directly into callers and reading one never
 * crosses JNI; the Register attributes tie each const to its Java field name. Each type also
 * carries what an instance needs to exist as a Java object: a lazily cached class reference,
 * threshold overrides, a constructor that wraps an existing Java object and one that creates a new
 * one. The nested types bind Java inner classes, whose constructors take an outer Constants
 * instance, so creating one needs a Constants peer first. The only shared state is the per-type
 * static cache of the class reference and the constructor method ID.
 */
using System;
using Android.Runtime;

namespace Com.Belronix.Sdk.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants']"
	[global::Android.Runtime.Register ("com/belronix/sdk/utils/Constants", DoNotGenerateAcw=true)]
	public class Constants : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants']/field[@name='BACKGROUND_TIMEOUT_BROADCAST_RECIVER']"
		[Register ("BACKGROUND_TIMEOUT_BROADCAST_RECIVER")]
		public const string BackgroundTimeoutBroadcastReciver = "com.belronix.sdk.android.BackgroundTimeout";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants']/field[@name='CONTROLLER_DEBUG_MODE']"
		[Register ("CONTROLLER_DEBUG_MODE")]
		public const int ControllerDebugMode = 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants']/field[@name='CONTROLLER_URL']"
		[Register ("CONTROLLER_URL")]
		public const string ControllerUrl = "mobileSDKController/mobileController.html";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants']/field[@name='JAVASCRIPT_INTERFACE_NAME']"
		[Register ("JAVASCRIPT_INTERFACE_NAME")]
		public const string JavascriptInterfaceName = "Android";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants']/field[@name='MAIN_ACTIVITY']"
		[Register ("MAIN_ACTIVITY")]
		public const string MainActivity = "main_activity";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants']/field[@name='MOBILE_CONTROLLER_HTML']"
		[Register ("MOBILE_CONTROLLER_HTML")]
		public const string MobileControllerHtml = "mobileController.html";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants']/field[@name='NATIVE_EXCEPTION_BASE_URL']"
		[Register ("NATIVE_EXCEPTION_BASE_URL")]
		public const string NativeExceptionBaseUrl = "https://www.belronix.com/mobile/sdk5/log?method=";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants']/field[@name='PREFERENCES_KEY_INIT_BRAND_CONNECT_APPLICATION_KEY']"
		[Register ("PREFERENCES_KEY_INIT_BRAND_CONNECT_APPLICATION_KEY")]
		public const string PreferencesKeyInitBrandConnectApplicationKey = "preferences_key_init_brand_connect_application_key";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants']/field[@name='PREFERENCES_KEY_INIT_BRAND_CONNECT_APPLICATION_USER_ID']"
		[Register ("PREFERENCES_KEY_INIT_BRAND_CONNECT_APPLICATION_USER_ID")]
		public const string PreferencesKeyInitBrandConnectApplicationUserId = "preferences_key_init_brand_connect_application_user_id";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants']/field[@name='PREFERENCES_KEY_INIT_TIME']"
		[Register ("PREFERENCES_KEY_INIT_TIME")]
		public const string PreferencesKeyInitTime = "preferences_key_init_time";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants']/field[@name='PREFERENCES_KEY_MAIN_OR_WEBVIEW']"
		[Register ("PREFERENCES_KEY_MAIN_OR_WEBVIEW")]
		public const string PreferencesKeyMainOrWebview = "preferences_key_main_or_webview";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants']/field[@name='PREFERENCES_KEY_REFRESH_INTERVAL']"
		[Register ("PREFERENCES_KEY_REFRESH_INTERVAL")]
		public const string PreferencesKeyRefreshInterval = "preferences_key_refresh_interval";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants']/field[@name='PREFERENCES_KEY_SETTINGS_IS_TABLET_FULL_SCREEN']"
		[Register ("PREFERENCES_KEY_SETTINGS_IS_TABLET_FULL_SCREEN")]
		public const string PreferencesKeySettingsIsTabletFullScreen = "preferences_key_settings_is_tablet_full_screen";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants']/field[@name='PREFERENCES_KEY_SETTINGS_REFRESH_INTERVAL']"
		[Register ("PREFERENCES_KEY_SETTINGS_REFRESH_INTERVAL")]
		public const string PreferencesKeySettingsRefreshInterval = "preferences_key_settings_refresh_interval";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants']/field[@name='PREFERENCES_NAME']"
		[Register ("PREFERENCES_NAME")]
		public const string PreferencesName = "com.belronix.sdk.android";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants']/field[@name='RESTORED_STATE']"
		[Register ("RESTORED_STATE")]
		public const string RestoredState = "state";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants']/field[@name='SDK_VERSION']"
		[Register ("SDK_VERSION")]
		public const string SdkVersion = "5.19";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants']/field[@name='STR_EMPTY']"
		[Register ("STR_EMPTY")]
		public const string StrEmpty = "";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants']/field[@name='WEB_VIEW_ACTIVITY']"
		[Register ("WEB_VIEW_ACTIVITY")]
		public const string WebViewActivity = "web_view_activity";

		/// <summary>
		/// Cache for the Java class reference, starting at IntPtr.Zero and filled by the first read
		/// of class_ref. It is static, so one lookup serves every Constants instance. The consts
		/// above need neither this field nor an instance, because C# compiles their values into
		/// each caller. Changing a value such as SdkVersion therefore reaches other assemblies only
		/// after they are rebuilt against this one.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every JNI call on this type goes through this property, so the class is looked up at
		/// most once, on first use rather than at type load.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// FindClass receives the cache field by reference. On the first call the field is
				// zero, so the class is resolved by its JNI slash-separated name and the result is
				// stored; every later call returns the stored reference. If the Java class is
				// missing from the app, the failure surfaces here on first use and not when the
				// assembly loads.
				return JNIEnv.FindClass ("com/belronix/sdk/utils/Constants", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java.Lang.Object members compare the runtime type against ThresholdType to tell an exact
		/// Constants instance from a managed subclass. They use this class reference when a call
		/// must target the Java class itself instead of the subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Returning exactly typeof(Constants) means only instances whose runtime type equals
		/// Constants count as the plain bound type; any managed subclass fails that equality test.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Constants); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example one handed back from Java, without
		/// creating a new one. The transfer argument decides whether this peer takes over the given
		/// reference or leaves its release to the caller. Removing this constructor would stop the
		/// runtime from building a managed peer for such objects.
		/// </summary>
		protected Constants (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the no-argument Java constructor, filled once by the plain-type path below
		/// and then reused by every later construction.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants']/constructor[@name='Constants' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public Constants ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so Handle is normally still zero here. It is
			// already set when the Java object came first and this constructor runs only to attach
			// a managed peer to it. Creating another Java object in that case would bind the peer
			// to a different object than the one Java holds, so the body returns at once.
			if (Handle != IntPtr.Zero)
				return;

			// The finally block holds no cleanup, so an exception from any JNI step below reaches
			// the caller unchanged and leaves Handle as it was at that moment.
			try {
				// A runtime type other than Constants means a managed subclass is being built.
				// That subclass has its own Java class, which the cached class reference and
				// method ID of Constants cannot create. For example, new Constants() takes the
				// cached path below, while a subclass instance takes this branch.
				if (GetType () != typeof (Constants)) {
					// StartCreateInstance resolves the Java class registered for the subclass type
					// from the managed Type itself and allocates an object through the "()V"
					// signature. It returns a local reference, and TransferLocalRef makes this
					// peer take ownership of it, so the caller must not release it separately.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Allocation and the Java constructor call are split so that SetHandle
					// registers the peer between them. If the Java constructor calls an overridden
					// method, the runtime can already map the Java object to this managed
					// instance.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					// Returning here keeps the subclass path from falling through and creating a
					// second object through the Constants class reference.
					return;
				}

				// The ID is looked up only while it is still zero. The lookup uses class_ref, so
				// the first construction also triggers the class lookup if nothing has read
				// class_ref yet.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// For the plain type, the cached class reference and method ID are used directly,
				// which avoids resolving the signature by name on each construction. Ownership of
				// the returned local reference passes to this peer as in the subclass path.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the object allocated above. It must
				// follow SetHandle, because until then the runtime has no peer to associate with
				// the object.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ControllerParameters']"
		[global::Android.Runtime.Register ("com/belronix/sdk/utils/Constants$ControllerParameters", DoNotGenerateAcw=true)]
		public class ControllerParameters : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ControllerParameters']/field[@name='GLOBAL_RUNTIME']"
			[Register ("GLOBAL_RUNTIME")]
			public const int GlobalRuntime = 40000;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ControllerParameters']/field[@name='LOAD_ATTEMPS']"
			[Register ("LOAD_ATTEMPS")]
			public const int LoadAttemps = 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ControllerParameters']/field[@name='LOAD_RUNTIME']"
			[Register ("LOAD_RUNTIME")]
			public const int LoadRuntime = 10000;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ControllerParameters']/field[@name='SECOND']"
			[Register ("SECOND")]
			public const int Second = 1000;

			/// <summary>
			/// Class reference cache for the ControllerParameters inner class, separate from the
			/// outer one because each nested type resolves its own Java class. The four int consts
			/// above are plain integers and, like every const in this file, are fixed into callers
			/// at compile time. None of them can be read through this cache at run time.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// Resolves the inner class lazily, on first access, and reuses the stored reference
			/// afterwards. It is the only way the constructor below reaches the Java class.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					// The dollar sign in the name is the JNI form of an inner class, outer and
					// inner joined by "$". FindClass needs that exact form. With a dot or a slash
					// in its place the lookup fails on first use.
					return JNIEnv.FindClass ("com/belronix/sdk/utils/Constants$ControllerParameters", ref java_class_handle);
				}
			}

			/// <summary>
			/// Lets Java.Lang.Object target the Java ControllerParameters class when a call must
			/// skip a managed subclass override. It returns the same cached reference as class_ref,
			/// so the lookup is shared.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Exact runtime-type equality with ControllerParameters marks an instance as the bound
			/// type itself; instances of any managed subclass fail this test.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ControllerParameters); }
			}

			/// <summary>
			/// Attaches a managed peer to an existing Java ControllerParameters object. The Java
			/// object already holds its outer instance, so no Constants argument is needed here.
			/// </summary>
			protected ControllerParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Caches the ID of the Java constructor that takes the outer Constants instance. It is
			/// static, so every ControllerParameters construction after the first skips the lookup.
			/// </summary>
			static IntPtr id_ctor_Lcom_belronix_sdk_utils_Constants_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ControllerParameters']/constructor[@name='Constants.ControllerParameters' and count(parameter)=1 and parameter[1][@type='com.belronix.sdk.utils.Constants']]"
			[Register (".ctor", "(Lcom/belronix/sdk/utils/Constants;)V", "")]
			public unsafe ControllerParameters (Constants __self)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Handle is already set when Java created the object first and this constructor is
				// only binding a peer to it. Going on would create a second Java object and ignore
				// the one Java holds, so the constructor stops here.
				if (Handle != IntPtr.Zero)
					return;

				// The JValue buffer below lives on the stack, so it needs no release. That is why
				// the finally block holds no cleanup and any JNI exception simply propagates to
				// the caller.
				try {
					// The constructor signature takes exactly one argument, the outer instance, so
					// a one-slot buffer is enough. It is stackalloc'd in this unsafe constructor
					// and lives only until the constructor returns, which covers both JNI calls
					// that read it.
					JValue* __args = stackalloc JValue [1];
					// Wraps the outer Constants peer as a JNI object argument. The Java inner
					// class constructor receives it as the enclosing instance, so the new object
					// is tied to that particular Constants object.
					__args [0] = new JValue (__self);
					// A managed subclass of ControllerParameters has its own Java class and cannot
					// be created through the cached method ID of the bound class, so it is built
					// by type and signature instead.
					if (GetType () != typeof (ControllerParameters)) {
						// The signature is assembled from the JNI name of the type that declares
						// the subclass. For a subclass nested inside Constants this gives the same
						// one-argument descriptor that the plain path below uses. The returned
						// local reference is transferred to this peer.
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args),
								JniHandleOwnership.TransferLocalRef);
						// Calls the Java constructor with the same descriptor string and argument
						// buffer used for allocation; the two must agree, or the constructor
						// lookup for the allocated object fails. Running it after SetHandle lets
						// Java-side callbacks during construction reach this peer.
						JNIEnv.FinishCreateInstance (Handle, "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args);
						// Stops the subclass path before it reaches the plain-type creation below,
						// which would otherwise create a second Java object.
						return;
					}

					// The method ID is resolved only once, on the first plain construction. Its
					// descriptor names the outer class as the single parameter, matching the
					// one-slot argument buffer.
					if (id_ctor_Lcom_belronix_sdk_utils_Constants_ == IntPtr.Zero)
						id_ctor_Lcom_belronix_sdk_utils_Constants_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/belronix/sdk/utils/Constants;)V");
					// Allocates a Java ControllerParameters through the cached class and method ID
					// and hands the local reference to this peer, in the same order as the
					// subclass branch.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_belronix_sdk_utils_Constants_, __args),
							JniHandleOwnership.TransferLocalRef);
					// Invokes the Java constructor with the outer instance argument on the object
					// registered just above, completing construction.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_belronix_sdk_utils_Constants_, __args);
				} finally {
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']"
		[global::Android.Runtime.Register ("com/belronix/sdk/utils/Constants$ErrorCodes", DoNotGenerateAcw=true)]
		public class ErrorCodes : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='DownloadMobileController']"
			[Register ("DownloadMobileController")]
			public const string DownloadMobileController = "Download Mobile Controller";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='FIALED_TO_CONVERT_GET_BY_FLAG']"
			[Register ("FIALED_TO_CONVERT_GET_BY_FLAG")]
			public const string FialedToConvertGetByFlag = "fialed to convert getByFlag";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='FIALED_TO_CONVERT_TOGGLE']"
			[Register ("FIALED_TO_CONVERT_TOGGLE")]
			public const string FialedToConvertToggle = "fialed to convert toggle";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='FILE_NOT_EXIST_CODE']"
			[Register ("FILE_NOT_EXIST_CODE")]
			public const string FileNotExistCode = "1";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='FILE_NOT_EXIST_MSG']"
			[Register ("FILE_NOT_EXIST_MSG")]
			public const string FileNotExistMsg = "File not exist";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='FOLDER_NOT_EXIST_CODE']"
			[Register ("FOLDER_NOT_EXIST_CODE")]
			public const string FolderNotExistCode = "1";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='FOLDER_NOT_EXIST_MSG']"
			[Register ("FOLDER_NOT_EXIST_MSG")]
			public const string FolderNotExistMsg = "Folder not exist";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='GET_BY_FLAG_KEY_DOES_NOT_EXIST']"
			[Register ("GET_BY_FLAG_KEY_DOES_NOT_EXIST")]
			public const string GetByFlagKeyDoesNotExist = "getByFlag key does not exist";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='GetCachedFilesMap']"
			[Register ("GetCachedFilesMap")]
			public const string GetCachedFilesMap = "Get Cached Files Map";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='GetCachedFilesMapTimeOut']"
			[Register ("GetCachedFilesMapTimeOut")]
			public const string GetCachedFilesMapTimeOut = "Get Cached Files Map Time Out";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='GetDeviceStatus']"
			[Register ("GetDeviceStatus")]
			public const string GetDeviceStatus = "Get Device Status";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='GetDeviceStatusTimeOut']"
			[Register ("GetDeviceStatusTimeOut")]
			public const string GetDeviceStatusTimeOut = "Get Device Status Time Out";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='InitBC']"
			[Register ("InitBC")]
			public const string InitBC = "Init BC";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='InitIS']"
			[Register ("InitIS")]
			public const string InitIS = "Init IS";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='InitOW']"
			[Register ("InitOW")]
			public const string InitOW = "Init OW";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='InitiatingController']"
			[Register ("InitiatingController")]
			public const string InitiatingController = "Initiating Controller";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='KEY_DOES_NOT_EXIST']"
			[Register ("KEY_DOES_NOT_EXIST")]
			public const string KeyDoesNotExist = "key does not exist";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='LoadingMobileController']"
			[Register ("LoadingMobileController")]
			public const string LoadingMobileController = "Loading Mobile Controller";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='NUM_OF_AD_UNITS_DO_NOT_EXIST']"
			[Register ("NUM_OF_AD_UNITS_DO_NOT_EXIST")]
			public const string NumOfAdUnitsDoNotExist = "Num Of Ad Units Do Not Exist";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='PATH_FILE_DOES_NOT_EXIST_ON_DISK']"
			[Register ("PATH_FILE_DOES_NOT_EXIST_ON_DISK")]
			public const string PathFileDoesNotExistOnDisk = "path file does not exist on disk";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='PATH_KEY_DOES_NOT_EXIST']"
			[Register ("PATH_KEY_DOES_NOT_EXIST")]
			public const string PathKeyDoesNotExist = "path key does not exist";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='PRODUCT_TYPE_DOES_NOT_EXIST']"
			[Register ("PRODUCT_TYPE_DOES_NOT_EXIST")]
			public const string ProductTypeDoesNotExist = "productType does not exist";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='SET_USER_UNIQUE_ID_FAILED']"
			[Register ("SET_USER_UNIQUE_ID_FAILED")]
			public const string SetUserUniqueIdFailed = "setUserUniqueId failed";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='ShowOW']"
			[Register ("ShowOW")]
			public const string ShowOW = "Show OW";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='ShowOWCredits']"
			[Register ("ShowOWCredits")]
			public const string ShowOWCredits = "Show OW Credits";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='TOGGLE_KEY_DOES_NOT_EXIST']"
			[Register ("TOGGLE_KEY_DOES_NOT_EXIST")]
			public const string ToggleKeyDoesNotExist = "toggle key does not exist";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='UNIQUE_ID_OR_PRODUCT_TYPE_DOES_NOT_EXIST']"
			[Register ("UNIQUE_ID_OR_PRODUCT_TYPE_DOES_NOT_EXIST")]
			public const string UniqueIdOrProductTypeDoesNotExist = "uniqueId or productType does not exist";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/field[@name='VALUE_DOES_NOT_EXIST']"
			[Register ("VALUE_DOES_NOT_EXIST")]
			public const string ValueDoesNotExist = "value does not exist";

			/// <summary>
			/// Class reference cache for the ErrorCodes inner class. The string consts above pair
			/// short codes with messages: FileNotExistCode and FolderNotExistCode hold the same
			/// value, so a caller that must tell a missing file from a missing folder has to use
			/// the paired message constant, not the code.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// Every JNI path of ErrorCodes reads the class through this property, so the lookup
			/// happens on first use and is reused afterwards.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					// The first call finds the class by its inner-class JNI name and stores it in
					// java_class_handle; later calls return the stored value without another
					// lookup.
					return JNIEnv.FindClass ("com/belronix/sdk/utils/Constants$ErrorCodes", ref java_class_handle);
				}
			}

			/// <summary>
			/// Gives Java.Lang.Object the ErrorCodes class to target when a call has to bypass a
			/// managed subclass override.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Only a runtime type exactly equal to ErrorCodes is treated as the bound type;
			/// subclasses fail the equality check.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ErrorCodes); }
			}

			/// <summary>
			/// Builds a managed peer around an ErrorCodes object that Java already created;
			/// transfer decides who releases the reference that is passed in.
			/// </summary>
			protected ErrorCodes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Static cache for the outer-instance constructor ID of ErrorCodes, shared by all
			/// instances and filled by the first plain construction.
			/// </summary>
			static IntPtr id_ctor_Lcom_belronix_sdk_utils_Constants_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ErrorCodes']/constructor[@name='Constants.ErrorCodes' and count(parameter)=1 and parameter[1][@type='com.belronix.sdk.utils.Constants']]"
			[Register (".ctor", "(Lcom/belronix/sdk/utils/Constants;)V", "")]
			public unsafe ErrorCodes (Constants __self)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a Java object is already bound, which happens when Java
				// created the object and this constructor only attaches the managed side.
				if (Handle != IntPtr.Zero)
					return;

				// The finally block does no cleanup, so any exception from the JNI calls below
				// propagates unchanged to the caller.
				try {
					// One stack slot holds the single outer-instance argument that both the
					// allocation and the constructor call read.
					JValue* __args = stackalloc JValue [1];
					// The outer Constants peer becomes the enclosing instance that the Java inner
					// class constructor requires.
					__args [0] = new JValue (__self);
					// A managed subclass is created through its own Java class, resolved from the
					// runtime type, because the cached method ID belongs to ErrorCodes itself.
					if (GetType () != typeof (ErrorCodes)) {
						// The descriptor is built from the declaring type's JNI name wrapped in
						// "(L" and ";)V". For a subclass declared inside Constants that reproduces
						// the one-argument signature, and the resulting local reference goes to
						// this peer.
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args),
								JniHandleOwnership.TransferLocalRef);
						// Finishes construction with the same descriptor and argument, after
						// SetHandle, so the peer is already mapped if the Java constructor calls
						// back into managed code.
						JNIEnv.FinishCreateInstance (Handle, "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args);
						// Prevents the plain-type path from also running and creating a second
						// object.
						return;
					}

					// A zero ID means no plain construction has happened yet, so the constructor
					// is resolved once here and cached for every later one.
					if (id_ctor_Lcom_belronix_sdk_utils_Constants_ == IntPtr.Zero)
						id_ctor_Lcom_belronix_sdk_utils_Constants_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/belronix/sdk/utils/Constants;)V");
					// Allocation for the exact ErrorCodes type uses the cached class reference and
					// method ID, then transfers the local reference to this peer.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_belronix_sdk_utils_Constants_, __args),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor with the outer instance on the object just bound
					// to this peer.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_belronix_sdk_utils_Constants_, __args);
				} finally {
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ForceClosePosition']"
		[global::Android.Runtime.Register ("com/belronix/sdk/utils/Constants$ForceClosePosition", DoNotGenerateAcw=true)]
		public class ForceClosePosition : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ForceClosePosition']/field[@name='BOTTOM_LEFT']"
			[Register ("BOTTOM_LEFT")]
			public const string BottomLeft = "bottom-left";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ForceClosePosition']/field[@name='BOTTOM_RIGHT']"
			[Register ("BOTTOM_RIGHT")]
			public const string BottomRight = "bottom-right";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ForceClosePosition']/field[@name='HEIGHT']"
			[Register ("HEIGHT")]
			public const int Height = 50;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ForceClosePosition']/field[@name='TOP_LEFT']"
			[Register ("TOP_LEFT")]
			public const string TopLeft = "top-left";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ForceClosePosition']/field[@name='TOP_RIGHT']"
			[Register ("TOP_RIGHT")]
			public const string TopRight = "top-right";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ForceClosePosition']/field[@name='WIDTH']"
			[Register ("WIDTH")]
			public const int Width = 50;

			/// <summary>
			/// Class reference cache for ForceClosePosition. Above are four position strings and
			/// two ints, Height and Width, which hold the same value; like the other consts they
			/// are compiled into callers and never read from Java at run time.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// Resolves the ForceClosePosition class once and serves the cached reference on every
			/// later read.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					// The first read finds the class by its dollar-joined inner-class name and
					// stores the reference, so no JNI lookup happens until something needs the
					// class.
					return JNIEnv.FindClass ("com/belronix/sdk/utils/Constants$ForceClosePosition", ref java_class_handle);
				}
			}

			/// <summary>
			/// Java.Lang.Object uses this class when a call must target ForceClosePosition itself
			/// instead of a managed subclass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Exact equality with ForceClosePosition separates the bound type from managed
			/// subclasses.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ForceClosePosition); }
			}

			/// <summary>
			/// Attaches a managed peer to an existing Java ForceClosePosition; its enclosing
			/// instance is already set on the Java side.
			/// </summary>
			protected ForceClosePosition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Static cache for the ID of the constructor taking the outer Constants, filled on
			/// first plain construction.
			/// </summary>
			static IntPtr id_ctor_Lcom_belronix_sdk_utils_Constants_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ForceClosePosition']/constructor[@name='Constants.ForceClosePosition' and count(parameter)=1 and parameter[1][@type='com.belronix.sdk.utils.Constants']]"
			[Register (".ctor", "(Lcom/belronix/sdk/utils/Constants;)V", "")]
			public unsafe ForceClosePosition (Constants __self)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle that is already set means Java created this object and the peer is only
				// being attached, so no new Java object is made.
				if (Handle != IntPtr.Zero)
					return;

				// No cleanup happens in finally; the argument buffer below is on the stack and
				// needs no release.
				try {
					// A single slot matches the one-parameter inner-class constructor signature.
					JValue* __args = stackalloc JValue [1];
					// Passes the outer Constants peer as the enclosing instance the Java
					// constructor expects.
					__args [0] = new JValue (__self);
					// Managed subclasses take this branch because the Java class to create is
					// theirs, not ForceClosePosition's.
					if (GetType () != typeof (ForceClosePosition)) {
						// Builds the descriptor from the JNI name of the subclass's declaring
						// type, allocates through the subclass's Java class and hands the local
						// reference to this peer.
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args),
								JniHandleOwnership.TransferLocalRef);
						// The Java constructor runs only after SetHandle, with the same descriptor
						// and argument, so callbacks during construction find this peer.
						JNIEnv.FinishCreateInstance (Handle, "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args);
						// Ends the subclass path so the plain creation below does not run too.
						return;
					}

					// Resolves and caches the constructor ID the first time an exact
					// ForceClosePosition is built.
					if (id_ctor_Lcom_belronix_sdk_utils_Constants_ == IntPtr.Zero)
						id_ctor_Lcom_belronix_sdk_utils_Constants_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/belronix/sdk/utils/Constants;)V");
					// Allocates the object through the cached class and ID and transfers ownership
					// of the local reference to this peer.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_belronix_sdk_utils_Constants_, __args),
							JniHandleOwnership.TransferLocalRef);
					// Completes construction by calling the Java constructor with the enclosing
					// instance.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_belronix_sdk_utils_Constants_, __args);
				} finally {
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']"
		[global::Android.Runtime.Register ("com/belronix/sdk/utils/Constants$JSMethods", DoNotGenerateAcw=true)]
		public class JSMethods : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='AD_CREDITED']"
			[Register ("AD_CREDITED")]
			public const string AdCredited = "adCredited";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='AD_UNITS_READY']"
			[Register ("AD_UNITS_READY")]
			public const string AdUnitsReady = "adUnitsReady";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ASSET_CACHED']"
			[Register ("ASSET_CACHED")]
			public const string AssetCached = "assetCached";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ASSET_CACHED_FAILED']"
			[Register ("ASSET_CACHED_FAILED")]
			public const string AssetCachedFailed = "assetCachedFailed";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='DELETE_FILE']"
			[Register ("DELETE_FILE")]
			public const string DeleteFile = "deleteFile";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='DELETE_FILE_FAILED']"
			[Register ("DELETE_FILE_FAILED")]
			public const string DeleteFileFailed = "deleteFileFailed";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='DELETE_FOLDER']"
			[Register ("DELETE_FOLDER")]
			public const string DeleteFolder = "deleteFolder";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='DELETE_FOLDER_FAILED']"
			[Register ("DELETE_FOLDER_FAILED")]
			public const string DeleteFolderFailed = "deleteFolderFailed";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='DEVICE_STATUS_CHANGED']"
			[Register ("DEVICE_STATUS_CHANGED")]
			public const string DeviceStatusChanged = "deviceStatusChanged";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='DISPLAY_WEBVIEW']"
			[Register ("DISPLAY_WEBVIEW")]
			public const string DisplayWebview = "displayWebView";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ENGAGE_END']"
			[Register ("ENGAGE_END")]
			public const string EngageEnd = "engageEnd";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ENTER_BACKGROUND']"
			[Register ("ENTER_BACKGROUND")]
			public const string EnterBackground = "enterBackground";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ENTER_FOREGROUND']"
			[Register ("ENTER_FOREGROUND")]
			public const string EnterForeground = "enterForeground";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='FORCE_SHOW_INTERSTITIAL']"
			[Register ("FORCE_SHOW_INTERSTITIAL")]
			public const string ForceShowInterstitial = "forceShowInterstitial";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='GET_USER_CREDITS']"
			[Register ("GET_USER_CREDITS")]
			public const string GetUserCredits = "getUserCredits";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='GET_USER_DATA']"
			[Register ("GET_USER_DATA")]
			public const string GetUserData = "getUserData";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='INIT_BRAND_CONNECT']"
			[Register ("INIT_BRAND_CONNECT")]
			public const string InitBrandConnect = "initBrandConnect";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='INIT_CONTROLLER']"
			[Register ("INIT_CONTROLLER")]
			public const string InitController = "initController";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='INIT_INTERSTITIAL']"
			[Register ("INIT_INTERSTITIAL")]
			public const string InitInterstitial = "initInterstitial";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='INIT_OFFERWALL']"
			[Register ("INIT_OFFERWALL")]
			public const string InitOfferwall = "initOfferWall";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='INTERCEPTED_URL_TO_STORE']"
			[Register ("INTERCEPTED_URL_TO_STORE")]
			public const string InterceptedUrlToStore = "interceptedUrlToStore";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='NATIVE_NAVIGATION_PRESSED']"
			[Register ("NATIVE_NAVIGATION_PRESSED")]
			public const string NativeNavigationPressed = "nativeNavigationPressed";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_ALL_WINDOWS_CLOSED']"
			[Register ("ON_ALL_WINDOWS_CLOSED")]
			public const string OnAllWindowsClosed = "onAdWindowsClosed";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_CHECK_INSTALLED_APPS_FAIL']"
			[Register ("ON_CHECK_INSTALLED_APPS_FAIL")]
			public const string OnCheckInstalledAppsFail = "onCheckInstalledAppsFail";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_CHECK_INSTALLED_APPS_SUCCESS']"
			[Register ("ON_CHECK_INSTALLED_APPS_SUCCESS")]
			public const string OnCheckInstalledAppsSuccess = "onCheckInstalledAppsSuccess";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_GENERIC_FUNCTION_FAIL']"
			[Register ("ON_GENERIC_FUNCTION_FAIL")]
			public const string OnGenericFunctionFail = "onGenericFunctionFail";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_GENERIC_FUNCTION_SUCCESS']"
			[Register ("ON_GENERIC_FUNCTION_SUCCESS")]
			public const string OnGenericFunctionSuccess = "onGenericFunctionSuccess";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_GET_APPLICATION_INFO_FAIL']"
			[Register ("ON_GET_APPLICATION_INFO_FAIL")]
			public const string OnGetApplicationInfoFail = "onGetApplicationInfoFail";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_GET_APPLICATION_INFO_SUCCESS']"
			[Register ("ON_GET_APPLICATION_INFO_SUCCESS")]
			public const string OnGetApplicationInfoSuccess = "onGetApplicationInfoSuccess";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_GET_CACHED_FILES_MAP_FAIL']"
			[Register ("ON_GET_CACHED_FILES_MAP_FAIL")]
			public const string OnGetCachedFilesMapFail = "onGetCachedFilesMapFail";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_GET_CACHED_FILES_MAP_SUCCESS']"
			[Register ("ON_GET_CACHED_FILES_MAP_SUCCESS")]
			public const string OnGetCachedFilesMapSuccess = "onGetCachedFilesMapSuccess";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_GET_DEVICE_STATUS_FAIL']"
			[Register ("ON_GET_DEVICE_STATUS_FAIL")]
			public const string OnGetDeviceStatusFail = "onGetDeviceStatusFail";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_GET_DEVICE_STATUS_SUCCESS']"
			[Register ("ON_GET_DEVICE_STATUS_SUCCESS")]
			public const string OnGetDeviceStatusSuccess = "onGetDeviceStatusSuccess";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_GET_ORIENTATION_FAIL']"
			[Register ("ON_GET_ORIENTATION_FAIL")]
			public const string OnGetOrientationFail = "onGetOrientationFail";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_GET_ORIENTATION_SUCCESS']"
			[Register ("ON_GET_ORIENTATION_SUCCESS")]
			public const string OnGetOrientationSuccess = "onGetOrientationSuccess";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_GET_UDIA_FAIL']"
			[Register ("ON_GET_UDIA_FAIL")]
			public const string OnGetUdiaFail = "onGetUDIAFail";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_GET_UDIA_SUCCESS']"
			[Register ("ON_GET_UDIA_SUCCESS")]
			public const string OnGetUdiaSuccess = "onGetUDIASuccess";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_GET_USER_CREDITS_FAILED']"
			[Register ("ON_GET_USER_CREDITS_FAILED")]
			public const string OnGetUserCreditsFailed = "onGetUserCreditsFail";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_GET_USER_UNIQUE_ID_FAIL']"
			[Register ("ON_GET_USER_UNIQUE_ID_FAIL")]
			public const string OnGetUserUniqueIdFail = "onGetUserUniqueIdFail";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_GET_USER_UNIQUE_ID_SUCCESS']"
			[Register ("ON_GET_USER_UNIQUE_ID_SUCCESS")]
			public const string OnGetUserUniqueIdSuccess = "onGetUserUniqueIdSuccess";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_INIT_BRAND_CONNECT_FAIL']"
			[Register ("ON_INIT_BRAND_CONNECT_FAIL")]
			public const string OnInitBrandConnectFail = "onInitBrandConnectFail";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_INIT_BRAND_CONNECT_SUCCESS']"
			[Register ("ON_INIT_BRAND_CONNECT_SUCCESS")]
			public const string OnInitBrandConnectSuccess = "onInitBrandConnectSuccess";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_INIT_INTERSTITIAL_FAIL']"
			[Register ("ON_INIT_INTERSTITIAL_FAIL")]
			public const string OnInitInterstitialFail = "onInitInterstitialFail";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_INIT_INTERSTITIAL_SUCCESS']"
			[Register ("ON_INIT_INTERSTITIAL_SUCCESS")]
			public const string OnInitInterstitialSuccess = "onInitInterstitialSuccess";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_INIT_OFFERWALL_FAIL']"
			[Register ("ON_INIT_OFFERWALL_FAIL")]
			public const string OnInitOfferwallFail = "onInitOfferWallFail";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_INIT_OFFERWALL_SUCCESS']"
			[Register ("ON_INIT_OFFERWALL_SUCCESS")]
			public const string OnInitOfferwallSuccess = "onInitOfferWallSuccess";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_INTERSTITIAL_AD_CLICKED']"
			[Register ("ON_INTERSTITIAL_AD_CLICKED")]
			public const string OnInterstitialAdClicked = "onInterstitialAdClicked";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_INTERSTITIAL_AVAILABILITY']"
			[Register ("ON_INTERSTITIAL_AVAILABILITY")]
			public const string OnInterstitialAvailability = "onInterstitialAvailability";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_SHOW_BRAND_CONNECT_FAIL']"
			[Register ("ON_SHOW_BRAND_CONNECT_FAIL")]
			public const string OnShowBrandConnectFail = "onShowBrandConnectFail";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_SHOW_BRAND_CONNECT_SUCCESS']"
			[Register ("ON_SHOW_BRAND_CONNECT_SUCCESS")]
			public const string OnShowBrandConnectSuccess = "onShowBrandConnectSuccess";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_SHOW_INTERSTITIAL_FAIL']"
			[Register ("ON_SHOW_INTERSTITIAL_FAIL")]
			public const string OnShowInterstitialFail = "onShowInterstitialFail";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_SHOW_INTERSTITIAL_SUCCESS']"
			[Register ("ON_SHOW_INTERSTITIAL_SUCCESS")]
			public const string OnShowInterstitialSuccess = "onShowInterstitialSuccess";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_SHOW_OFFER_WALL_FAIL']"
			[Register ("ON_SHOW_OFFER_WALL_FAIL")]
			public const string OnShowOfferWallFail = "onShowOfferWallFail";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_SHOW_OFFER_WALL_SUCCESS']"
			[Register ("ON_SHOW_OFFER_WALL_SUCCESS")]
			public const string OnShowOfferWallSuccess = "onShowOfferWallSuccess";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_UDIA_FAIL']"
			[Register ("ON_UDIA_FAIL")]
			public const string OnUdiaFail = "onUDIAFail";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='ON_UDIA_SUCCESS']"
			[Register ("ON_UDIA_SUCCESS")]
			public const string OnUdiaSuccess = "onUDIASuccess";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='PAGE_FINISHED']"
			[Register ("PAGE_FINISHED")]
			public const string PageFinished = "pageFinished";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='REDIRECT_TO_FILE']"
			[Register ("REDIRECT_TO_FILE")]
			public const string RedirectToFile = "redirectToFile";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='SAVE_FILE']"
			[Register ("SAVE_FILE")]
			public const string SaveFile = "saveFile";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='SAVE_FILE_FAILED']"
			[Register ("SAVE_FILE_FAILED")]
			public const string SaveFileFailed = "saveFileFailed";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='SHOW_BRAND_CONNECT']"
			[Register ("SHOW_BRAND_CONNECT")]
			public const string ShowBrandConnect = "showBrandConnect";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='SHOW_INTERSTITIAL']"
			[Register ("SHOW_INTERSTITIAL")]
			public const string ShowInterstitial = "showInterstitial";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='SHOW_OFFER_WALL']"
			[Register ("SHOW_OFFER_WALL")]
			public const string ShowOfferWall = "showOfferWall";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/field[@name='VIEWABLE_CHANGE']"
			[Register ("VIEWABLE_CHANGE")]
			public const string ViewableChange = "viewableChange";

			/// <summary>
			/// Class reference cache for JSMethods. The strings above are method names exchanged
			/// with script code, and some values differ from their member names: OnAllWindowsClosed
			/// holds onAdWindowsClosed and OnGetUserCreditsFailed ends in Fail. Matching must
			/// therefore use the value, which is compared case-sensitively by string ==.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// Each JNI use of JSMethods reads the class through here, so the lookup runs once, on
			/// first use.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					// The first call stores the found inner class reference in java_class_handle;
					// subsequent calls return it directly.
					return JNIEnv.FindClass ("com/belronix/sdk/utils/Constants$JSMethods", ref java_class_handle);
				}
			}

			/// <summary>
			/// Supplies the JSMethods class for calls that must skip a managed subclass override.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Treats only instances whose type equals JSMethods as the plain bound type;
			/// subclasses fail the equality check.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (JSMethods); }
			}

			/// <summary>
			/// Wraps a JSMethods object Java already created; transfer decides whether this peer
			/// takes over the reference it is given.
			/// </summary>
			protected JSMethods (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Caches the outer-instance constructor ID, so only the first plain construction pays
			/// for the lookup.
			/// </summary>
			static IntPtr id_ctor_Lcom_belronix_sdk_utils_Constants_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.JSMethods']/constructor[@name='Constants.JSMethods' and count(parameter)=1 and parameter[1][@type='com.belronix.sdk.utils.Constants']]"
			[Register (".ctor", "(Lcom/belronix/sdk/utils/Constants;)V", "")]
			public unsafe JSMethods (Constants __self)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when the peer is being attached to a Java object that already
				// exists, avoiding a second, unrelated Java object.
				if (Handle != IntPtr.Zero)
					return;

				// Exceptions from the JNI calls below pass through, since finally performs no
				// work.
				try {
					// The stack buffer holds the single outer Constants argument and lives until
					// the constructor returns.
					JValue* __args = stackalloc JValue [1];
					// The enclosing Constants peer is packed as a JNI object argument for the
					// inner-class constructor.
					__args [0] = new JValue (__self);
					// A managed subclass must be created through its own Java class, so it cannot
					// use the cached ID that belongs to JSMethods.
					if (GetType () != typeof (JSMethods)) {
						// The one-argument descriptor is formed from the declaring type's JNI
						// name; for a subclass nested in Constants it matches the bound signature.
						// The resulting local reference is owned by this peer.
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args),
								JniHandleOwnership.TransferLocalRef);
						// Runs the Java constructor with the same descriptor and argument after
						// the peer is registered, so managed overrides reached during construction
						// resolve to this instance.
						JNIEnv.FinishCreateInstance (Handle, "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args);
						// Keeps the subclass path from continuing into the plain creation below.
						return;
					}

					// Looks up the constructor once, with the outer class as its only parameter,
					// and keeps the ID for later.
					if (id_ctor_Lcom_belronix_sdk_utils_Constants_ == IntPtr.Zero)
						id_ctor_Lcom_belronix_sdk_utils_Constants_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/belronix/sdk/utils/Constants;)V");
					// Allocates an exact JSMethods through the cached class and method ID and
					// hands the local reference to this peer.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_belronix_sdk_utils_Constants_, __args),
							JniHandleOwnership.TransferLocalRef);
					// Invokes the Java constructor with the outer instance to finish the object
					// bound above.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_belronix_sdk_utils_Constants_, __args);
				} finally {
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']"
		[global::Android.Runtime.Register ("com/belronix/sdk/utils/Constants$ParametersKeys", DoNotGenerateAcw=true)]
		public class ParametersKeys : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='ACTION']"
			[Register ("ACTION")]
			public const string Action = "action";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='AVAILABLE']"
			[Register ("AVAILABLE")]
			public const string Available = "available";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='COLOR']"
			[Register ("COLOR")]
			public const string Color = "color";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='CREDITS']"
			[Register ("CREDITS")]
			public const string Credits = "credits";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='DISPLAY']"
			[Register ("DISPLAY")]
			public const string Display = "display";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='ERR_CODE']"
			[Register ("ERR_CODE")]
			public const string ErrCode = "errCode";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='ERR_MSG']"
			[Register ("ERR_MSG")]
			public const string ErrMsg = "errMsg";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='EXTERNAL_BROWSER']"
			[Register ("EXTERNAL_BROWSER")]
			public const string ExternalBrowser = "external_browser";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='FAILED']"
			[Register ("FAILED")]
			public const string Failed = "failed";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='FILE']"
			[Register ("FILE")]
			public const string File = "file";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='FORCE_CLOSE']"
			[Register ("FORCE_CLOSE")]
			public const string ForceClose = "forceClose";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='GET_BY_FLAG']"
			[Register ("GET_BY_FLAG")]
			public const string GetByFlag = "getByFlag";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='HEIGHT']"
			[Register ("HEIGHT")]
			public const string Height = "height";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='INTERSTITIAL']"
			[Register ("INTERSTITIAL")]
			public const string Interstitial = "Interstitial";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='IS_VIEWABLE']"
			[Register ("IS_VIEWABLE")]
			public const string IsViewable = "isViewable";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='KEY']"
			[Register ("KEY")]
			public const string Key = "key";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='LAST_UPDATE_TIME']"
			[Register ("LAST_UPDATE_TIME")]
			public const string LastUpdateTime = "lastUpdateTime";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='LOADED']"
			[Register ("LOADED")]
			public const string Loaded = "loaded";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='MAIN']"
			[Register ("MAIN")]
			public const string Main = "main";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='MAP_PATH']"
			[Register ("MAP_PATH")]
			public const string MapPath = "path";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='METHOD']"
			[Register ("METHOD")]
			public const string Method = "method";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='OFFER_WALL']"
			[Register ("OFFER_WALL")]
			public const string OfferWall = "OfferWall";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='ORIENTATION']"
			[Register ("ORIENTATION")]
			public const string Orientation = "orientation";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='ORIENTATION_APPLICATION']"
			[Register ("ORIENTATION_APPLICATION")]
			public const string OrientationApplication = "application";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='ORIENTATION_DEVICE']"
			[Register ("ORIENTATION_DEVICE")]
			public const string OrientationDevice = "device";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='ORIENTATION_LANDSCAPE']"
			[Register ("ORIENTATION_LANDSCAPE")]
			public const string OrientationLandscape = "landscape";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='ORIENTATION_PORTRAIT']"
			[Register ("ORIENTATION_PORTRAIT")]
			public const string OrientationPortrait = "portrait";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='ORIENTATION_SET_FLAG']"
			[Register ("ORIENTATION_SET_FLAG")]
			public const string OrientationSetFlag = "orientation_set_flag";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='PATH']"
			[Register ("PATH")]
			public const string Path = "path";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='POSITION']"
			[Register ("POSITION")]
			public const string Position = "position";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='PRODUCT_TYPE']"
			[Register ("PRODUCT_TYPE")]
			public const string ProductType = "productType";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='READY']"
			[Register ("READY")]
			public const string Ready = "ready";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='ROTATION_SET_FLAG']"
			[Register ("ROTATION_SET_FLAG")]
			public const string RotationSetFlag = "rotation_set_flag";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='SEARCH_KEYS']"
			[Register ("SEARCH_KEYS")]
			public const string SearchKeys = "searchKeys";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='SECONDARY']"
			[Register ("SECONDARY")]
			public const string Secondary = "secondary";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='SECONDARY_CLOSE']"
			[Register ("SECONDARY_CLOSE")]
			public const string SecondaryClose = "secondaryClose";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='STAGE']"
			[Register ("STAGE")]
			public const string Stage = "stage";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='STATE']"
			[Register ("STATE")]
			public const string State = "state";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='STORE']"
			[Register ("STORE")]
			public const string Store = "store";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='STORE_CLOSE']"
			[Register ("STORE_CLOSE")]
			public const string StoreClose = "store_close";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='TOGGLE']"
			[Register ("TOGGLE")]
			public const string Toggle = "toggle";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='TOTAL']"
			[Register ("TOTAL")]
			public const string Total = "total";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='TRANSPARENT']"
			[Register ("TRANSPARENT")]
			public const string Transparent = "transparent";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='URL']"
			[Register ("URL")]
			public const string Url = "url";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='USER_UNIQUE_ID']"
			[Register ("USER_UNIQUE_ID")]
			public const string UserUniqueId = "userUniqueId";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='USE_CLIENT_SIDE_CALLBACKS']"
			[Register ("USE_CLIENT_SIDE_CALLBACKS")]
			public const string UseClientSideCallbacks = "useClientSideCallbacks";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='VALUE']"
			[Register ("VALUE")]
			public const string Value = "value";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='VIDEO_STATUS']"
			[Register ("VIDEO_STATUS")]
			public const string VideoStatus = "status";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='VIDEO_STATUS_ENDED']"
			[Register ("VIDEO_STATUS_ENDED")]
			public const string VideoStatusEnded = "ended";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='VIDEO_STATUS_PAUSED']"
			[Register ("VIDEO_STATUS_PAUSED")]
			public const string VideoStatusPaused = "paused";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='VIDEO_STATUS_PLAYING']"
			[Register ("VIDEO_STATUS_PLAYING")]
			public const string VideoStatusPlaying = "playing";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='VIDEO_STATUS_STARTED']"
			[Register ("VIDEO_STATUS_STARTED")]
			public const string VideoStatusStarted = "started";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='VIDEO_STATUS_STOPPED']"
			[Register ("VIDEO_STATUS_STOPPED")]
			public const string VideoStatusStopped = "stopped";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='VIEW']"
			[Register ("VIEW")]
			public const string View = "view";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='WEB_VIEW']"
			[Register ("WEB_VIEW")]
			public const string WebView = "webview";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/field[@name='WIDTH']"
			[Register ("WIDTH")]
			public const string Width = "width";

			/// <summary>
			/// Class reference cache for ParametersKeys. Among the key strings above, Path and
			/// MapPath hold the same value, State equals the outer RestoredState, and VideoStatus
			/// holds status. A lookup by value cannot tell such pairs apart, and Interstitial and
			/// OfferWall begin with capitals while the rest do not.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// The ParametersKeys class is resolved on the first read of this property and reused
			/// afterwards.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					// FindClass uses the dollar-joined inner-class name and fills
					// java_class_handle on first use, returning the cached value on later calls.
					return JNIEnv.FindClass ("com/belronix/sdk/utils/Constants$ParametersKeys", ref java_class_handle);
				}
			}

			/// <summary>
			/// Gives Java.Lang.Object the ParametersKeys class for calls that must bypass a managed
			/// subclass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Exact equality with ParametersKeys marks the plain bound type; any subclass fails
			/// this test.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ParametersKeys); }
			}

			/// <summary>
			/// Creates a managed peer for a ParametersKeys object that Java already made; transfer
			/// decides who releases the reference.
			/// </summary>
			protected ParametersKeys (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Static cache of the outer-instance constructor ID, filled on the first plain
			/// construction.
			/// </summary>
			static IntPtr id_ctor_Lcom_belronix_sdk_utils_Constants_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.ParametersKeys']/constructor[@name='Constants.ParametersKeys' and count(parameter)=1 and parameter[1][@type='com.belronix.sdk.utils.Constants']]"
			[Register (".ctor", "(Lcom/belronix/sdk/utils/Constants;)V", "")]
			public unsafe ParametersKeys (Constants __self)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Stops when a Java object is already bound, which is the case when Java created
				// it and the peer is just being attached.
				if (Handle != IntPtr.Zero)
					return;

				// The finally block is empty, so errors from the JNI calls reach the caller
				// unchanged.
				try {
					// One stack slot holds the enclosing instance, the only parameter of the
					// inner-class constructor.
					JValue* __args = stackalloc JValue [1];
					// Wraps the outer Constants peer so the Java constructor receives it as the
					// enclosing instance.
					__args [0] = new JValue (__self);
					// Managed subclasses are built through their own Java class because the cached
					// ID refers to ParametersKeys itself.
					if (GetType () != typeof (ParametersKeys)) {
						// Forms the descriptor from the declaring type's JNI name, allocates
						// through the subclass's Java class and passes the local reference to this
						// peer.
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args),
								JniHandleOwnership.TransferLocalRef);
						// Calls the constructor only after SetHandle, using the same descriptor
						// and argument, so Java callbacks during construction reach this peer.
						JNIEnv.FinishCreateInstance (Handle, "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args);
						// Prevents the plain path from also creating an object for this subclass
						// instance.
						return;
					}

					// Resolves the constructor once, for the first exact ParametersKeys, and
					// caches the ID for later constructions.
					if (id_ctor_Lcom_belronix_sdk_utils_Constants_ == IntPtr.Zero)
						id_ctor_Lcom_belronix_sdk_utils_Constants_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/belronix/sdk/utils/Constants;)V");
					// Allocates through the cached class and method ID and transfers the local
					// reference to this peer.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_belronix_sdk_utils_Constants_, __args),
							JniHandleOwnership.TransferLocalRef);
					// Finishes the object by running the Java constructor with the outer instance.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_belronix_sdk_utils_Constants_, __args);
				} finally {
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']"
		[global::Android.Runtime.Register ("com/belronix/sdk/utils/Constants$RequestParameters", DoNotGenerateAcw=true)]
		public class RequestParameters : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='AID']"
			[Register ("AID")]
			public const string Aid = "AID";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='AMPERSAND']"
			[Register ("AMPERSAND")]
			public const string Ampersand = "&";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='APPLICATION_KEY']"
			[Register ("APPLICATION_KEY")]
			public const string ApplicationKey = "applicationKey";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='APPLICATION_USER_ID']"
			[Register ("APPLICATION_USER_ID")]
			public const string ApplicationUserId = "applicationUserId";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='APP_ORIENTATION']"
			[Register ("APP_ORIENTATION")]
			public const string AppOrientation = "appOrientation";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='CONNECTION_TYPE']"
			[Register ("CONNECTION_TYPE")]
			public const string ConnectionType = "connectionType";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='CONTROLLER_CONFIG']"
			[Register ("CONTROLLER_CONFIG")]
			public const string ControllerConfig = "controllerConfig";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='DEBUG']"
			[Register ("DEBUG")]
			public const string Debug = "debug";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='DEVICE_IDS']"
			[Register ("DEVICE_IDS")]
			public const string DeviceIds = "deviceIds";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='DEVICE_LANGUAGE']"
			[Register ("DEVICE_LANGUAGE")]
			public const string DeviceLanguage = "deviceLanguage";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='DEVICE_MODEL']"
			[Register ("DEVICE_MODEL")]
			public const string DeviceModel = "deviceModel";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='DEVICE_OEM']"
			[Register ("DEVICE_OEM")]
			public const string DeviceOem = "deviceOEM";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='DEVICE_OS']"
			[Register ("DEVICE_OS")]
			public const string DeviceOs = "deviceOs";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='DEVICE_OS_VERSION']"
			[Register ("DEVICE_OS_VERSION")]
			public const string DeviceOsVersion = "deviceOSVersion";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='DEVICE_SCREEN_SCALE']"
			[Register ("DEVICE_SCREEN_SCALE")]
			public const string DeviceScreenScale = "deviceScreenScale";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='DEVICE_SCREEN_SIZE']"
			[Register ("DEVICE_SCREEN_SIZE")]
			public const string DeviceScreenSize = "deviceScreenSize";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='DISK_FREE_SIZE']"
			[Register ("DISK_FREE_SIZE")]
			public const string DiskFreeSize = "diskFreeSize";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='DOMAIN']"
			[Register ("DOMAIN")]
			public const string Domain = "domain";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='EQUAL']"
			[Register ("EQUAL")]
			public const string Equal = "=";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='HEIGHT']"
			[Register ("HEIGHT")]
			public const string Height = "height";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='IS_ROOT_DEVICE']"
			[Register ("IS_ROOT_DEVICE")]
			public const string IsRootDevice = "unLocked";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='LEFT_BRACKETS']"
			[Register ("LEFT_BRACKETS")]
			public const string LeftBrackets = "[";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='MOBILE_CARRIER']"
			[Register ("MOBILE_CARRIER")]
			public const string MobileCarrier = "mobileCarrier";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='NETWORK_TYPE_3G']"
			[Register ("NETWORK_TYPE_3G")]
			public const string NetworkType3g = "3g";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='NETWORK_TYPE_WIFI']"
			[Register ("NETWORK_TYPE_WIFI")]
			public const string NetworkTypeWifi = "wifi";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='PACKAGE_NAME']"
			[Register ("PACKAGE_NAME")]
			public const string PackageName = "bundleId";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='PROTOCOL']"
			[Register ("PROTOCOL")]
			public const string Protocol = "protocol";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='RIGHT_BRACKETS']"
			[Register ("RIGHT_BRACKETS")]
			public const string RightBrackets = "]";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='SDK_VERSION']"
			[Register ("SDK_VERSION")]
			public const string SdkVersion = "SDKVersion";
			/// <summary>
			/// This const is bound to a Java field named isLAT, unlike the upper-case field names
			/// of its neighbours, while its value is the longer key string. Code matching by Java
			/// field name and code matching by value therefore need different strings.
			/// </summary>
			[Register ("isLAT")]
			public const string IsLAT = "isLimitAdTrackingEnabled";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/field[@name='WIDTH']"
			[Register ("WIDTH")]
			public const string Width = "width";

			/// <summary>
			/// Class reference cache for RequestParameters. Above are request keys plus separators:
			/// concatenating ApplicationKey, Equal, a value and Ampersand yields
			/// applicationKey=value&amp;. Some keys differ from their names, as IsRootDevice holds
			/// unLocked and PackageName holds bundleId.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// The RequestParameters class is looked up on first read and the cached reference is
			/// reused from then on.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					// On first use FindClass resolves the dollar-joined inner-class name and
					// stores it in java_class_handle; later calls return the stored reference.
					return JNIEnv.FindClass ("com/belronix/sdk/utils/Constants$RequestParameters", ref java_class_handle);
				}
			}

			/// <summary>
			/// Provides the RequestParameters class for calls that must skip a managed subclass
			/// override.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Only instances whose type equals RequestParameters count as the plain bound type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (RequestParameters); }
			}

			/// <summary>
			/// Wraps a RequestParameters object Java already created; transfer decides whether this
			/// peer owns the reference.
			/// </summary>
			protected RequestParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Static cache of the ID of the constructor taking the outer Constants, shared across
			/// all instances.
			/// </summary>
			static IntPtr id_ctor_Lcom_belronix_sdk_utils_Constants_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='Constants.RequestParameters']/constructor[@name='Constants.RequestParameters' and count(parameter)=1 and parameter[1][@type='com.belronix.sdk.utils.Constants']]"
			[Register (".ctor", "(Lcom/belronix/sdk/utils/Constants;)V", "")]
			public unsafe RequestParameters (Constants __self)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// An existing handle means the Java object came first and only the peer is being
				// attached, so no second object is created.
				if (Handle != IntPtr.Zero)
					return;

				// finally does nothing, so JNI failures below propagate directly to the caller.
				try {
					// A single stack slot carries the enclosing instance for both the allocation
					// and the constructor call.
					JValue* __args = stackalloc JValue [1];
					// Passes the outer Constants peer as the enclosing instance of the new
					// inner-class object.
					__args [0] = new JValue (__self);
					// A managed subclass takes this branch because it must be created through its
					// own Java class.
					if (GetType () != typeof (RequestParameters)) {
						// Builds the one-argument descriptor from the declaring type's JNI name,
						// allocates through the subclass's Java class and hands ownership of the
						// local reference to this peer.
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args),
								JniHandleOwnership.TransferLocalRef);
						// Runs the Java constructor after registration, with the same descriptor
						// and argument, so callbacks during construction resolve to this peer.
						JNIEnv.FinishCreateInstance (Handle, "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args);
						// Ends the subclass path before the plain creation below would create a
						// second object.
						return;
					}

					// Resolves the constructor the first time an exact RequestParameters is built
					// and keeps the ID for all later ones.
					if (id_ctor_Lcom_belronix_sdk_utils_Constants_ == IntPtr.Zero)
						id_ctor_Lcom_belronix_sdk_utils_Constants_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/belronix/sdk/utils/Constants;)V");
					// Allocates through the cached class and method ID, transferring the local
					// reference to this peer.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_belronix_sdk_utils_Constants_, __args),
							JniHandleOwnership.TransferLocalRef);
					// Completes construction by invoking the Java constructor with the enclosing
					// Constants instance.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_belronix_sdk_utils_Constants_, __args);
				} finally {
				}
			}

		}

	}
}
