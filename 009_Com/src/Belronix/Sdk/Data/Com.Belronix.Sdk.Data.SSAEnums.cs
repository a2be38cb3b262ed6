/*
 * Exposes the Java class SSAEnums and its four nested Java enums (BackButtonState,
 * ControllerState, DebugMode and ProductType) to C# through JNI. Each wrapper resolves its Java
 * class once through class_ref and stores field and method IDs in static IntPtr fields the first
 * time they are needed. Enum constants are not stored on the managed side: each static property,
 * ValueOf and Values calls into Java and wraps the returned local reference with TransferLocalRef.
 * The only shared state is these static handle and ID caches. No call order is required, because
 * each member fills its own cache when it finds it empty.
 */
using System;
using Android.Runtime;

namespace Com.Belronix.Sdk.Data {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSAEnums']"
	[global::Android.Runtime.Register ("com/belronix/sdk/data/SSAEnums", DoNotGenerateAcw=true)]
	public class SSAEnums : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class reference once FindClass has resolved it, with IntPtr.Zero meaning
		/// not yet looked up. It is declared new so this class keeps its own cache, apart from the
		/// one inherited from Java.Lang.Object.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java SSAEnums class by its JNI name on the first read and stores the result
		/// in java_class_handle through the ref argument, so later reads reuse it. The constructor
		/// ID lookup below goes through this property.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/belronix/sdk/data/SSAEnums", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, tells the Java.Lang.Object base which Java class and which
		/// managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SSAEnums); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, and no Java constructor runs on this path.
		/// transfer decides whether the wrapper takes over the given reference (TransferLocalRef)
		/// or leaves it with the caller (DoNotTransfer).
		/// </summary>
		protected SSAEnums (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the Java no-argument constructor, looked up the first time an exact
		/// SSAEnums is built and then reused.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSAEnums']/constructor[@name='SSAEnums' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public SSAEnums () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call was given IntPtr.Zero, so a non-zero handle here means a Java object
			// is already bound to this instance, and the constructor does nothing more.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// When a managed subclass is being built, the Java object must be of the subclass's
			// own Java type. Creation therefore goes by the runtime type and the "()V" signature
			// instead of the cached SSAEnums constructor ID.
			if (((object) this).GetType () != typeof (SSAEnums)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				return;
			}

			// Only an exact SSAEnums reaches this point. The constructor ID is fetched once and
			// kept for later constructions.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// The handle is stored, taking over the local reference, between StartCreateInstance
			// and FinishCreateInstance. This way the managed object already holds its handle when
			// the Java constructor is invoked on it.
			SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor);
		}


		// Metadata.xml XPath class reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSAEnums.BackButtonState']"
		[global::Android.Runtime.Register ("com/belronix/sdk/data/SSAEnums$BackButtonState", DoNotGenerateAcw=true)]
		public sealed class BackButtonState : global::Java.Lang.Enum {

			/// <summary>
			/// BackButtonState wraps a Java enum. Each constant is reached through a static
			/// property backed by a field ID, which is looked up once and kept in a static field
			/// such as this one.
			/// </summary>
			static IntPtr Controller_jfieldId;

			/// <summary>
			/// Reads the Controller constant from Java on every access. Only the field ID is
			/// cached, not the value.
			/// </summary>
			[Register ("Controller")]
			public static global::Com.Belronix.Sdk.Data.SSAEnums.BackButtonState Controller {
				get {
					// IntPtr.Zero marks a field ID not yet resolved. The name and type strings are
					// checked only by JNI at run time, so a mismatch with the Java class shows up
					// on first access rather than at build time.
					if (Controller_jfieldId == IntPtr.Zero)
						Controller_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Controller", "Lcom/belronix/sdk/data/SSAEnums$BackButtonState;");
					// GetStaticObjectField returns a JNI local reference to the Java enum
					// constant.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Controller_jfieldId);
					// TransferLocalRef hands that local reference to GetObject, which becomes
					// responsible for it, so the getter does no cleanup of its own.
					return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.BackButtonState> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr Device_jfieldId;

			[Register ("Device")]
			public static global::Com.Belronix.Sdk.Data.SSAEnums.BackButtonState Device {
				get {
					if (Device_jfieldId == IntPtr.Zero)
						Device_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Device", "Lcom/belronix/sdk/data/SSAEnums$BackButtonState;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Device_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.BackButtonState> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr None_jfieldId;

			[Register ("None")]
			public static global::Com.Belronix.Sdk.Data.SSAEnums.BackButtonState None {
				get {
					if (None_jfieldId == IntPtr.Zero)
						None_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "None", "Lcom/belronix/sdk/data/SSAEnums$BackButtonState;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, None_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.BackButtonState> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Each nested enum declares its own java_class_handle and class_ref with new. Lookups
			/// in BackButtonState therefore resolve against the nested Java class (named with $),
			/// not against the outer SSAEnums or the Java.Lang.Enum base.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/belronix/sdk/data/SSAEnums$BackButtonState", ref java_class_handle);
				}
			}

			/// <summary>
			/// As in the outer class, these two overrides report this wrapper's Java class and
			/// managed type to the base.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (BackButtonState); }
			}

			/// <summary>
			/// There is no public constructor. Instances come only from the static properties,
			/// ValueOf and Values, which wrap existing Java constants through GetObject.
			/// </summary>
			internal BackButtonState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Static method ID of valueOf(String), resolved on first call.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSAEnums.BackButtonState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/belronix/sdk/data/SSAEnums$BackButtonState;", "")]
			public static unsafe global::Com.Belronix.Sdk.Data.SSAEnums.BackButtonState ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/belronix/sdk/data/SSAEnums$BackButtonState;");
				// The managed string is copied into a new Java string held as a local reference.
				// The finally block deletes it whether valueOf returns or throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// One JValue on the stack carries the single argument. stackalloc memory goes
					// away when the method returns, so nothing else needs freeing.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// Java's Enum.valueOf matches the exact, case-sensitive constant name.
					// ValueOf("Device") yields the Device constant. For "device", or any name that
					// is not a constant, the Java side throws IllegalArgumentException, and the
					// call ends in an exception rather than a null result.
					global::Com.Belronix.Sdk.Data.SSAEnums.BackButtonState __ret = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.BackButtonState> (JNIEnv.CallStaticObjectMethod (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Static method ID of values(), resolved on first call.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSAEnums.BackButtonState']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/belronix/sdk/data/SSAEnums$BackButtonState;", "")]
			public static global::Com.Belronix.Sdk.Data.SSAEnums.BackButtonState[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/belronix/sdk/data/SSAEnums$BackButtonState;");
				// values() returns a new Java array holding every constant in declaration order.
				// GetArray converts it into a managed array of BackButtonState wrappers and takes
				// over the array's local reference. Each call crosses into Java and builds a fresh
				// array, so a caller that loops should keep the result.
				return (global::Com.Belronix.Sdk.Data.SSAEnums.BackButtonState[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Belronix.Sdk.Data.SSAEnums.BackButtonState));
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSAEnums.ControllerState']"
		[global::Android.Runtime.Register ("com/belronix/sdk/data/SSAEnums$ControllerState", DoNotGenerateAcw=true)]
		public sealed class ControllerState : global::Java.Lang.Enum {

			/// <summary>
			/// ControllerState follows the same pattern as BackButtonState: one lazily resolved
			/// field ID per constant, with the constant read from Java on each property access.
			/// </summary>
			static IntPtr Failed_jfieldId;

			[Register ("Failed")]
			public static global::Com.Belronix.Sdk.Data.SSAEnums.ControllerState Failed {
				get {
					if (Failed_jfieldId == IntPtr.Zero)
						Failed_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Failed", "Lcom/belronix/sdk/data/SSAEnums$ControllerState;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Failed_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.ControllerState> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr FailedToDownload_jfieldId;

			[Register ("FailedToDownload")]
			public static global::Com.Belronix.Sdk.Data.SSAEnums.ControllerState FailedToDownload {
				get {
					if (FailedToDownload_jfieldId == IntPtr.Zero)
						FailedToDownload_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FailedToDownload", "Lcom/belronix/sdk/data/SSAEnums$ControllerState;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FailedToDownload_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.ControllerState> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr FailedToLoad_jfieldId;

			[Register ("FailedToLoad")]
			public static global::Com.Belronix.Sdk.Data.SSAEnums.ControllerState FailedToLoad {
				get {
					if (FailedToLoad_jfieldId == IntPtr.Zero)
						FailedToLoad_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FailedToLoad", "Lcom/belronix/sdk/data/SSAEnums$ControllerState;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FailedToLoad_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.ControllerState> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr Loaded_jfieldId;

			[Register ("Loaded")]
			public static global::Com.Belronix.Sdk.Data.SSAEnums.ControllerState Loaded {
				get {
					if (Loaded_jfieldId == IntPtr.Zero)
						Loaded_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Loaded", "Lcom/belronix/sdk/data/SSAEnums$ControllerState;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Loaded_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.ControllerState> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr None_jfieldId;

			[Register ("None")]
			public static global::Com.Belronix.Sdk.Data.SSAEnums.ControllerState None {
				get {
					if (None_jfieldId == IntPtr.Zero)
						None_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "None", "Lcom/belronix/sdk/data/SSAEnums$ControllerState;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, None_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.ControllerState> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr Ready_jfieldId;

			[Register ("Ready")]
			public static global::Com.Belronix.Sdk.Data.SSAEnums.ControllerState Ready {
				get {
					if (Ready_jfieldId == IntPtr.Zero)
						Ready_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Ready", "Lcom/belronix/sdk/data/SSAEnums$ControllerState;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Ready_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.ControllerState> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Separate class cache for the nested ControllerState Java class, so its field and
			/// method IDs are looked up against that class only.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/belronix/sdk/data/SSAEnums$ControllerState", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ControllerState); }
			}

			/// <summary>
			/// Reached through GetObject when a property, ValueOf or Values wraps a Java
			/// ControllerState constant.
			/// </summary>
			internal ControllerState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSAEnums.ControllerState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/belronix/sdk/data/SSAEnums$ControllerState;", "")]
			public static unsafe global::Com.Belronix.Sdk.Data.SSAEnums.ControllerState ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/belronix/sdk/data/SSAEnums$ControllerState;");
				// Same steps as BackButtonState.ValueOf: convert the name, call valueOf, delete
				// the Java string in finally. For example, ValueOf("FailedToLoad") returns the
				// FailedToLoad constant.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					global::Com.Belronix.Sdk.Data.SSAEnums.ControllerState __ret = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.ControllerState> (JNIEnv.CallStaticObjectMethod (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSAEnums.ControllerState']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/belronix/sdk/data/SSAEnums$ControllerState;", "")]
			public static global::Com.Belronix.Sdk.Data.SSAEnums.ControllerState[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/belronix/sdk/data/SSAEnums$ControllerState;");
				// Builds a fresh managed array of every ControllerState constant on each call, in
				// Java declaration order.
				return (global::Com.Belronix.Sdk.Data.SSAEnums.ControllerState[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Belronix.Sdk.Data.SSAEnums.ControllerState));
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSAEnums.DebugMode']"
		[global::Android.Runtime.Register ("com/belronix/sdk/data/SSAEnums$DebugMode", DoNotGenerateAcw=true)]
		public sealed class DebugMode : global::Java.Lang.Enum {

			/// <summary>
			/// DebugMode differs from the other enums because each constant carries an int, which
			/// is read through the Java instance method getValue. This ID caches that method.
			/// </summary>
			static IntPtr id_getValue;
			public int Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSAEnums.DebugMode']/method[@name='getValue' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getValue", "()I", "GetGetValueHandler")]
				get {
					if (id_getValue == IntPtr.Zero)
						id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()I");
					// Unlike the static lookups, this calls getValue on this object's own handle,
					// so the result depends on which constant the wrapper holds. The numbers exist
					// only on the Java side.
					return JNIEnv.CallIntMethod (Handle, id_getValue);
				}
			}

			/// <summary>
			/// The C# names Mode0 to Mode3 differ from the Java field names, which appear only in
			/// the lookup strings. The properties can be renamed freely, but the strings must match
			/// the Java fields.
			/// </summary>
			private static IntPtr MODE_0_jfieldId;

			[Register ("MODE_0")]
			public static global::Com.Belronix.Sdk.Data.SSAEnums.DebugMode Mode0 {
				get {
					if (MODE_0_jfieldId == IntPtr.Zero)
						MODE_0_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MODE_0", "Lcom/belronix/sdk/data/SSAEnums$DebugMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MODE_0_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.DebugMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			private static IntPtr MODE_1_jfieldId;

			[Register ("MODE_1")]
			public static global::Com.Belronix.Sdk.Data.SSAEnums.DebugMode Mode1 {
				get {
					if (MODE_1_jfieldId == IntPtr.Zero)
						MODE_1_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MODE_1", "Lcom/belronix/sdk/data/SSAEnums$DebugMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MODE_1_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.DebugMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			private static IntPtr MODE_2_jfieldId;

			[Register ("MODE_2")]
			public static global::Com.Belronix.Sdk.Data.SSAEnums.DebugMode Mode2 {
				get {
					if (MODE_2_jfieldId == IntPtr.Zero)
						MODE_2_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MODE_2", "Lcom/belronix/sdk/data/SSAEnums$DebugMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MODE_2_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.DebugMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			private static IntPtr MODE_3_jfieldId;

			[Register ("MODE_3")]
			public static global::Com.Belronix.Sdk.Data.SSAEnums.DebugMode Mode3 {
				get {
					if (MODE_3_jfieldId == IntPtr.Zero)
						MODE_3_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MODE_3", "Lcom/belronix/sdk/data/SSAEnums$DebugMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MODE_3_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.DebugMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Class cache for the nested DebugMode Java class, used by the getValue lookup as well
			/// as the static members.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/belronix/sdk/data/SSAEnums$DebugMode", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (DebugMode); }
			}

			internal DebugMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSAEnums.DebugMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/belronix/sdk/data/SSAEnums$DebugMode;", "")]
			public static unsafe global::Com.Belronix.Sdk.Data.SSAEnums.DebugMode ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/belronix/sdk/data/SSAEnums$DebugMode;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// ValueOf takes the Java constant name, so "MODE_2" returns the same constant
					// as the Mode2 property, while "Mode2" is not a Java name and makes valueOf
					// throw.
					global::Com.Belronix.Sdk.Data.SSAEnums.DebugMode __ret = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.DebugMode> (JNIEnv.CallStaticObjectMethod (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSAEnums.DebugMode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/belronix/sdk/data/SSAEnums$DebugMode;", "")]
			public static global::Com.Belronix.Sdk.Data.SSAEnums.DebugMode[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/belronix/sdk/data/SSAEnums$DebugMode;");
				// Returns every DebugMode constant in Java declaration order. Read Value on each
				// element to get its int.
				return (global::Com.Belronix.Sdk.Data.SSAEnums.DebugMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Belronix.Sdk.Data.SSAEnums.DebugMode));
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSAEnums.ProductType']"
		[global::Android.Runtime.Register ("com/belronix/sdk/data/SSAEnums$ProductType", DoNotGenerateAcw=true)]
		public sealed class ProductType : global::Java.Lang.Enum {

			/// <summary>
			/// ProductType exposes its Java constants the same way: a lazily cached field ID per
			/// constant, with the value read on each access.
			/// </summary>
			static IntPtr BrandConnect_jfieldId;

			[Register ("BrandConnect")]
			public static global::Com.Belronix.Sdk.Data.SSAEnums.ProductType BrandConnect {
				get {
					if (BrandConnect_jfieldId == IntPtr.Zero)
						BrandConnect_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BrandConnect", "Lcom/belronix/sdk/data/SSAEnums$ProductType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BrandConnect_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.ProductType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr Interstitial_jfieldId;

			[Register ("Interstitial")]
			public static global::Com.Belronix.Sdk.Data.SSAEnums.ProductType Interstitial {
				get {
					if (Interstitial_jfieldId == IntPtr.Zero)
						Interstitial_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Interstitial", "Lcom/belronix/sdk/data/SSAEnums$ProductType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Interstitial_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.ProductType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr OfferWall_jfieldId;

			[Register ("OfferWall")]
			public static global::Com.Belronix.Sdk.Data.SSAEnums.ProductType OfferWall {
				get {
					if (OfferWall_jfieldId == IntPtr.Zero)
						OfferWall_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OfferWall", "Lcom/belronix/sdk/data/SSAEnums$ProductType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, OfferWall_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.ProductType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr OfferWallCredits_jfieldId;

			[Register ("OfferWallCredits")]
			public static global::Com.Belronix.Sdk.Data.SSAEnums.ProductType OfferWallCredits {
				get {
					if (OfferWallCredits_jfieldId == IntPtr.Zero)
						OfferWallCredits_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OfferWallCredits", "Lcom/belronix/sdk/data/SSAEnums$ProductType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, OfferWallCredits_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.ProductType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Class cache for the nested ProductType Java class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/belronix/sdk/data/SSAEnums$ProductType", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ProductType); }
			}

			internal ProductType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSAEnums.ProductType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/belronix/sdk/data/SSAEnums$ProductType;", "")]
			public static unsafe global::Com.Belronix.Sdk.Data.SSAEnums.ProductType ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/belronix/sdk/data/SSAEnums$ProductType;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// For example, ValueOf("OfferWallCredits") returns the same Java constant as
					// the OfferWallCredits property, and the Java string passed in is deleted in
					// finally.
					global::Com.Belronix.Sdk.Data.SSAEnums.ProductType __ret = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSAEnums.ProductType> (JNIEnv.CallStaticObjectMethod (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSAEnums.ProductType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/belronix/sdk/data/SSAEnums$ProductType;", "")]
			public static global::Com.Belronix.Sdk.Data.SSAEnums.ProductType[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/belronix/sdk/data/SSAEnums$ProductType;");
				// Each call builds a new managed array of the ProductType constants from a fresh
				// Java values() array.
				return (global::Com.Belronix.Sdk.Data.SSAEnums.ProductType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Belronix.Sdk.Data.SSAEnums.ProductType));
			}
		}
	}
}
