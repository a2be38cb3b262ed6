/*
 * Wraps a Java device-information object so C# can read its carrier, identifier map, model, OEM,
 * OS type, integer OS version and SDK version string, and can call its static getInstance and
 * release methods. Each property getter looks up its Java method ID once and caches it in a static
 * field. It then calls the Java getter on this object's handle and converts the JNI result into a
 * managed string, dictionary or int. The static n_ callbacks and their Get...Handler factories
 * carry calls the other way, sending Java calls on a managed subclass instance to that subclass's
 * property. All cached handles and delegates are static, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace Com.Belronix.Sdk.Utils
{
  // Metadata.xml XPath class reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='DeviceProperties']"
  [global::Android.Runtime.Register ("com/belronix/sdk/utils/DeviceProperties", DoNotGenerateAcw=true)]
  public partial class DeviceProperties : global::Java.Lang.Object {
    /// <summary>
    /// Holds the Java class reference once it has been found. FindClass fills it through the ref
    /// argument on the first lookup, so later reads of class_ref reuse it.
    /// </summary>
    internal static new IntPtr java_class_handle;
    internal static IntPtr class_ref {
      get {
        return JNIEnv.FindClass ("com/belronix/sdk/utils/DeviceProperties", ref java_class_handle);
      }
    }

    /// <summary>
    /// The getters treat this as the declared Java class. When a managed subclass is the runtime
    /// type, calls go nonvirtually to this class, so the Java implementation runs instead of
    /// dispatching back into the managed override.
    /// </summary>
    protected override IntPtr ThresholdClass {
      get { return class_ref; }
    }

    /// <summary>
    /// Every getter compares this with GetType(). If they are equal, this object is exactly
    /// DeviceProperties and the plain virtual JNI call is used.
    /// </summary>
    protected override global::System.Type ThresholdType {
      get { return typeof (DeviceProperties); }
    }

    /// <summary>
    /// Wraps an existing Java object handle, with transfer saying whether this wrapper takes over
    /// the JNI reference. GetObject can build a wrapper through this path when GetInstance returns
    /// a handle that has no managed peer yet.
    /// </summary>
    protected DeviceProperties (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    /// <summary>
    /// GetGetDeviceCarrierHandler builds this delegate once and stores it here, and the static
    /// field keeps it reachable for later calls from Java.
    /// </summary>
    static Delegate cb_getDeviceCarrier;
    /// <summary>
    /// JNI method ID for getDeviceCarrier. IntPtr.Zero means it has not been looked up yet, and the
    /// getter fills it on first use.
    /// </summary>
    static IntPtr id_getDeviceCarrier;
    #pragma warning disable 0169
    /// <summary>
    /// The Register attribute on DeviceCarrier names this handler. It builds the delegate over
    /// n_GetDeviceCarrier on the first call and returns that same delegate afterwards.
    /// </summary>
    static Delegate GetGetDeviceCarrierHandler ()
    {
      if (cb_getDeviceCarrier == null)
        cb_getDeviceCarrier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeviceCarrier);
      return cb_getDeviceCarrier;
    }

    /// <summary>
    /// Entry point for calls from Java. jnienv and native__this are the raw JNI environment and
    /// object, and the result is a new Java string reference handed back to the caller.
    /// </summary>
    static IntPtr n_GetDeviceCarrier (IntPtr jnienv, IntPtr native__this)
    {
      // Uses DoNotTransfer because the reference belongs to the Java caller. This lookup only
      // finds or makes the managed peer and must not release the reference.
      global::Com.Belronix.Sdk.Utils.DeviceProperties __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DeviceProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // Reads the property through virtual dispatch, so a managed subclass override supplies the
      // value. The C# string is then turned into a Java string.
      return JNIEnv.NewString (__this.DeviceCarrier);
    }
    #pragma warning restore 0169

    public virtual string DeviceCarrier {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='DeviceProperties']/method[@name='getDeviceCarrier' and count(parameter)=0]"
      [Register ("getDeviceCarrier", "()Ljava/lang/String;", "GetGetDeviceCarrierHandler")]
      get {
        // The first read looks up the ID against class_ref, and later reads skip the lookup.
        if (id_getDeviceCarrier == IntPtr.Zero)
          id_getDeviceCarrier = JNIEnv.GetMethodID (class_ref, "getDeviceCarrier", "()Ljava/lang/String;");
        // An exact type gets a normal virtual call. A subclass gets a nonvirtual call against
        // ThresholdClass, using a method ID looked up on every read because only the virtual ID is
        // cached. This stops an override that calls base.DeviceCarrier from looping back into
        // itself. TransferLocalRef lets GetString free the local reference after converting it.
        if (GetType () == ThresholdType)
          return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDeviceCarrier), JniHandleOwnership.TransferLocalRef);
        else
          return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeviceCarrier", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
      }
    }

    static Delegate cb_getDeviceIds;
    static IntPtr id_getDeviceIds;
    #pragma warning disable 0169
    static Delegate GetGetDeviceIdsHandler ()
    {
      if (cb_getDeviceIds == null)
        cb_getDeviceIds = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeviceIds);
      return cb_getDeviceIds;
    }

    /// <summary>
    /// Has the same shape as n_GetDeviceCarrier, but turns the managed dictionary from DeviceIds
    /// into a Java Map handle instead of a string.
    /// </summary>
    static IntPtr n_GetDeviceIds (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Belronix.Sdk.Utils.DeviceProperties __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DeviceProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.DeviceIds);
    }
    #pragma warning restore 0169

    /// <summary>
    /// Exposes the Java Map as an IDictionary&lt;string, string&gt; through JavaDictionary.
    /// FromJniHandle wraps the returned Map and takes over its local reference.
    /// </summary>
    public virtual global::System.Collections.Generic.IDictionary<string, string> DeviceIds {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='DeviceProperties']/method[@name='getDeviceIds' and count(parameter)=0]"
      [Register ("getDeviceIds", "()Ljava/util/Map;", "GetGetDeviceIdsHandler")]
      get {
        if (id_getDeviceIds == IntPtr.Zero)
          id_getDeviceIds = JNIEnv.GetMethodID (class_ref, "getDeviceIds", "()Ljava/util/Map;");
        // Makes the same virtual or nonvirtual choice as DeviceCarrier; only the conversion step
        // differs.
        if (GetType () == ThresholdType)
          return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getDeviceIds), JniHandleOwnership.TransferLocalRef);
        else
          return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeviceIds", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
      }
    }

    static Delegate cb_getDeviceModel;
    static IntPtr id_getDeviceModel;
    #pragma warning disable 0169
    static Delegate GetGetDeviceModelHandler ()
    {
      if (cb_getDeviceModel == null)
        cb_getDeviceModel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeviceModel);
      return cb_getDeviceModel;
    }

    static IntPtr n_GetDeviceModel (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Belronix.Sdk.Utils.DeviceProperties __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DeviceProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return JNIEnv.NewString (__this.DeviceModel);
    }
    #pragma warning restore 0169

    /// <summary>
    /// Uses the same lookup, dispatch choice and string conversion as DeviceCarrier, calling
    /// getDeviceModel.
    /// </summary>
    public virtual string DeviceModel {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='DeviceProperties']/method[@name='getDeviceModel' and count(parameter)=0]"
      [Register ("getDeviceModel", "()Ljava/lang/String;", "GetGetDeviceModelHandler")]
      get {
        if (id_getDeviceModel == IntPtr.Zero)
          id_getDeviceModel = JNIEnv.GetMethodID (class_ref, "getDeviceModel", "()Ljava/lang/String;");
        if (GetType () == ThresholdType)
          return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDeviceModel), JniHandleOwnership.TransferLocalRef);
        else
          return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeviceModel", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
      }
    }

    static Delegate cb_getDeviceOem;
    static IntPtr id_getDeviceOem;
    #pragma warning disable 0169
    static Delegate GetGetDeviceOemHandler ()
    {
      if (cb_getDeviceOem == null)
        cb_getDeviceOem = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeviceOem);
      return cb_getDeviceOem;
    }

    static IntPtr n_GetDeviceOem (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Belronix.Sdk.Utils.DeviceProperties __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DeviceProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return JNIEnv.NewString (__this.DeviceOem);
    }
    #pragma warning restore 0169

    /// <summary>
    /// Follows the DeviceCarrier steps, calling getDeviceOem.
    /// </summary>
    public virtual string DeviceOem {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='DeviceProperties']/method[@name='getDeviceOem' and count(parameter)=0]"
      [Register ("getDeviceOem", "()Ljava/lang/String;", "GetGetDeviceOemHandler")]
      get {
        if (id_getDeviceOem == IntPtr.Zero)
          id_getDeviceOem = JNIEnv.GetMethodID (class_ref, "getDeviceOem", "()Ljava/lang/String;");
        if (GetType () == ThresholdType)
          return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDeviceOem), JniHandleOwnership.TransferLocalRef);
        else
          return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeviceOem", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
      }
    }

    static Delegate cb_getDeviceOsType;
    static IntPtr id_getDeviceOsType;
    #pragma warning disable 0169
    static Delegate GetGetDeviceOsTypeHandler ()
    {
      if (cb_getDeviceOsType == null)
        cb_getDeviceOsType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeviceOsType);
      return cb_getDeviceOsType;
    }

    static IntPtr n_GetDeviceOsType (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Belronix.Sdk.Utils.DeviceProperties __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DeviceProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return JNIEnv.NewString (__this.DeviceOsType);
    }
    #pragma warning restore 0169

    /// <summary>
    /// Follows the DeviceCarrier steps, calling getDeviceOsType.
    /// </summary>
    public virtual string DeviceOsType {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='DeviceProperties']/method[@name='getDeviceOsType' and count(parameter)=0]"
      [Register ("getDeviceOsType", "()Ljava/lang/String;", "GetGetDeviceOsTypeHandler")]
      get {
        if (id_getDeviceOsType == IntPtr.Zero)
          id_getDeviceOsType = JNIEnv.GetMethodID (class_ref, "getDeviceOsType", "()Ljava/lang/String;");
        if (GetType () == ThresholdType)
          return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDeviceOsType), JniHandleOwnership.TransferLocalRef);
        else
          return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeviceOsType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
      }
    }

    static Delegate cb_getDeviceOsVersion;
    static IntPtr id_getDeviceOsVersion;
    #pragma warning disable 0169
    static Delegate GetGetDeviceOsVersionHandler ()
    {
      if (cb_getDeviceOsVersion == null)
        cb_getDeviceOsVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDeviceOsVersion);
      return cb_getDeviceOsVersion;
    }

    /// <summary>
    /// Returns a plain int, so unlike the string callbacks it needs no JNI conversion and creates
    /// no reference.
    /// </summary>
    static int n_GetDeviceOsVersion (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Belronix.Sdk.Utils.DeviceProperties __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DeviceProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.DeviceOsVersion;
    }
    #pragma warning restore 0169

    public virtual int DeviceOsVersion {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='DeviceProperties']/method[@name='getDeviceOsVersion' and count(parameter)=0]"
      [Register ("getDeviceOsVersion", "()I", "GetGetDeviceOsVersionHandler")]
      get {
        if (id_getDeviceOsVersion == IntPtr.Zero)
          id_getDeviceOsVersion = JNIEnv.GetMethodID (class_ref, "getDeviceOsVersion", "()I");
        if (GetType () == ThresholdType)
          return JNIEnv.CallIntMethod (Handle, id_getDeviceOsVersion);
        else
          return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeviceOsVersion", "()I"));
      }
    }

    static Delegate cb_getDraveviaSdkVersion;
    static IntPtr id_getDraveviaSdkVersion;
    #pragma warning disable 0169
    static Delegate GetGetDraveviaSdkVersionHandler ()
    {
      if (cb_getDraveviaSdkVersion == null)
        cb_getDraveviaSdkVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDraveviaSdkVersion);
      return cb_getDraveviaSdkVersion;
    }

    static IntPtr n_GetDraveviaSdkVersion (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Belronix.Sdk.Utils.DeviceProperties __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DeviceProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return JNIEnv.NewString (__this.DraveviaSdkVersion);
    }
    #pragma warning restore 0169

    /// <summary>
    /// Follows the DeviceCarrier steps, calling getDraveviaSdkVersion.
    /// </summary>
    public virtual string DraveviaSdkVersion {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='DeviceProperties']/method[@name='getDraveviaSdkVersion' and count(parameter)=0]"
      [Register ("getDraveviaSdkVersion", "()Ljava/lang/String;", "GetGetDraveviaSdkVersionHandler")]
      get {
        if (id_getDraveviaSdkVersion == IntPtr.Zero)
          id_getDraveviaSdkVersion = JNIEnv.GetMethodID (class_ref, "getDraveviaSdkVersion", "()Ljava/lang/String;");
        if (GetType () == ThresholdType)
          return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDraveviaSdkVersion), JniHandleOwnership.TransferLocalRef);
        else
          return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDraveviaSdkVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
      }
    }
    
    /// <summary>
    /// Static method ID for getInstance, cached on the first call in the same way as the getter
    /// IDs.
    /// </summary>
    static IntPtr id_getInstance_Landroid_content_Context_;
    // Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='DeviceProperties']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
    [Register ("getInstance", "(Landroid/content/Context;)Lcom/belronix/sdk/utils/DeviceProperties;", "")]
    public unsafe static global::Com.Belronix.Sdk.Utils.DeviceProperties GetInstance (global::Android.Content.Context p0)
    {
      if (id_getInstance_Landroid_content_Context_ == IntPtr.Zero)
        id_getInstance_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "(Landroid/content/Context;)Lcom/belronix/sdk/utils/DeviceProperties;");
      // A single JValue on the stack holds the Context argument. stackalloc is why the method is
      // marked unsafe, and the buffer lasts only for this call.
      JValue* __args = stackalloc JValue [1];
      __args [0] = new JValue (p0);
      // GetObject with TransferLocalRef takes over the returned local reference and yields the
      // managed DeviceProperties wrapper for it.
      var __rm = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Utils.DeviceProperties> (JNIEnv.CallStaticObjectMethod (class_ref, id_getInstance_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
      return __rm;
    }

    /// <summary>
    /// Cached ID of the static release method. Release needs no instance and passes no arguments.
    /// </summary>
    static IntPtr id_release;
    // Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='DeviceProperties']/method[@name='release' and count(parameter)=0]"
    [Register ("release", "()V", "")]
    public static void Release ()
    {
      if (id_release == IntPtr.Zero)
        id_release = JNIEnv.GetStaticMethodID (class_ref, "release", "()V");
      JNIEnv.CallStaticVoidMethod (class_ref, id_release);
    }
  }
}
