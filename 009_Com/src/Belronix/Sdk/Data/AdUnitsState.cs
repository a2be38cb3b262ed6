/*
 * Wraps a Java ad-unit state class for managed code through JNI. Each managed property or method
 * forwards to its Java counterpart, and each has a static n_ callback that Java invokes when a
 * managed subclass overrides that member. The type is also an Android Parcelable: it writes itself
 * to a Parcel and is rebuilt through the static CREATOR field. JNI method and field IDs are looked
 * up on first use and cached in static fields, and the class reference is resolved once through
 * class_ref. Every call compares GetType() with ThresholdType to choose a virtual or nonvirtual
 * JNI call.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;

namespace Com.Belronix.Sdk.Data
{
    /// <summary>
    /// Register binds this managed type to the Java class at that JNI path. DoNotGenerateAcw tells
    /// the build not to emit a Java wrapper class for it, because the Java class already exists and
    /// this type only wraps it.
    /// </summary>
    [Register("com/belronix/sdk/data/AdUnitsState", DoNotGenerateAcw = true)]
    public class AdUnitsState : Java.Lang.Object, IParcelable
    {
        /// <summary>
        /// Cached JNI field ID of the Java static CREATOR field. It stays zero until the Creator
        /// getter first runs, and every later read reuses it.
        /// </summary>
        static IntPtr CREATOR_jfieldId;
        /// <summary>
        /// Receives the Java class reference the first time class_ref resolves it. FindClass takes
        /// it by ref, so once it is filled, later calls reuse it instead of searching again.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Cached method ID of the Java no-argument constructor. It is used only when the exact
        /// type AdUnitsState is constructed, not a subclass.
        /// </summary>
        static IntPtr id_ctor;
        /// <summary>
        /// Each cb_ field caches the delegate handed to the runtime for one Java method, so it is
        /// built at most once. Holding it in a static field keeps it reachable for as long as
        /// native code may call through it.
        /// </summary>
        static Delegate cb_getDisplayedProduct;
        /// <summary>
        /// Each id_ field caches the JNI method ID of one Java method on this class. Zero means not
        /// yet looked up, and the matching accessor fills it on first use. Only the exact-type call
        /// path reads these caches.
        /// </summary>
        static IntPtr id_getDisplayedProduct;
        static Delegate cb_getInterstitialAppKey;
        static Delegate cb_setInterstitialAppKey_Ljava_lang_String_;
        static IntPtr id_getInterstitialAppKey;
        static IntPtr id_setInterstitialAppKey_Ljava_lang_String_;
        static Delegate cb_getInterstitialExtraParams;
        static Delegate cb_setInterstitialExtraParams_Ljava_util_Map_;
        static IntPtr id_getInterstitialExtraParams;
        static IntPtr id_setInterstitialExtraParams_Ljava_util_Map_;
        static Delegate cb_isInterstitialInitSuccess;
        static Delegate cb_setInterstitialInitSuccess_Z;
        static IntPtr id_isInterstitialInitSuccess;
        static IntPtr id_setInterstitialInitSuccess_Z;
        static Delegate cb_getInterstitialUserId;
        static Delegate cb_setInterstitialUserId_Ljava_lang_String_;
        static IntPtr id_getInterstitialUserId;
        static IntPtr id_setInterstitialUserId_Ljava_lang_String_;
        static Delegate cb_getOfferWallExtraParams;
        static Delegate cb_setOfferWallExtraParams_Ljava_util_Map_;
        static IntPtr id_getOfferWallExtraParams;
        static IntPtr id_setOfferWallExtraParams_Ljava_util_Map_;
        static Delegate cb_getOfferwallInitSuccess;
        static Delegate cb_setOfferwallInitSuccess_Z;
        static IntPtr id_getOfferwallInitSuccess;
        static IntPtr id_setOfferwallInitSuccess_Z;
        static Delegate cb_getRewardedVideoAppKey;
        static Delegate cb_setRewardedVideoAppKey_Ljava_lang_String_;
        static IntPtr id_getRewardedVideoAppKey;
        static IntPtr id_setRewardedVideoAppKey_Ljava_lang_String_;
        static Delegate cb_getRewardedVideoExtraParams;
        static Delegate cb_setRewardedVideoExtraParams_Ljava_util_Map_;
        static IntPtr id_getRewardedVideoExtraParams;
        static IntPtr id_setRewardedVideoExtraParams_Ljava_util_Map_;
        static Delegate cb_isRewardedVideoInitSuccess;
        static Delegate cb_setRewardedVideoInitSuccess_Z;
        static IntPtr id_isRewardedVideoInitSuccess;
        static IntPtr id_setRewardedVideoInitSuccess_Z;
        static Delegate cb_getRewardedVideoUserId;
        static Delegate cb_setRewardedVideoUserId_Ljava_lang_String_;
        static IntPtr id_getRewardedVideoUserId;
        static IntPtr id_setRewardedVideoUserId_Ljava_lang_String_;
        static Delegate cb_adClosed;
        static IntPtr id_adClosed;
        static Delegate cb_adOpened_I;
        static IntPtr id_adOpened_I;
        static Delegate cb_describeContents;
        static IntPtr id_describeContents;
        static Delegate cb_reportInitInterstitial;
        static IntPtr id_reportInitInterstitial;
        static Delegate cb_reportInitOfferwall;
        static IntPtr id_reportInitOfferwall;
        static Delegate cb_setOfferwallReportInit_Z;
        static IntPtr id_setOfferwallReportInit_Z;
        static Delegate cb_setReportInitInterstitial_Z;
        static IntPtr id_setReportInitInterstitial_Z;
        static Delegate cb_setShouldRestore_Z;
        static IntPtr id_setShouldRestore_Z;
        static Delegate cb_shouldRestore;
        static IntPtr id_shouldRestore;
        static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
        static IntPtr id_writeToParcel_Landroid_os_Parcel_I;

        /// <summary>
        /// Android's Parcelable contract requires a static CREATOR on the Java class. This getter
        /// exposes that creator so managed code can rebuild instances from a Parcel.
        /// </summary>
        [Register("CREATOR")]
        public static IParcelableCreator Creator
        {
            get
            {
                // The field is found by name and type signature, and the signature must match the
                // Java declaration exactly or the lookup fails. Only the ID is cached here.
                if (CREATOR_jfieldId == IntPtr.Zero)
                    CREATOR_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
                // The field's value is read afresh on every access, so each call returns a newly
                // wrapped reference to whatever CREATOR currently holds.
                IntPtr creatorHandle = JNIEnv.GetStaticObjectField(class_ref, CREATOR_jfieldId);
                // TransferLocalRef hands the local reference from GetStaticObjectField to the
                // wrapper, which then owns and releases it, so no DeleteLocalRef is needed here.
                return Java.Lang.Object.GetObject<IParcelableCreator>(creatorHandle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Resolves the Java class for this type. Every cached method-ID lookup, the constructor
        /// and ThresholdClass depend on it.
        /// </summary>
        internal static IntPtr class_ref
        {
            // FindClass returns the handle already held in java_class_handle, or looks the class
            // up by its JNI path and stores the result there.
            get { return JNIEnv.FindClass("com/belronix/sdk/data/AdUnitsState", ref java_class_handle); }
        }

        /// <summary>
        /// Names the Java class whose own implementations the nonvirtual calls target. Each
        /// accessor also looks up method IDs on this class when it takes the subclass path.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Each accessor compares this with GetType(). If they are equal, the object is exactly
        /// AdUnitsState and a plain virtual call is used. Any managed subclass takes the nonvirtual
        /// path instead.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return typeof(AdUnitsState); }
        }

        /// <summary>
        /// Used when an existing Java object is wrapped, for example by GetObject in GetInstance or
        /// in Creator. The handle and its ownership rule go straight to the base class, and no new
        /// Java object is created.
        /// </summary>
        protected AdUnitsState(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {

        }

        /// <summary>
        /// Creates a new Java object and binds it to this managed instance. The base constructor is
        /// given a zero handle, and the body below attaches the real one.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public AdUnitsState() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java peer was already attached before this body ran.
            // Returning here keeps that peer instead of creating a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            // A managed subclass needs a Java object of its own Java type. That way, calls made on
            // the Java side reach the subclass's overrides through the n_ callbacks instead of
            // stopping at the base implementation.
            if (GetType() != typeof(AdUnitsState))
            {
                // StartCreateInstance is called with the managed type and the "()V" signature, and
                // the new instance takes ownership of the returned local reference.
                // FinishCreateInstance must then use the same signature to run the constructor.
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V"), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V");
                return;
            }
            // The exact-type path looks up "<init>" on class_ref only on the first construction.
            // Later constructions reuse id_ctor.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            // StartCreateInstance allocates the object and FinishCreateInstance runs its
            // constructor. SetHandle must come between the two, because FinishCreateInstance is
            // passed Handle.
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// Shared by every n_ callback. It turns the JNI this reference received from Java into its
        /// managed AdUnitsState. DoNotTransfer is used because that reference belongs to the
        /// calling JNI frame and must not be released here.
        /// </summary>
        static AdUnitsState GetInstance(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<AdUnitsState>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        }

        // DisplayedProduct

        static Delegate GetGetDisplayedProductHandler()
        {
            // Builds the callback delegate only on the first request and returns the same one
            // afterwards. The runtime finds this method by the name given as the third argument of
            // the Register attribute on the getter below.
            if (cb_getDisplayedProduct == null)
                cb_getDisplayedProduct = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetDisplayedProduct));
            return cb_getDisplayedProduct;
        }

        /// <summary>
        /// Java calls this when a managed subclass overrides DisplayedProduct. It finds the managed
        /// object and reads the property, which runs the override if there is one.
        /// </summary>
        static int n_GetDisplayedProduct(IntPtr jnienv, IntPtr native__this)
        {
            return GetInstance(jnienv, native__this).DisplayedProduct;
        }

        /// <summary>
        /// The Java side is bound with only a getter of signature "()I", so this managed property
        /// has no setter.
        /// </summary>
        public virtual int DisplayedProduct
        {
            [Register("getDisplayedProduct", "()I", "GetGetDisplayedProductHandler")]
            get
            {
                // The method ID lookup waits until the first read and is then cached, so later
                // reads skip the name-and-signature search.
                if (id_getDisplayedProduct == IntPtr.Zero)
                    id_getDisplayedProduct = JNIEnv.GetMethodID(class_ref, "getDisplayedProduct", "()I");
                // For an object of exactly this type, a virtual call using the cached ID is
                // enough.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_getDisplayedProduct);
                // For a subclass, a virtual call would reach the subclass's Java peer, which
                // forwards back into the managed override. An override that calls base would then
                // arrive here again and recurse without end, so the base Java method is called
                // nonvirtually. This path looks up the method ID again on every call.
                return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getDisplayedProduct", "()I"));
            }
        }

        // InterstitialAppKey

        static Delegate GetGetInterstitialAppKeyHandler()
        {
            // The Func returns IntPtr because a Java String crosses JNI as a reference, not as a
            // managed string.
            if (cb_getInterstitialAppKey == null)
                cb_getInterstitialAppKey = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetInterstitialAppKey));
            return cb_getInterstitialAppKey;
        }

        /// <summary>
        /// NewString makes a new local Java string from the managed value, or from an override's
        /// value. It becomes the Java method's return value, so it is not deleted here.
        /// </summary>
        static IntPtr n_GetInterstitialAppKey(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(GetInstance(jnienv, native__this).InterstitialAppKey);
        }

        /// <summary>
        /// Supplies the delegate for setInterstitialAppKey, named in the setter's Register
        /// attribute. It is an Action because the Java setter returns void.
        /// </summary>
        static Delegate GetSetInterstitialAppKey_Ljava_lang_String_Handler()
        {
            if (cb_setInterstitialAppKey_Ljava_lang_String_ == null)
                cb_setInterstitialAppKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetInterstitialAppKey_Ljava_lang_String_));
            return cb_setInterstitialAppKey_Ljava_lang_String_;
        }

        /// <summary>
        /// Java passes the new key as a reference owned by its own frame. GetString converts it to
        /// a managed string without releasing the reference, and the assignment then runs this
        /// type's setter or a subclass override.
        /// </summary>
        static void n_SetInterstitialAppKey_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AdUnitsState instance = GetInstance(jnienv, native__this);
            instance.InterstitialAppKey = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
        }

        /// <summary>
        /// Each read and write goes to the Java object, and this managed wrapper stores no copy of
        /// the value.
        /// </summary>
        public virtual string InterstitialAppKey
        {
            [Register("getInterstitialAppKey", "()Ljava/lang/String;", "GetGetInterstitialAppKeyHandler")]
            get
            {
                // The getter and setter cache separate IDs, because Java treats
                // getInterstitialAppKey and setInterstitialAppKey as distinct methods with
                // different signatures.
                if (id_getInterstitialAppKey == IntPtr.Zero)
                    id_getInterstitialAppKey = JNIEnv.GetMethodID(class_ref, "getInterstitialAppKey", "()Ljava/lang/String;");
                // CallObjectMethod returns a local string reference. TransferLocalRef lets
                // GetString release it after conversion, so repeated reads do not build up local
                // references.
                if (GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getInterstitialAppKey), JniHandleOwnership.TransferLocalRef);
                // Same conversion and release as above, but the Java AdUnitsState implementation
                // is called nonvirtually for subclasses.
                return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getInterstitialAppKey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register("setInterstitialAppKey", "(Ljava/lang/String;)V", "GetSetInterstitialAppKey_Ljava_lang_String_Handler")]
            set
            {
                if (id_setInterstitialAppKey_Ljava_lang_String_ == IntPtr.Zero)
                    id_setInterstitialAppKey_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setInterstitialAppKey", "(Ljava/lang/String;)V");
                // Creates a local Java string from the managed value. This setter owns that
                // reference until the finally block.
                IntPtr native_value = JNIEnv.NewString(value);
                // The try ensures the local reference is deleted even if the Java call throws.
                try
                {
                    // Wraps the reference as the single argument that the "(Ljava/lang/String;)V"
                    // signature expects.
                    JValue[] args = { new JValue(native_value) };
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setInterstitialAppKey_Ljava_lang_String_, args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setInterstitialAppKey", "(Ljava/lang/String;)V"), args);
                }
                finally
                {
                    // JNI keeps local references in a limited per-frame table, so each setter
                    // releases its argument as soon as the call returns.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        // InterstitialExtraParams

        static Delegate GetGetInterstitialExtraParamsHandler()
        {
            if (cb_getInterstitialExtraParams == null)
                cb_getInterstitialExtraParams = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetInterstitialExtraParams));
            return cb_getInterstitialExtraParams;
        }

        /// <summary>
        /// ToLocalJniHandle turns the managed dictionary, taken from the property or its override,
        /// into a local java.util.Map reference that becomes the Java return value.
        /// </summary>
        static IntPtr n_GetInterstitialExtraParams(IntPtr jnienv, IntPtr native__this)
        {
            return JavaDictionary<string, string>.ToLocalJniHandle(GetInstance(jnienv, native__this).InterstitialExtraParams);
        }

        static Delegate GetSetInterstitialExtraParams_Ljava_util_Map_Handler()
        {
            if (cb_setInterstitialExtraParams_Ljava_util_Map_ == null)
                cb_setInterstitialExtraParams_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetInterstitialExtraParams_Ljava_util_Map_));
            return cb_setInterstitialExtraParams_Ljava_util_Map_;
        }

        static void n_SetInterstitialExtraParams_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AdUnitsState instance = GetInstance(jnienv, native__this);
            // FromJniHandle presents the incoming Map as an IDictionary<string, string>.
            // DoNotTransfer is used because the Java caller still owns the reference.
            instance.InterstitialExtraParams = JavaDictionary<string, string>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
        }

        /// <summary>
        /// The JNI signature uses the raw java.util.Map type. The string key and value types come
        /// only from this managed declaration.
        /// </summary>
        public virtual IDictionary<string, string> InterstitialExtraParams
        {
            [Register("getInterstitialExtraParams", "()Ljava/util/Map;", "GetGetInterstitialExtraParamsHandler")]
            get
            {
                if (id_getInterstitialExtraParams == IntPtr.Zero)
                    id_getInterstitialExtraParams = JNIEnv.GetMethodID(class_ref, "getInterstitialExtraParams", "()Ljava/util/Map;");
                // The returned Map reference is local, and TransferLocalRef gives it to the
                // wrapping dictionary, which owns it from then on.
                if (GetType() == ThresholdType)
                    return JavaDictionary<string, string>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getInterstitialExtraParams), JniHandleOwnership.TransferLocalRef);
                return JavaDictionary<string, string>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getInterstitialExtraParams", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register("setInterstitialExtraParams", "(Ljava/util/Map;)V", "GetSetInterstitialExtraParams_Ljava_util_Map_Handler")]
            set
            {
                if (id_setInterstitialExtraParams_Ljava_util_Map_ == IntPtr.Zero)
                    id_setInterstitialExtraParams_Ljava_util_Map_ = JNIEnv.GetMethodID(class_ref, "setInterstitialExtraParams", "(Ljava/util/Map;)V");
                // Turns the managed dictionary into a local Map reference that this setter owns
                // for the duration of the call.
                IntPtr native_value = JavaDictionary<string, string>.ToLocalJniHandle(value);
                try
                {
                    JValue[] args = { new JValue(native_value) };
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setInterstitialExtraParams_Ljava_util_Map_, args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setInterstitialExtraParams", "(Ljava/util/Map;)V"), args);
                }
                finally
                {
                    // Released in finally, as in the string setters, whether or not the Java call
                    // throws.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        // InterstitialInitSuccess

        static Delegate GetIsInterstitialInitSuccessHandler()
        {
            if (cb_isInterstitialInitSuccess == null)
                cb_isInterstitialInitSuccess = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_IsInterstitialInitSuccess));
            return cb_isInterstitialInitSuccess;
        }

        /// <summary>
        /// Reads the managed property, or an override of it, and hands the value back to Java as a
        /// jboolean.
        /// </summary>
        static bool n_IsInterstitialInitSuccess(IntPtr jnienv, IntPtr native__this)
        {
            return GetInstance(jnienv, native__this).InterstitialInitSuccess;
        }

        static Delegate GetSetInterstitialInitSuccess_ZHandler()
        {
            if (cb_setInterstitialInitSuccess_Z == null)
                cb_setInterstitialInitSuccess_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_SetInterstitialInitSuccess_Z));
            return cb_setInterstitialInitSuccess_Z;
        }

        /// <summary>
        /// The flag arrives by value, so there is no reference to convert or release.
        /// </summary>
        static void n_SetInterstitialInitSuccess_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            GetInstance(jnienv, native__this).InterstitialInitSuccess = p0;
        }

        /// <summary>
        /// The Java getter is named isInterstitialInitSuccess. The Register name and the
        /// GetMethodID string both spell it that way, and changing one without the other breaks
        /// either the callback wiring or the lookup.
        /// </summary>
        public virtual bool InterstitialInitSuccess
        {
            [Register("isInterstitialInitSuccess", "()Z", "GetIsInterstitialInitSuccessHandler")]
            get
            {
                if (id_isInterstitialInitSuccess == IntPtr.Zero)
                    id_isInterstitialInitSuccess = JNIEnv.GetMethodID(class_ref, "isInterstitialInitSuccess", "()Z");
                if (GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(Handle, id_isInterstitialInitSuccess);
                return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isInterstitialInitSuccess", "()Z"));
            }
            [Register("setInterstitialInitSuccess", "(Z)V", "GetSetInterstitialInitSuccess_ZHandler")]
            set
            {
                if (id_setInterstitialInitSuccess_Z == IntPtr.Zero)
                    id_setInterstitialInitSuccess_Z = JNIEnv.GetMethodID(class_ref, "setInterstitialInitSuccess", "(Z)V");
                // A primitive argument travels inside the JValue, so, unlike the string and map
                // setters, no local reference needs a try/finally.
                JValue[] args = { new JValue(value) };
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setInterstitialInitSuccess_Z, args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setInterstitialInitSuccess", "(Z)V"), args);
            }
        }

        // InterstitialUserId

        static Delegate GetGetInterstitialUserIdHandler()
        {
            if (cb_getInterstitialUserId == null)
                cb_getInterstitialUserId = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetInterstitialUserId));
            return cb_getInterstitialUserId;
        }

        static IntPtr n_GetInterstitialUserId(IntPtr jnienv, IntPtr native__this)
        {
            // Same as the app key callback: a new local string returned to Java as the result.
            return JNIEnv.NewString(GetInstance(jnienv, native__this).InterstitialUserId);
        }

        static Delegate GetSetInterstitialUserId_Ljava_lang_String_Handler()
        {
            if (cb_setInterstitialUserId_Ljava_lang_String_ == null)
                cb_setInterstitialUserId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetInterstitialUserId_Ljava_lang_String_));
            return cb_setInterstitialUserId_Ljava_lang_String_;
        }

        static void n_SetInterstitialUserId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AdUnitsState instance = GetInstance(jnienv, native__this);
            // The reference belongs to the Java caller, so it is only read here, never deleted.
            instance.InterstitialUserId = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
        }

        /// <summary>
        /// Follows the same string round trip as InterstitialAppKey. Each write creates and then
        /// deletes one local string, and each read converts and frees the returned one.
        /// </summary>
        public virtual string InterstitialUserId
        {
            [Register("getInterstitialUserId", "()Ljava/lang/String;", "GetGetInterstitialUserIdHandler")]
            get
            {
                if (id_getInterstitialUserId == IntPtr.Zero)
                    id_getInterstitialUserId = JNIEnv.GetMethodID(class_ref, "getInterstitialUserId", "()Ljava/lang/String;");
                if (GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getInterstitialUserId), JniHandleOwnership.TransferLocalRef);
                return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getInterstitialUserId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register("setInterstitialUserId", "(Ljava/lang/String;)V", "GetSetInterstitialUserId_Ljava_lang_String_Handler")]
            set
            {
                if (id_setInterstitialUserId_Ljava_lang_String_ == IntPtr.Zero)
                    id_setInterstitialUserId_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setInterstitialUserId", "(Ljava/lang/String;)V");
                // A local string is created here for the Java call and released in the finally
                // block below.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] args = { new JValue(native_value) };
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setInterstitialUserId_Ljava_lang_String_, args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setInterstitialUserId", "(Ljava/lang/String;)V"), args);
                }
                finally
                {
                    // Deleting this reference does not affect the value Java now holds. The local
                    // reference only let the argument be passed.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        // OfferWallExtraParams

        static Delegate GetGetOfferWallExtraParamsHandler()
        {
            if (cb_getOfferWallExtraParams == null)
                cb_getOfferWallExtraParams = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetOfferWallExtraParams));
            return cb_getOfferWallExtraParams;
        }

        static IntPtr n_GetOfferWallExtraParams(IntPtr jnienv, IntPtr native__this)
        {
            // Converts the managed dictionary into a local Map reference that Java receives as the
            // return value.
            return JavaDictionary<string, string>.ToLocalJniHandle(GetInstance(jnienv, native__this).OfferWallExtraParams);
        }

        static Delegate GetSetOfferWallExtraParams_Ljava_util_Map_Handler()
        {
            if (cb_setOfferWallExtraParams_Ljava_util_Map_ == null)
                cb_setOfferWallExtraParams_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetOfferWallExtraParams_Ljava_util_Map_));
            return cb_setOfferWallExtraParams_Ljava_util_Map_;
        }

        static void n_SetOfferWallExtraParams_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AdUnitsState instance = GetInstance(jnienv, native__this);
            // Wraps the caller-owned Map without taking ownership before passing it to the setter
            // or an override.
            instance.OfferWallExtraParams = JavaDictionary<string, string>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
        }

        /// <summary>
        /// The Java names here spell OfferWall with a capital W, while the init-success accessors
        /// below spell Offerwall. Every string must follow the Java class exactly.
        /// </summary>
        public virtual IDictionary<string, string> OfferWallExtraParams
        {
            [Register("getOfferWallExtraParams", "()Ljava/util/Map;", "GetGetOfferWallExtraParamsHandler")]
            get
            {
                if (id_getOfferWallExtraParams == IntPtr.Zero)
                    id_getOfferWallExtraParams = JNIEnv.GetMethodID(class_ref, "getOfferWallExtraParams", "()Ljava/util/Map;");
                // The wrapping dictionary takes ownership of the local reference returned by the
                // Java getter.
                if (GetType() == ThresholdType)
                    return JavaDictionary<string, string>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getOfferWallExtraParams), JniHandleOwnership.TransferLocalRef);
                return JavaDictionary<string, string>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getOfferWallExtraParams", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register("setOfferWallExtraParams", "(Ljava/util/Map;)V", "GetSetOfferWallExtraParams_Ljava_util_Map_Handler")]
            set
            {
                if (id_setOfferWallExtraParams_Ljava_util_Map_ == IntPtr.Zero)
                    id_setOfferWallExtraParams_Ljava_util_Map_ = JNIEnv.GetMethodID(class_ref, "setOfferWallExtraParams", "(Ljava/util/Map;)V");
                // This setter owns the local Map reference until the finally block deletes it.
                IntPtr native_value = JavaDictionary<string, string>.ToLocalJniHandle(value);
                try
                {
                    JValue[] args = { new JValue(native_value) };
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setOfferWallExtraParams_Ljava_util_Map_, args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setOfferWallExtraParams", "(Ljava/util/Map;)V"), args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        // OfferwallInitSuccess

        static Delegate GetGetOfferwallInitSuccessHandler()
        {
            if (cb_getOfferwallInitSuccess == null)
                cb_getOfferwallInitSuccess = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_GetOfferwallInitSuccess));
            return cb_getOfferwallInitSuccess;
        }

        /// <summary>
        /// Returns the managed flag, or an override's, to the Java caller.
        /// </summary>
        static bool n_GetOfferwallInitSuccess(IntPtr jnienv, IntPtr native__this)
        {
            return GetInstance(jnienv, native__this).OfferwallInitSuccess;
        }

        static Delegate GetSetOfferwallInitSuccess_ZHandler()
        {
            if (cb_setOfferwallInitSuccess_Z == null)
                cb_setOfferwallInitSuccess_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_SetOfferwallInitSuccess_Z));
            return cb_setOfferwallInitSuccess_Z;
        }

        static void n_SetOfferwallInitSuccess_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            GetInstance(jnienv, native__this).OfferwallInitSuccess = p0;
        }

        /// <summary>
        /// Unlike the interstitial and rewarded-video flags, the Java getter here is
        /// getOfferwallInitSuccess rather than an is-prefixed name. Its handler method and cached
        /// fields carry the get prefix for that reason.
        /// </summary>
        public virtual bool OfferwallInitSuccess
        {
            [Register("getOfferwallInitSuccess", "()Z", "GetGetOfferwallInitSuccessHandler")]
            get
            {
                if (id_getOfferwallInitSuccess == IntPtr.Zero)
                    id_getOfferwallInitSuccess = JNIEnv.GetMethodID(class_ref, "getOfferwallInitSuccess", "()Z");
                if (GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(Handle, id_getOfferwallInitSuccess);
                return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getOfferwallInitSuccess", "()Z"));
            }
            [Register("setOfferwallInitSuccess", "(Z)V", "GetSetOfferwallInitSuccess_ZHandler")]
            set
            {
                if (id_setOfferwallInitSuccess_Z == IntPtr.Zero)
                    id_setOfferwallInitSuccess_Z = JNIEnv.GetMethodID(class_ref, "setOfferwallInitSuccess", "(Z)V");
                // The bool is passed inside the JValue, so there is no reference to release
                // afterwards.
                JValue[] args = { new JValue(value) };
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setOfferwallInitSuccess_Z, args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setOfferwallInitSuccess", "(Z)V"), args);
            }
        }

        // RewardedVideoAppKey

        static Delegate GetGetRewardedVideoAppKeyHandler()
        {
            if (cb_getRewardedVideoAppKey == null)
                cb_getRewardedVideoAppKey = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetRewardedVideoAppKey));
            return cb_getRewardedVideoAppKey;
        }

        static IntPtr n_GetRewardedVideoAppKey(IntPtr jnienv, IntPtr native__this)
        {
            // Creates a local Java string from the managed key, or an override's key, and returns
            // it to Java.
            return JNIEnv.NewString(GetInstance(jnienv, native__this).RewardedVideoAppKey);
        }

        static Delegate GetSetRewardedVideoAppKey_Ljava_lang_String_Handler()
        {
            if (cb_setRewardedVideoAppKey_Ljava_lang_String_ == null)
                cb_setRewardedVideoAppKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetRewardedVideoAppKey_Ljava_lang_String_));
            return cb_setRewardedVideoAppKey_Ljava_lang_String_;
        }

        static void n_SetRewardedVideoAppKey_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AdUnitsState instance = GetInstance(jnienv, native__this);
            // Converts the caller-owned string reference and assigns it, which runs the setter or
            // a subclass override.
            instance.RewardedVideoAppKey = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
        }

        /// <summary>
        /// Like the other string properties, this round-trips through a local jstring on every get
        /// and set.
        /// </summary>
        public virtual string RewardedVideoAppKey
        {
            [Register("getRewardedVideoAppKey", "()Ljava/lang/String;", "GetGetRewardedVideoAppKeyHandler")]
            get
            {
                if (id_getRewardedVideoAppKey == IntPtr.Zero)
                    id_getRewardedVideoAppKey = JNIEnv.GetMethodID(class_ref, "getRewardedVideoAppKey", "()Ljava/lang/String;");
                if (GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getRewardedVideoAppKey), JniHandleOwnership.TransferLocalRef);
                return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getRewardedVideoAppKey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register("setRewardedVideoAppKey", "(Ljava/lang/String;)V", "GetSetRewardedVideoAppKey_Ljava_lang_String_Handler")]
            set
            {
                if (id_setRewardedVideoAppKey_Ljava_lang_String_ == IntPtr.Zero)
                    id_setRewardedVideoAppKey_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setRewardedVideoAppKey", "(Ljava/lang/String;)V");
                // This local reference is deleted in the finally block once the Java setter has
                // returned.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] args = { new JValue(native_value) };
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setRewardedVideoAppKey_Ljava_lang_String_, args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setRewardedVideoAppKey", "(Ljava/lang/String;)V"), args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        // RewardedVideoExtraParams

        static Delegate GetGetRewardedVideoExtraParamsHandler()
        {
            if (cb_getRewardedVideoExtraParams == null)
                cb_getRewardedVideoExtraParams = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetRewardedVideoExtraParams));
            return cb_getRewardedVideoExtraParams;
        }

        static IntPtr n_GetRewardedVideoExtraParams(IntPtr jnienv, IntPtr native__this)
        {
            // Produces a local Map reference from the managed dictionary to serve as Java's return
            // value.
            return JavaDictionary<string, string>.ToLocalJniHandle(GetInstance(jnienv, native__this).RewardedVideoExtraParams);
        }

        static Delegate GetSetRewardedVideoExtraParams_Ljava_util_Map_Handler()
        {
            if (cb_setRewardedVideoExtraParams_Ljava_util_Map_ == null)
                cb_setRewardedVideoExtraParams_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetRewardedVideoExtraParams_Ljava_util_Map_));
            return cb_setRewardedVideoExtraParams_Ljava_util_Map_;
        }

        static void n_SetRewardedVideoExtraParams_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AdUnitsState instance = GetInstance(jnienv, native__this);
            // DoNotTransfer leaves the incoming Map reference to the Java caller.
            instance.RewardedVideoExtraParams = JavaDictionary<string, string>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
        }

        /// <summary>
        /// Mirrors InterstitialExtraParams, including the raw java.util.Map signature and the
        /// string key and value types taken from this declaration.
        /// </summary>
        public virtual IDictionary<string, string> RewardedVideoExtraParams
        {
            [Register("getRewardedVideoExtraParams", "()Ljava/util/Map;", "GetGetRewardedVideoExtraParamsHandler")]
            get
            {
                if (id_getRewardedVideoExtraParams == IntPtr.Zero)
                    id_getRewardedVideoExtraParams = JNIEnv.GetMethodID(class_ref, "getRewardedVideoExtraParams", "()Ljava/util/Map;");
                if (GetType() == ThresholdType)
                    return JavaDictionary<string, string>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getRewardedVideoExtraParams), JniHandleOwnership.TransferLocalRef);
                return JavaDictionary<string, string>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getRewardedVideoExtraParams", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register("setRewardedVideoExtraParams", "(Ljava/util/Map;)V", "GetSetRewardedVideoExtraParams_Ljava_util_Map_Handler")]
            set
            {
                if (id_setRewardedVideoExtraParams_Ljava_util_Map_ == IntPtr.Zero)
                    id_setRewardedVideoExtraParams_Ljava_util_Map_ = JNIEnv.GetMethodID(class_ref, "setRewardedVideoExtraParams", "(Ljava/util/Map;)V");
                // Local Map reference owned by this setter, released in finally.
                IntPtr native_value = JavaDictionary<string, string>.ToLocalJniHandle(value);
                try
                {
                    JValue[] args = { new JValue(native_value) };
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setRewardedVideoExtraParams_Ljava_util_Map_, args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setRewardedVideoExtraParams", "(Ljava/util/Map;)V"), args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        // RewardedVideoInitSuccess

        static Delegate GetIsRewardedVideoInitSuccessHandler()
        {
            if (cb_isRewardedVideoInitSuccess == null)
                cb_isRewardedVideoInitSuccess = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_IsRewardedVideoInitSuccess));
            return cb_isRewardedVideoInitSuccess;
        }

        static bool n_IsRewardedVideoInitSuccess(IntPtr jnienv, IntPtr native__this)
        {
            // Hands the managed flag back to Java as a jboolean.
            return GetInstance(jnienv, native__this).RewardedVideoInitSuccess;
        }

        static Delegate GetSetRewardedVideoInitSuccess_ZHandler()
        {
            if (cb_setRewardedVideoInitSuccess_Z == null)
                cb_setRewardedVideoInitSuccess_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_SetRewardedVideoInitSuccess_Z));
            return cb_setRewardedVideoInitSuccess_Z;
        }

        static void n_SetRewardedVideoInitSuccess_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            GetInstance(jnienv, native__this).RewardedVideoInitSuccess = p0;
        }

        /// <summary>
        /// The Java getter is isRewardedVideoInitSuccess, matching the interstitial flag's naming
        /// rather than the offerwall one.
        /// </summary>
        public virtual bool RewardedVideoInitSuccess
        {
            [Register("isRewardedVideoInitSuccess", "()Z", "GetIsRewardedVideoInitSuccessHandler")]
            get
            {
                if (id_isRewardedVideoInitSuccess == IntPtr.Zero)
                    id_isRewardedVideoInitSuccess = JNIEnv.GetMethodID(class_ref, "isRewardedVideoInitSuccess", "()Z");
                if (GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(Handle, id_isRewardedVideoInitSuccess);
                return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isRewardedVideoInitSuccess", "()Z"));
            }
            [Register("setRewardedVideoInitSuccess", "(Z)V", "GetSetRewardedVideoInitSuccess_ZHandler")]
            set
            {
                if (id_setRewardedVideoInitSuccess_Z == IntPtr.Zero)
                    id_setRewardedVideoInitSuccess_Z = JNIEnv.GetMethodID(class_ref, "setRewardedVideoInitSuccess", "(Z)V");
                // The bool goes by value in the JValue, so no cleanup follows the call.
                JValue[] args = { new JValue(value) };
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setRewardedVideoInitSuccess_Z, args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setRewardedVideoInitSuccess", "(Z)V"), args);
            }
        }

        // RewardedVideoUserId

        static Delegate GetGetRewardedVideoUserIdHandler()
        {
            if (cb_getRewardedVideoUserId == null)
                cb_getRewardedVideoUserId = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetRewardedVideoUserId));
            return cb_getRewardedVideoUserId;
        }

        static IntPtr n_GetRewardedVideoUserId(IntPtr jnienv, IntPtr native__this)
        {
            // A new local string becomes the Java return value, as with the other string
            // callbacks.
            return JNIEnv.NewString(GetInstance(jnienv, native__this).RewardedVideoUserId);
        }

        static Delegate GetSetRewardedVideoUserId_Ljava_lang_String_Handler()
        {
            if (cb_setRewardedVideoUserId_Ljava_lang_String_ == null)
                cb_setRewardedVideoUserId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetRewardedVideoUserId_Ljava_lang_String_));
            return cb_setRewardedVideoUserId_Ljava_lang_String_;
        }

        static void n_SetRewardedVideoUserId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AdUnitsState instance = GetInstance(jnienv, native__this);
            // The incoming reference is converted but not released, because Java still owns it.
            instance.RewardedVideoUserId = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
        }

        /// <summary>
        /// Reads and writes pass straight to the Java object. A subclass override of this property
        /// is also what Java sees through the n_ callbacks.
        /// </summary>
        public virtual string RewardedVideoUserId
        {
            [Register("getRewardedVideoUserId", "()Ljava/lang/String;", "GetGetRewardedVideoUserIdHandler")]
            get
            {
                if (id_getRewardedVideoUserId == IntPtr.Zero)
                    id_getRewardedVideoUserId = JNIEnv.GetMethodID(class_ref, "getRewardedVideoUserId", "()Ljava/lang/String;");
                if (GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getRewardedVideoUserId), JniHandleOwnership.TransferLocalRef);
                return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getRewardedVideoUserId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register("setRewardedVideoUserId", "(Ljava/lang/String;)V", "GetSetRewardedVideoUserId_Ljava_lang_String_Handler")]
            set
            {
                if (id_setRewardedVideoUserId_Ljava_lang_String_ == IntPtr.Zero)
                    id_setRewardedVideoUserId_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setRewardedVideoUserId", "(Ljava/lang/String;)V");
                // Creates the local string argument that is deleted in the finally block below.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] args = { new JValue(native_value) };
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setRewardedVideoUserId_Ljava_lang_String_, args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setRewardedVideoUserId", "(Ljava/lang/String;)V"), args);
                }
                finally
                {
                    // Releases the argument's local reference whatever the outcome of the Java
                    // call.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        // AdClosed

        static Delegate GetAdClosedHandler()
        {
            if (cb_adClosed == null)
                cb_adClosed = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_AdClosed));
            return cb_adClosed;
        }

        /// <summary>
        /// Java calls this to run a managed override of AdClosed on the object that matches its
        /// this reference.
        /// </summary>
        static void n_AdClosed(IntPtr jnienv, IntPtr native__this)
        {
            GetInstance(jnienv, native__this).AdClosed();
        }

        /// <summary>
        /// Takes no arguments and returns nothing, so the call needs no JValue array.
        /// </summary>
        [Register("adClosed", "()V", "GetAdClosedHandler")]
        public virtual void AdClosed()
        {
            if (id_adClosed == IntPtr.Zero)
                id_adClosed = JNIEnv.GetMethodID(class_ref, "adClosed", "()V");
            // Same dispatch rule as the properties: a virtual call for the exact type, and a
            // nonvirtual call to the base Java method for subclasses.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_adClosed);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "adClosed", "()V"));
        }

        // AdOpened

        static Delegate GetAdOpened_IHandler()
        {
            if (cb_adOpened_I == null)
                cb_adOpened_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_AdOpened_I));
            return cb_adOpened_I;
        }

        /// <summary>
        /// Forwards the int argument from Java unchanged to the managed AdOpened or its override.
        /// </summary>
        static void n_AdOpened_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            GetInstance(jnienv, native__this).AdOpened(p0);
        }

        /// <summary>
        /// The single int parameter matches the "(I)V" signature. Its meaning is defined by the
        /// Java implementation.
        /// </summary>
        [Register("adOpened", "(I)V", "GetAdOpened_IHandler")]
        public virtual void AdOpened(int p0)
        {
            if (id_adOpened_I == IntPtr.Zero)
                id_adOpened_I = JNIEnv.GetMethodID(class_ref, "adOpened", "(I)V");
            // The int is carried by value in the JValue, so no reference needs to be released
            // afterwards.
            JValue[] args = { new JValue(p0) };
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_adOpened_I, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "adOpened", "(I)V"), args);
        }

        // DescribeContents

        static Delegate GetDescribeContentsHandler()
        {
            if (cb_describeContents == null)
                cb_describeContents = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_DescribeContents));
            return cb_describeContents;
        }

        /// <summary>
        /// Java invokes this when a managed subclass overrides DescribeContents, and the override's
        /// result is returned to Java.
        /// </summary>
        static int n_DescribeContents(IntPtr jnienv, IntPtr native__this)
        {
            return GetInstance(jnienv, native__this).DescribeContents();
        }

        /// <summary>
        /// Part of the Parcelable contract. The result is whatever the Java implementation, or a
        /// managed override, returns.
        /// </summary>
        [Register("describeContents", "()I", "GetDescribeContentsHandler")]
        public virtual int DescribeContents()
        {
            if (id_describeContents == IntPtr.Zero)
                id_describeContents = JNIEnv.GetMethodID(class_ref, "describeContents", "()I");
            if (GetType() == ThresholdType)
                return JNIEnv.CallIntMethod(Handle, id_describeContents);
            return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "describeContents", "()I"));
        }

        // ReportInitInterstitial

        static Delegate GetReportInitInterstitialHandler()
        {
            if (cb_reportInitInterstitial == null)
                cb_reportInitInterstitial = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_ReportInitInterstitial));
            return cb_reportInitInterstitial;
        }

        static bool n_ReportInitInterstitial(IntPtr jnienv, IntPtr native__this)
        {
            return GetInstance(jnienv, native__this).ReportInitInterstitial();
        }

        /// <summary>
        /// The Java method takes no arguments and returns a boolean. It is bound as a plain method
        /// because its name does not fit a get/set property pair.
        /// </summary>
        [Register("reportInitInterstitial", "()Z", "GetReportInitInterstitialHandler")]
        public virtual bool ReportInitInterstitial()
        {
            if (id_reportInitInterstitial == IntPtr.Zero)
                id_reportInitInterstitial = JNIEnv.GetMethodID(class_ref, "reportInitInterstitial", "()Z");
            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_reportInitInterstitial);
            // The subclass path repeats the ID lookup on each call, as in every accessor here.
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "reportInitInterstitial", "()Z"));
        }

        // ReportInitOfferwall

        static Delegate GetReportInitOfferwallHandler()
        {
            if (cb_reportInitOfferwall == null)
                cb_reportInitOfferwall = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_ReportInitOfferwall));
            return cb_reportInitOfferwall;
        }

        static bool n_ReportInitOfferwall(IntPtr jnienv, IntPtr native__this)
        {
            return GetInstance(jnienv, native__this).ReportInitOfferwall();
        }

        /// <summary>
        /// Same shape as ReportInitInterstitial, but for the offerwall: no arguments and a boolean
        /// result from the Java method.
        /// </summary>
        [Register("reportInitOfferwall", "()Z", "GetReportInitOfferwallHandler")]
        public virtual bool ReportInitOfferwall()
        {
            if (id_reportInitOfferwall == IntPtr.Zero)
                id_reportInitOfferwall = JNIEnv.GetMethodID(class_ref, "reportInitOfferwall", "()Z");
            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_reportInitOfferwall);
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "reportInitOfferwall", "()Z"));
        }

        // SetOfferwallReportInit

        static Delegate GetSetOfferwallReportInit_ZHandler()
        {
            if (cb_setOfferwallReportInit_Z == null)
                cb_setOfferwallReportInit_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_SetOfferwallReportInit_Z));
            return cb_setOfferwallReportInit_Z;
        }

        static void n_SetOfferwallReportInit_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            GetInstance(jnienv, native__this).SetOfferwallReportInit(p0);
        }

        /// <summary>
        /// The Java name puts Offerwall before ReportInit, the reverse of
        /// setReportInitInterstitial. The Register and GetMethodID strings keep the Java spelling
        /// for each.
        /// </summary>
        [Register("setOfferwallReportInit", "(Z)V", "GetSetOfferwallReportInit_ZHandler")]
        public virtual void SetOfferwallReportInit(bool p0)
        {
            if (id_setOfferwallReportInit_Z == IntPtr.Zero)
                id_setOfferwallReportInit_Z = JNIEnv.GetMethodID(class_ref, "setOfferwallReportInit", "(Z)V");
            // The boolean argument is passed by value, so there is no local reference to clean up.
            JValue[] args = { new JValue(p0) };
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setOfferwallReportInit_Z, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setOfferwallReportInit", "(Z)V"), args);
        }

        // SetReportInitInterstitial

        static Delegate GetSetReportInitInterstitial_ZHandler()
        {
            if (cb_setReportInitInterstitial_Z == null)
                cb_setReportInitInterstitial_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_SetReportInitInterstitial_Z));
            return cb_setReportInitInterstitial_Z;
        }

        static void n_SetReportInitInterstitial_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            GetInstance(jnienv, native__this).SetReportInitInterstitial(p0);
        }

        /// <summary>
        /// Takes the boolean that Java's setReportInitInterstitial expects. It is a method rather
        /// than a property setter because ReportInitInterstitial is bound as a method.
        /// </summary>
        [Register("setReportInitInterstitial", "(Z)V", "GetSetReportInitInterstitial_ZHandler")]
        public virtual void SetReportInitInterstitial(bool p0)
        {
            if (id_setReportInitInterstitial_Z == IntPtr.Zero)
                id_setReportInitInterstitial_Z = JNIEnv.GetMethodID(class_ref, "setReportInitInterstitial", "(Z)V");
            JValue[] args = { new JValue(p0) };
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setReportInitInterstitial_Z, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setReportInitInterstitial", "(Z)V"), args);
        }

        // SetShouldRestore

        static Delegate GetSetShouldRestore_ZHandler()
        {
            if (cb_setShouldRestore_Z == null)
                cb_setShouldRestore_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_SetShouldRestore_Z));
            return cb_setShouldRestore_Z;
        }

        static void n_SetShouldRestore_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            GetInstance(jnienv, native__this).SetShouldRestore(p0);
        }

        /// <summary>
        /// Pairs by name with ShouldRestore below. Both are bound as separate methods because the
        /// Java names do not fit get/set property naming.
        /// </summary>
        [Register("setShouldRestore", "(Z)V", "GetSetShouldRestore_ZHandler")]
        public virtual void SetShouldRestore(bool p0)
        {
            if (id_setShouldRestore_Z == IntPtr.Zero)
                id_setShouldRestore_Z = JNIEnv.GetMethodID(class_ref, "setShouldRestore", "(Z)V");
            JValue[] args = { new JValue(p0) };
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setShouldRestore_Z, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setShouldRestore", "(Z)V"), args);
        }

        // ShouldRestore

        static Delegate GetShouldRestoreHandler()
        {
            if (cb_shouldRestore == null)
                cb_shouldRestore = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_ShouldRestore));
            return cb_shouldRestore;
        }

        static bool n_ShouldRestore(IntPtr jnienv, IntPtr native__this)
        {
            return GetInstance(jnienv, native__this).ShouldRestore();
        }

        /// <summary>
        /// Returns the boolean from the Java shouldRestore method, or from a managed override when
        /// called through n_ShouldRestore.
        /// </summary>
        [Register("shouldRestore", "()Z", "GetShouldRestoreHandler")]
        public virtual bool ShouldRestore()
        {
            if (id_shouldRestore == IntPtr.Zero)
                id_shouldRestore = JNIEnv.GetMethodID(class_ref, "shouldRestore", "()Z");
            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_shouldRestore);
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "shouldRestore", "()Z"));
        }

        // WriteToParcel

        static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler()
        {
            if (cb_writeToParcel_Landroid_os_Parcel_I == null)
                cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, int>(n_WriteToParcel_Landroid_os_Parcel_I));
            return cb_writeToParcel_Landroid_os_Parcel_I;
        }

        /// <summary>
        /// Java calls this when a managed subclass overrides WriteToParcel. The two JNI arguments
        /// have to be turned back into managed types first.
        /// </summary>
        static void n_WriteToParcel_Landroid_os_Parcel_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1)
        {
            AdUnitsState instance = GetInstance(jnienv, native__this);
            // Wraps the Parcel reference without taking ownership, because the Java caller still
            // holds it.
            Parcel parcel = Java.Lang.Object.GetObject<Parcel>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The int from Java is cast to the flags enum unchanged. For example, 1 becomes
            // ParcelableWriteFlags.ReturnValue, and 0 becomes the empty flag set.
            instance.WriteToParcel(parcel, (ParcelableWriteFlags)native_p1);
        }

        /// <summary>
        /// Writes this object's state through the Java implementation. The enum parameter is sent
        /// back as its underlying int.
        /// </summary>
        [Register("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
        public virtual void WriteToParcel(Parcel p0, [GeneratedEnum] ParcelableWriteFlags p1)
        {
            if (id_writeToParcel_Landroid_os_Parcel_I == IntPtr.Zero)
                id_writeToParcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID(class_ref, "writeToParcel", "(Landroid/os/Parcel;I)V");
            // The Parcel is passed by its Java handle, and the flags enum is cast to int to match
            // the "(Landroid/os/Parcel;I)V" signature.
            JValue[] args = { new JValue((IJavaObject)p0), new JValue((int)p1) };
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_writeToParcel_Landroid_os_Parcel_I, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "writeToParcel", "(Landroid/os/Parcel;I)V"), args);
        }
    }
}
