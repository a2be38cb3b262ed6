/*
 * Lets managed code subclass a Java abstract configuration-validation class, and lets Java and
 * .NET call each other through it. Managed callers reach the Java implementation through lazily
 * cached JNI field and method IDs. The call is virtual when the object's runtime type equals
 * ThresholdType, and nonvirtual to the Java base class otherwise. Java reaches managed overrides
 * through static n_ callbacks, each wrapped once in a delegate by the handler method named in its
 * Register attribute; the callback looks up the managed peer, converts the arguments and invokes
 * the managed member. Local references created here are deleted in finally blocks or handed to
 * wrappers, except those returned to Java as callback results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Config
{
	/// <summary>
	/// DoNotGenerateAcw says the Java class already exists, so no Java peer class is emitted for
	/// this type itself; managed subclasses still get their own peer that forwards to the callbacks
	/// below.
	/// </summary>
	[Register("com/dravevia/mediationsdk/config/AbstractAdapterConfig", DoNotGenerateAcw = true)]
	public abstract class AbstractAdapterConfig : Java.Lang.Object, Com.Dravevia.Mediationsdk.Sdk.IConfigValidator
	{
		/// <summary>
		/// JNI type descriptor of the result class, spliced into the signatures built in
		/// IsConfigValid, CallStringStringResult and CallIntResult so they all name the same class.
		/// </summary>
		const string ValidationResultSig = "Lcom/dravevia/mediationsdk/config/ConfigValidationResult;";

		/// <summary>
		/// Field ID caches, filled on first use by FieldId and reused afterwards; IntPtr.Zero means
		/// not yet looked up.
		/// </summary>
		static IntPtr MAX_VIDEOS_KEY_jfieldId;
		static IntPtr MAX_VIDEOS_PER_ITERATION_KEY_jfieldId;
		static IntPtr mJsonSettings_jfieldId;
		static IntPtr mMandatoryKeys_jfieldId;
		static IntPtr mOptionalKeys_jfieldId;

		/// <summary>
		/// Global class reference filled by JNIEnv.FindClass through class_ref on first access.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Method ID of the Java no-argument constructor, looked up only when the constructor takes
		/// the path that needs it.
		/// </summary>
		static IntPtr id_ctor;

		/// <summary>
		/// Each cb_ field holds the one delegate handed to Java for a callback, created once by its
		/// handler method. Each id_ field caches the JNI method ID for the virtual-call path.
		/// Members with only a cb_ field are abstract here and are not called through JNI from this
		/// class.
		/// </summary>
		static Delegate cb_getMaxVideosPerIterationToPresent;
		static IntPtr id_getMaxVideosPerIterationToPresent;
		static Delegate cb_getMaxVideosToPresent;
		static IntPtr id_getMaxVideosToPresent;
		static Delegate cb_getProviderName;
		static Delegate cb_adapterPostValidation;
		static Delegate cb_initializeMandatoryFields;
		static Delegate cb_initializeOptionalFields;
		static Delegate cb_isConfigValid;
		static IntPtr id_isConfigValid;
		static Delegate cb_logConfigWarningMessage;
		static IntPtr id_logConfigWarningMessage;
		static Delegate cb_validateBoolean;
		static IntPtr id_validateBoolean;
		static Delegate cb_validateMandatoryField;
		static Delegate cb_validateMaxVideos;
		static IntPtr id_validateMaxVideos;
		static Delegate cb_validateNonEmptyString;
		static IntPtr id_validateNonEmptyString;
		static Delegate cb_validateOptionalField;
		static Delegate cb_validateOptionalKeys;
		static IntPtr id_validateOptionalKeys;
		static Delegate cb_validateRewards;
		static IntPtr id_validateRewards;

		/// <summary>
		/// Java calls getProviderName through n_GetProviderName, which converts the returned
		/// managed string to a new Java string.
		/// </summary>
		protected abstract string ProviderName {
			[Register("getProviderName", "()Ljava/lang/String;", "GetGetProviderNameHandler")]
			get;
		}

		/// <summary>
		/// Called from Java with the settings object and the result object being filled in; the
		/// wrappers passed in do not own their JNI references.
		/// </summary>
		[Register("adapterPostValidation", "(Lorg/json/JSONObject;Lcom/dravevia/mediationsdk/config/ConfigValidationResult;)V", "GetAdapterPostValidation_Lorg_json_JSONObject_Lcom_dravevia_mediationsdk_config_ConfigValidationResult_Handler")]
		protected abstract void AdapterPostValidation(Org.Json.JSONObject p0, ConfigValidationResult p1);

		/// <summary>
		/// The returned list is copied into a Java list by n_InitializeMandatoryFields before Java
		/// sees it.
		/// </summary>
		[Register("initializeMandatoryFields", "()Ljava/util/ArrayList;", "GetInitializeMandatoryFieldsHandler")]
		protected abstract IList<string> InitializeMandatoryFields();

		[Register("initializeOptionalFields", "()Ljava/util/ArrayList;", "GetInitializeOptionalFieldsHandler")]
		protected abstract IList<string> InitializeOptionalFields();

		[Register("validateMandatoryField", "(Lorg/json/JSONObject;Ljava/lang/String;Lcom/dravevia/mediationsdk/config/ConfigValidationResult;)V", "GetValidateMandatoryField_Lorg_json_JSONObject_Ljava_lang_String_Lcom_dravevia_mediationsdk_config_ConfigValidationResult_Handler")]
		protected abstract void ValidateMandatoryField(Org.Json.JSONObject p0, string p1, ConfigValidationResult p2);

		[Register("validateOptionalField", "(Lorg/json/JSONObject;Ljava/lang/String;Lcom/dravevia/mediationsdk/config/ConfigValidationResult;)V", "GetValidateOptionalField_Lorg_json_JSONObject_Ljava_lang_String_Lcom_dravevia_mediationsdk_config_ConfigValidationResult_Handler")]
		protected abstract void ValidateOptionalField(Org.Json.JSONObject p0, string p1, ConfigValidationResult p2);

		/// <summary>
		/// Looks up a field ID once per field and stores it in the caller's static slot. With cache
		/// zero on the first call, GetFieldID fills it; later calls return the stored ID without
		/// touching JNI.
		/// </summary>
		static IntPtr FieldId(ref IntPtr cache, string name, string signature)
		{
			if (cache == IntPtr.Zero)
				cache = JNIEnv.GetFieldID(class_ref, name, signature);
			return cache;
		}

		/// <summary>
		/// Converts the managed string to a Java local reference, stores it in the field, then
		/// deletes the local reference. The field keeps its own reference to the object, and the
		/// finally block frees the local slot even when SetField throws.
		/// </summary>
		void SetStringField(IntPtr fieldId, string value)
		{
			IntPtr native_value = JNIEnv.NewString(value);
			try {
				JNIEnv.SetField(Handle, fieldId, native_value);
			} finally {
				JNIEnv.DeleteLocalRef(native_value);
			}
		}

		/// <summary>
		/// Same pattern as SetStringField, but the managed list is first converted into a Java list
		/// local reference.
		/// </summary>
		void SetListField(IntPtr fieldId, IList value)
		{
			IntPtr native_value = JavaList.ToLocalJniHandle(value);
			try {
				JNIEnv.SetField(Handle, fieldId, native_value);
			} finally {
				JNIEnv.DeleteLocalRef(native_value);
			}
		}

		[Register("MAX_VIDEOS_KEY")]
		protected string MaxVideosKey {
			get {
				IntPtr fieldId = FieldId(ref MAX_VIDEOS_KEY_jfieldId, "MAX_VIDEOS_KEY", "Ljava/lang/String;");
				// GetObjectField returns a new local reference; TransferLocalRef lets GetString
				// read it and then release it, so repeated reads do not fill the local reference
				// table.
				return JNIEnv.GetString(JNIEnv.GetObjectField(Handle, fieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				SetStringField(FieldId(ref MAX_VIDEOS_KEY_jfieldId, "MAX_VIDEOS_KEY", "Ljava/lang/String;"), value);
			}
		}

		[Register("MAX_VIDEOS_PER_ITERATION_KEY")]
		protected string MaxVideosPerIterationKey {
			get {
				IntPtr fieldId = FieldId(ref MAX_VIDEOS_PER_ITERATION_KEY_jfieldId, "MAX_VIDEOS_PER_ITERATION_KEY", "Ljava/lang/String;");
				return JNIEnv.GetString(JNIEnv.GetObjectField(Handle, fieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				SetStringField(FieldId(ref MAX_VIDEOS_PER_ITERATION_KEY_jfieldId, "MAX_VIDEOS_PER_ITERATION_KEY", "Ljava/lang/String;"), value);
			}
		}

		[Register("mJsonSettings")]
		protected Org.Json.JSONObject MJsonSettings {
			get {
				IntPtr fieldId = FieldId(ref mJsonSettings_jfieldId, "mJsonSettings", "Lorg/json/JSONObject;");
				// TransferLocalRef gives the local reference returned by GetObjectField to the
				// wrapper, which becomes responsible for releasing it.
				return GetObject<Org.Json.JSONObject>(JNIEnv.GetObjectField(Handle, fieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr fieldId = FieldId(ref mJsonSettings_jfieldId, "mJsonSettings", "Lorg/json/JSONObject;");
				// A null value yields a zero handle, so the Java field is set to null.
				IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
				try {
					JNIEnv.SetField(Handle, fieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		[Register("mMandatoryKeys")]
		protected IList MMandatoryKeys {
			get {
				IntPtr fieldId = FieldId(ref mMandatoryKeys_jfieldId, "mMandatoryKeys", "Ljava/util/ArrayList;");
				// Returns a wrapper over the Java list held in the field; the wrapper takes
				// ownership of the local reference.
				return JavaList.FromJniHandle(JNIEnv.GetObjectField(Handle, fieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				SetListField(FieldId(ref mMandatoryKeys_jfieldId, "mMandatoryKeys", "Ljava/util/ArrayList;"), value);
			}
		}

		[Register("mOptionalKeys")]
		protected IList MOptionalKeys {
			get {
				IntPtr fieldId = FieldId(ref mOptionalKeys_jfieldId, "mOptionalKeys", "Ljava/util/ArrayList;");
				return JavaList.FromJniHandle(JNIEnv.GetObjectField(Handle, fieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				SetListField(FieldId(ref mOptionalKeys_jfieldId, "mOptionalKeys", "Ljava/util/ArrayList;"), value);
			}
		}

		/// <summary>
		/// Resolves the Java class by name and caches it in java_class_handle, so every ID lookup
		/// in this class runs against the same class object.
		/// </summary>
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass("com/dravevia/mediationsdk/config/AbstractAdapterConfig", ref java_class_handle); }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType decide dispatch in every JNI call below. An object
		/// whose runtime type is exactly ThresholdType gets a normal virtual call. A subclass
		/// instance gets a nonvirtual call to this Java class's implementation, so a managed
		/// override that calls base does not re-enter its own Java override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof(AbstractAdapterConfig); }
		}

		/// <summary>
		/// Used when a wrapper is built around an existing Java object; transfer tells the base
		/// whether the wrapper now owns that reference.
		/// </summary>
		protected AbstractAdapterConfig(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "()V", "")]
		public AbstractAdapterConfig() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java side created the object first and this
			// constructor runs to attach the managed peer; creating a second Java object then
			// would split the pair.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object is created from the subclass's own peer
			// class, so Java-side virtual calls route back into the managed overrides.
			if (GetType() != typeof(AbstractAdapterConfig)) {
				SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, "()V", new JValue[0]);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
			// Start and Finish are split so the managed handle is set before the Java constructor
			// runs; any callback fired during construction can then find this object.
			SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, new JValue[0]);
		}

		/// <summary>
		/// Resolves the managed peer for the Java this pointer. DoNotTransfer because the JNI
		/// reference belongs to the native call frame, not to the wrapper.
		/// </summary>
		static AbstractAdapterConfig Self(IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<AbstractAdapterConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		}

		/// <summary>
		/// Wraps a result object passed in by Java without taking ownership, for the same reason as
		/// Self.
		/// </summary>
		static ConfigValidationResult ResultFrom(IntPtr native_result)
		{
			return GetObject<ConfigValidationResult>(native_result, JniHandleOwnership.DoNotTransfer);
		}

		/// <summary>
		/// Creates the callback delegate on first request and reuses it afterwards; the static
		/// field keeps it reachable for as long as Java may call it.
		/// </summary>
		static Delegate GetGetMaxVideosPerIterationToPresentHandler()
		{
			if (cb_getMaxVideosPerIterationToPresent == null)
				cb_getMaxVideosPerIterationToPresent = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetMaxVideosPerIterationToPresent);
			return cb_getMaxVideosPerIterationToPresent;
		}

		static int n_GetMaxVideosPerIterationToPresent(IntPtr jnienv, IntPtr native__this)
		{
			// Dispatches to the managed property, so a subclass override of
			// MaxVideosPerIterationToPresent answers Java callers as well.
			return Self(jnienv, native__this).MaxVideosPerIterationToPresent;
		}

		protected virtual int MaxVideosPerIterationToPresent {
			[Register("getMaxVideosPerIterationToPresent", "()I", "GetGetMaxVideosPerIterationToPresentHandler")]
			get {
				// Only the virtual path uses the cached ID; the nonvirtual path looks the method
				// up on ThresholdClass on every call.
				if (id_getMaxVideosPerIterationToPresent == IntPtr.Zero)
					id_getMaxVideosPerIterationToPresent = JNIEnv.GetMethodID(class_ref, "getMaxVideosPerIterationToPresent", "()I");
				if (GetType() == ThresholdType)
					return JNIEnv.CallIntMethod(Handle, id_getMaxVideosPerIterationToPresent);
				return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getMaxVideosPerIterationToPresent", "()I"));
			}
		}

		static Delegate GetGetMaxVideosToPresentHandler()
		{
			if (cb_getMaxVideosToPresent == null)
				cb_getMaxVideosToPresent = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetMaxVideosToPresent);
			return cb_getMaxVideosToPresent;
		}

		static int n_GetMaxVideosToPresent(IntPtr jnienv, IntPtr native__this)
		{
			return Self(jnienv, native__this).MaxVideosToPresent;
		}

		protected virtual int MaxVideosToPresent {
			[Register("getMaxVideosToPresent", "()I", "GetGetMaxVideosToPresentHandler")]
			get {
				if (id_getMaxVideosToPresent == IntPtr.Zero)
					id_getMaxVideosToPresent = JNIEnv.GetMethodID(class_ref, "getMaxVideosToPresent", "()I");
				if (GetType() == ThresholdType)
					return JNIEnv.CallIntMethod(Handle, id_getMaxVideosToPresent);
				return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getMaxVideosToPresent", "()I"));
			}
		}

		static Delegate GetGetProviderNameHandler()
		{
			if (cb_getProviderName == null)
				cb_getProviderName = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetProviderName);
			return cb_getProviderName;
		}

		static IntPtr n_GetProviderName(IntPtr jnienv, IntPtr native__this)
		{
			// NewString creates a local reference returned to Java as the method result; it is not
			// deleted here because Java receives it.
			return JNIEnv.NewString(Self(jnienv, native__this).ProviderName);
		}

		static Delegate GetAdapterPostValidation_Lorg_json_JSONObject_Lcom_dravevia_mediationsdk_config_ConfigValidationResult_Handler()
		{
			if (cb_adapterPostValidation == null)
				cb_adapterPostValidation = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_AdapterPostValidation);
			return cb_adapterPostValidation;
		}

		static void n_AdapterPostValidation(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// Both arguments are wrapped without transfer, since Java still owns them when the
			// callback returns.
			var settings = GetObject<Org.Json.JSONObject>(native_p0, JniHandleOwnership.DoNotTransfer);
			Self(jnienv, native__this).AdapterPostValidation(settings, ResultFrom(native_p1));
		}

		static Delegate GetInitializeMandatoryFieldsHandler()
		{
			if (cb_initializeMandatoryFields == null)
				cb_initializeMandatoryFields = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_InitializeMandatoryFields);
			return cb_initializeMandatoryFields;
		}

		static IntPtr n_InitializeMandatoryFields(IntPtr jnienv, IntPtr native__this)
		{
			// Builds a new Java list from the managed result and returns its local reference as
			// the callback's return value.
			return JavaList<string>.ToLocalJniHandle(Self(jnienv, native__this).InitializeMandatoryFields());
		}

		static Delegate GetInitializeOptionalFieldsHandler()
		{
			if (cb_initializeOptionalFields == null)
				cb_initializeOptionalFields = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_InitializeOptionalFields);
			return cb_initializeOptionalFields;
		}

		static IntPtr n_InitializeOptionalFields(IntPtr jnienv, IntPtr native__this)
		{
			return JavaList<string>.ToLocalJniHandle(Self(jnienv, native__this).InitializeOptionalFields());
		}

		static Delegate GetIsConfigValidHandler()
		{
			if (cb_isConfigValid == null)
				cb_isConfigValid = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_IsConfigValid);
			return cb_isConfigValid;
		}

		static IntPtr n_IsConfigValid(IntPtr jnienv, IntPtr native__this)
		{
			// Converts the managed result wrapper back to a JNI handle for Java; a null result
			// gives a zero handle.
			return JNIEnv.ToLocalJniHandle(Self(jnienv, native__this).IsConfigValid());
		}

		[Register("isConfigValid", "()Lcom/dravevia/mediationsdk/config/ConfigValidationResult;", "GetIsConfigValidHandler")]
		public virtual ConfigValidationResult IsConfigValid()
		{
			// Signature is "()" followed by the result class descriptor, matching the Register
			// attribute above.
			const string signature = "()" + ValidationResultSig;
			if (id_isConfigValid == IntPtr.Zero)
				id_isConfigValid = JNIEnv.GetMethodID(class_ref, "isConfigValid", signature);
			IntPtr result;
			if (GetType() == ThresholdType)
				result = JNIEnv.CallObjectMethod(Handle, id_isConfigValid);
			else
				result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isConfigValid", signature));
			// CallObjectMethod returns a fresh local reference, which the result wrapper takes
			// over.
			return GetObject<ConfigValidationResult>(result, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetLogConfigWarningMessage_Lcom_dravevia_mediationsdk_logger_DraveviaError_Handler()
		{
			if (cb_logConfigWarningMessage == null)
				cb_logConfigWarningMessage = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_LogConfigWarningMessage);
			return cb_logConfigWarningMessage;
		}

		static void n_LogConfigWarningMessage(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var error = GetObject<Com.Dravevia.Mediationsdk.Logger.DraveviaError>(native_p0, JniHandleOwnership.DoNotTransfer);
			Self(jnienv, native__this).LogConfigWarningMessage(error);
		}

		[Register("logConfigWarningMessage", "(Lcom/dravevia/mediationsdk/logger/DraveviaError;)V", "GetLogConfigWarningMessage_Lcom_dravevia_mediationsdk_logger_DraveviaError_Handler")]
		protected virtual unsafe void LogConfigWarningMessage(Com.Dravevia.Mediationsdk.Logger.DraveviaError p0)
		{
			const string signature = "(Lcom/dravevia/mediationsdk/logger/DraveviaError;)V";
			if (id_logConfigWarningMessage == IntPtr.Zero)
				id_logConfigWarningMessage = JNIEnv.GetMethodID(class_ref, "logConfigWarningMessage", signature);
			// One JValue on the stack holds the error object's handle; no local reference is
			// created, so nothing needs deleting.
			JValue* args = stackalloc JValue[1];
			args[0] = new JValue(p0);
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_logConfigWarningMessage, args);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "logConfigWarningMessage", signature), args);
		}

		static Delegate GetValidateBoolean_Ljava_lang_String_Ljava_lang_String_Lcom_dravevia_mediationsdk_config_ConfigValidationResult_Handler()
		{
			if (cb_validateBoolean == null)
				cb_validateBoolean = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_ValidateBoolean);
			return cb_validateBoolean;
		}

		static void n_ValidateBoolean(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Java strings are copied into managed strings without releasing the caller's
			// references.
			string key = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
			Self(jnienv, native__this).ValidateBoolean(key, value, ResultFrom(native_p2));
		}

		[Register("validateBoolean", "(Ljava/lang/String;Ljava/lang/String;Lcom/dravevia/mediationsdk/config/ConfigValidationResult;)V", "GetValidateBoolean_Ljava_lang_String_Ljava_lang_String_Lcom_dravevia_mediationsdk_config_ConfigValidationResult_Handler")]
		protected virtual void ValidateBoolean(string p0, string p1, ConfigValidationResult p2)
		{
			// Shares its marshalling with ValidateNonEmptyString through CallStringStringResult;
			// only the cached ID slot and the Java method name differ.
			CallStringStringResult(ref id_validateBoolean, "validateBoolean", p0, p1, p2);
		}

		static Delegate GetValidateMandatoryField_Lorg_json_JSONObject_Ljava_lang_String_Lcom_dravevia_mediationsdk_config_ConfigValidationResult_Handler()
		{
			if (cb_validateMandatoryField == null)
				cb_validateMandatoryField = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_ValidateMandatoryField);
			return cb_validateMandatoryField;
		}

		static void n_ValidateMandatoryField(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var settings = GetObject<Org.Json.JSONObject>(native_p0, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
			Self(jnienv, native__this).ValidateMandatoryField(settings, key, ResultFrom(native_p2));
		}

		static Delegate GetValidateMaxVideos_ILcom_dravevia_mediationsdk_config_ConfigValidationResult_Handler()
		{
			if (cb_validateMaxVideos == null)
				cb_validateMaxVideos = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int, IntPtr>)n_ValidateMaxVideos);
			return cb_validateMaxVideos;
		}

		/// <summary>
		/// The int argument crosses JNI as a plain value, so only the result object needs wrapping.
		/// </summary>
		static void n_ValidateMaxVideos(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			Self(jnienv, native__this).ValidateMaxVideos(p0, ResultFrom(native_p1));
		}

		[Register("validateMaxVideos", "(ILcom/dravevia/mediationsdk/config/ConfigValidationResult;)V", "GetValidateMaxVideos_ILcom_dravevia_mediationsdk_config_ConfigValidationResult_Handler")]
		protected virtual void ValidateMaxVideos(int p0, ConfigValidationResult p1)
		{
			// For example, ValidateMaxVideos(3, r) sends 3 and r's handle to the Java
			// validateMaxVideos, which records its outcome on r.
			CallIntResult(ref id_validateMaxVideos, "validateMaxVideos", p0, p1);
		}

		static Delegate GetValidateNonEmptyString_Ljava_lang_String_Ljava_lang_String_Lcom_dravevia_mediationsdk_config_ConfigValidationResult_Handler()
		{
			if (cb_validateNonEmptyString == null)
				cb_validateNonEmptyString = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_ValidateNonEmptyString);
			return cb_validateNonEmptyString;
		}

		static void n_ValidateNonEmptyString(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			string key = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
			Self(jnienv, native__this).ValidateNonEmptyString(key, value, ResultFrom(native_p2));
		}

		[Register("validateNonEmptyString", "(Ljava/lang/String;Ljava/lang/String;Lcom/dravevia/mediationsdk/config/ConfigValidationResult;)V", "GetValidateNonEmptyString_Ljava_lang_String_Ljava_lang_String_Lcom_dravevia_mediationsdk_config_ConfigValidationResult_Handler")]
		protected virtual void ValidateNonEmptyString(string p0, string p1, ConfigValidationResult p2)
		{
			CallStringStringResult(ref id_validateNonEmptyString, "validateNonEmptyString", p0, p1, p2);
		}

		static Delegate GetValidateOptionalField_Lorg_json_JSONObject_Ljava_lang_String_Lcom_dravevia_mediationsdk_config_ConfigValidationResult_Handler()
		{
			if (cb_validateOptionalField == null)
				cb_validateOptionalField = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_ValidateOptionalField);
			return cb_validateOptionalField;
		}

		static void n_ValidateOptionalField(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var settings = GetObject<Org.Json.JSONObject>(native_p0, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
			Self(jnienv, native__this).ValidateOptionalField(settings, key, ResultFrom(native_p2));
		}

		static Delegate GetValidateOptionalKeys_Ljava_util_ArrayList_Handler()
		{
			if (cb_validateOptionalKeys == null)
				cb_validateOptionalKeys = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_ValidateOptionalKeys);
			return cb_validateOptionalKeys;
		}

		static void n_ValidateOptionalKeys(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The wrapper reads the Java list in place and does not own the reference, which stays
			// valid for the length of this callback.
			IList<string> keys = JavaList<string>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
			Self(jnienv, native__this).ValidateOptionalKeys(keys);
		}

		[Register("validateOptionalKeys", "(Ljava/util/ArrayList;)V", "GetValidateOptionalKeys_Ljava_util_ArrayList_Handler")]
		public virtual unsafe void ValidateOptionalKeys(IList<string> p0)
		{
			const string signature = "(Ljava/util/ArrayList;)V";
			if (id_validateOptionalKeys == IntPtr.Zero)
				id_validateOptionalKeys = JNIEnv.GetMethodID(class_ref, "validateOptionalKeys", signature);
			// Copies the managed list into a new Java list local reference. The finally block
			// deletes it after the call, even when the Java method throws.
			IntPtr native_p0 = JavaList<string>.ToLocalJniHandle(p0);
			try {
				JValue* args = stackalloc JValue[1];
				args[0] = new JValue(native_p0);
				if (GetType() == ThresholdType)
					JNIEnv.CallVoidMethod(Handle, id_validateOptionalKeys, args);
				else
					JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "validateOptionalKeys", signature), args);
			} finally {
				JNIEnv.DeleteLocalRef(native_p0);
			}
		}

		static Delegate GetValidateRewards_ILcom_dravevia_mediationsdk_config_ConfigValidationResult_Handler()
		{
			if (cb_validateRewards == null)
				cb_validateRewards = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int, IntPtr>)n_ValidateRewards);
			return cb_validateRewards;
		}

		static void n_ValidateRewards(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			Self(jnienv, native__this).ValidateRewards(p0, ResultFrom(native_p1));
		}

		[Register("validateRewards", "(ILcom/dravevia/mediationsdk/config/ConfigValidationResult;)V", "GetValidateRewards_ILcom_dravevia_mediationsdk_config_ConfigValidationResult_Handler")]
		protected virtual void ValidateRewards(int p0, ConfigValidationResult p1)
		{
			// Same path as ValidateMaxVideos, but through the id_validateRewards cache and the
			// Java method validateRewards.
			CallIntResult(ref id_validateRewards, "validateRewards", p0, p1);
		}

		/// <summary>
		/// Shared body for the Java methods taking two strings and a result object. methodId is
		/// passed by ref so each caller's own static slot is filled on first use. The constant
		/// signature makes name the only thing that varies between callers.
		/// </summary>
		unsafe void CallStringStringResult(ref IntPtr methodId, string name, string p0, string p1, ConfigValidationResult p2)
		{
			const string signature = "(Ljava/lang/String;Ljava/lang/String;" + ValidationResultSig + ")V";
			if (methodId == IntPtr.Zero)
				methodId = JNIEnv.GetMethodID(class_ref, name, signature);
			// Both strings become Java local references, which are released in the finally block
			// after the call.
			IntPtr native_p0 = JNIEnv.NewString(p0);
			IntPtr native_p1 = JNIEnv.NewString(p1);
			try {
				JValue* args = stackalloc JValue[3];
				args[0] = new JValue(native_p0);
				args[1] = new JValue(native_p1);
				// The result object goes in as its existing handle, so no reference is created for
				// it.
				args[2] = new JValue(p2);
				if (GetType() == ThresholdType)
					JNIEnv.CallVoidMethod(Handle, methodId, args);
				else
					JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, name, signature), args);
			} finally {
				JNIEnv.DeleteLocalRef(native_p0);
				JNIEnv.DeleteLocalRef(native_p1);
			}
		}

		/// <summary>
		/// Shared body for the Java methods taking an int and a result object. Both arguments fit
		/// in JValues directly and no local references are created, so no cleanup block is needed.
		/// </summary>
		unsafe void CallIntResult(ref IntPtr methodId, string name, int p0, ConfigValidationResult p1)
		{
			// Signature is "(I" plus the result class descriptor plus ")V", the shape registered
			// for validateMaxVideos and validateRewards.
			const string signature = "(I" + ValidationResultSig + ")V";
			if (methodId == IntPtr.Zero)
				methodId = JNIEnv.GetMethodID(class_ref, name, signature);
			JValue* args = stackalloc JValue[2];
			args[0] = new JValue(p0);
			args[1] = new JValue(p1);
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, methodId, args);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, name, signature), args);
		}
	}
}
