/*
 * Lets C# create a Java LocationHelper and call its static getLastLocation with an Android
 * Context, receiving the result as an Android Location wrapper. The class handle and the method
 * IDs are looked up once and cached in static fields.
 */
using System;
using Android.Runtime;

namespace Com.Belronix.Sdk.Utils
{
  // Metadata.xml XPath class reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='LocationHelper']"
  [global::Android.Runtime.Register ("com/belronix/sdk/utils/LocationHelper", DoNotGenerateAcw=true)]
  public partial class LocationHelper : global::Java.Lang.Object {
    internal static new IntPtr java_class_handle;
    internal static IntPtr class_ref {
      get {
        return JNIEnv.FindClass ("com/belronix/sdk/utils/LocationHelper", ref java_class_handle);
      }
    }

    protected override IntPtr ThresholdClass {
      get { return class_ref; }
    }

    protected override global::System.Type ThresholdType {
      get { return typeof (LocationHelper); }
    }

    protected LocationHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    static IntPtr id_ctor;
    // Metadata.xml XPath constructor reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='LocationHelper']/constructor[@name='LocationHelper' and count(parameter)=0]"
    [Register (".ctor", "()V", "")]
    public LocationHelper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // Stops here if a Java object is already attached to this wrapper, so it is not given a
      // second one.
      if (Handle != IntPtr.Zero)
        return;

      // A managed subclass needs its own Java type, so the instance is created from GetType() with
      // the ()V signature instead of from class_ref.
      if (GetType () != typeof (LocationHelper)) {
        SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
        JNIEnv.FinishCreateInstance (Handle, "()V");
        return;
      }
      if (id_ctor == IntPtr.Zero)
        id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
      // StartCreateInstance allocates the Java object and this wrapper takes its local reference.
      // FinishCreateInstance then runs the no-argument Java constructor, so these two calls must
      // stay in this order.
      SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
      JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
    }

    static IntPtr id_getLastLocation_Landroid_content_Context_;
    // Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.utils']/class[@name='LocationHelper']/method[@name='getLastLocation' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
    [Register ("getLastLocation", "(Landroid/content/Context;)Landroid/location/Location;", "")]
    public unsafe static global::Android.Locations.Location GetLastLocation (global::Android.Content.Context p0)
    {
      if (id_getLastLocation_Landroid_content_Context_ == IntPtr.Zero)
        id_getLastLocation_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getLastLocation", "(Landroid/content/Context;)Landroid/location/Location;");
      // A single stack JValue carries the Context, and the wrapper built by GetObject takes over
      // the local reference of the returned Location handle.
      JValue* __args = stackalloc JValue [1];
      __args [0] = new JValue (p0);
      var __rm = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (JNIEnv.CallStaticObjectMethod (class_ref, id_getLastLocation_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
      return __rm;
    }
  }
}
