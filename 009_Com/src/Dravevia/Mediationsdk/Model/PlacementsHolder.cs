/*
 * Wraps a Java holder of rewarded-video placements. Managed code can create an empty holder, add
 * Placement wrappers to it, look one up by a string key and read the default one. Calls go through
 * JNI with method IDs cached on first use in static fields. A plain holder gets virtual calls,
 * while a managed subclass gets non-virtual calls against the Java class. Placement objects cross
 * into Java as their existing handles and come back wrapped by GetObject, and the n_… methods,
 * reached through the Get…Handler delegates, route Java calls on a managed subclass into its
 * overrides.
 */
using System;
using System.Text;

using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Model
{
	[Register("com/dravevia/mediationsdk/model/PlacementsHolder", DoNotGenerateAcw = true)]
	public class PlacementsHolder : Java.Lang.Object
	{
		/// <summary>
		/// Java class reference shared by every member, resolved lazily through class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref
		{
			get
			{
				return JNIEnv.FindClass("com/dravevia/mediationsdk/model/PlacementsHolder", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override Type ThresholdType
		{
			get { return typeof(PlacementsHolder); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this peer owns it.
		/// </summary>
		protected PlacementsHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[Register(".ctor", "()V", "")]
		public PlacementsHolder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java instance is already attached to this peer.
			if (Handle != IntPtr.Zero)
				return;

			// Managed subclasses are created as instances of their own registered Java type; only
			// an exact PlacementsHolder uses the cached no-argument constructor ID below.
			if (GetType() != typeof(PlacementsHolder))
			{
				SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, "()V", new JValue[0]);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
			SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, new JValue[0]);
		}

		static Delegate cb_getDefaultRewardedVideoPlacement;
		static IntPtr id_getDefaultRewardedVideoPlacement;
		public virtual Com.Dravevia.Mediationsdk.Model.Placement DefaultRewardedVideoPlacement
		{
			[Register("getDefaultRewardedVideoPlacement", "()Lcom/dravevia/mediationsdk/model/Placement;", "GetGetDefaultRewardedVideoPlacementHandler")]
			get
			{
				if (id_getDefaultRewardedVideoPlacement == IntPtr.Zero)
					id_getDefaultRewardedVideoPlacement = JNIEnv.GetMethodID(class_ref, "getDefaultRewardedVideoPlacement", "()Lcom/dravevia/mediationsdk/model/Placement;");
				// The returned local reference goes to GetObject with TransferLocalRef, so the
				// wrapper takes it over instead of leaving it open; a null Java result becomes
				// null.
				if (GetType() == ThresholdType)
					return GetObject<Com.Dravevia.Mediationsdk.Model.Placement>(JNIEnv.CallObjectMethod(Handle, id_getDefaultRewardedVideoPlacement), JniHandleOwnership.TransferLocalRef);
				else
					return GetObject<Com.Dravevia.Mediationsdk.Model.Placement>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getDefaultRewardedVideoPlacement", "()Lcom/dravevia/mediationsdk/model/Placement;")), JniHandleOwnership.TransferLocalRef);
			}
		}
		private static Delegate GetGetDefaultRewardedVideoPlacementHandler()
		{
			if (cb_getDefaultRewardedVideoPlacement == null)
				cb_getDefaultRewardedVideoPlacement = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetDefaultRewardedVideoPlacement);
			return cb_getDefaultRewardedVideoPlacement;
		}
		/// <summary>
		/// Java-side entry for a managed override: ToLocalJniHandle gives Java a new local
		/// reference to the returned placement's object, or zero for null.
		/// </summary>
		private static IntPtr n_GetDefaultRewardedVideoPlacement(IntPtr jnienv, IntPtr native__this)
		{
			Com.Dravevia.Mediationsdk.Model.PlacementsHolder __this = GetObject<Com.Dravevia.Mediationsdk.Model.PlacementsHolder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.DefaultRewardedVideoPlacement);
		}
		static Delegate cb_addRewardedVideoPlacement_Lcom_dravevia_mediationsdk_model_Placement_;
		static IntPtr id_addRewardedVideoPlacement_Lcom_dravevia_mediationsdk_model_Placement_;
		[Register("addRewardedVideoPlacement", "(Lcom/dravevia/mediationsdk/model/Placement;)V", "GetAddRewardedVideoPlacement_Lcom_dravevia_mediationsdk_model_Placement_Handler")]
		public virtual unsafe void AddRewardedVideoPlacement(Com.Dravevia.Mediationsdk.Model.Placement p0)
		{
			if (id_addRewardedVideoPlacement_Lcom_dravevia_mediationsdk_model_Placement_ == IntPtr.Zero)
				id_addRewardedVideoPlacement_Lcom_dravevia_mediationsdk_model_Placement_ = JNIEnv.GetMethodID(class_ref, "addRewardedVideoPlacement", "(Lcom/dravevia/mediationsdk/model/Placement;)V");
			// The argument is passed as p0's existing Java handle, so no temporary reference has
			// to be released afterwards, unlike the string case in GetRewardedVideoPlacement.
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(p0);
			// The non-virtual branch reaches the Java method, so a subclass override that calls
			// the base method does not recurse into itself.
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_addRewardedVideoPlacement_Lcom_dravevia_mediationsdk_model_Placement_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "addRewardedVideoPlacement", "(Lcom/dravevia/mediationsdk/model/Placement;)V"), __args);
		}
		private static Delegate GetAddRewardedVideoPlacement_Lcom_dravevia_mediationsdk_model_Placement_Handler()
		{
			if (cb_addRewardedVideoPlacement_Lcom_dravevia_mediationsdk_model_Placement_ == null)
				cb_addRewardedVideoPlacement_Lcom_dravevia_mediationsdk_model_Placement_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_AddRewardedVideoPlacement_Lcom_dravevia_mediationsdk_model_Placement_);
			return cb_addRewardedVideoPlacement_Lcom_dravevia_mediationsdk_model_Placement_;
		}
		private static void n_AddRewardedVideoPlacement_Lcom_dravevia_mediationsdk_model_Placement_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Dravevia.Mediationsdk.Model.PlacementsHolder __this = GetObject<Com.Dravevia.Mediationsdk.Model.PlacementsHolder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The holder and the placement are both looked up without taking ownership, because
			// their references belong to the calling Java frame.
			Com.Dravevia.Mediationsdk.Model.Placement p0 = GetObject<Com.Dravevia.Mediationsdk.Model.Placement>(native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddRewardedVideoPlacement(p0);
		}
		static Delegate cb_getRewardedVideoPlacement_Ljava_lang_String_;
		static IntPtr id_getRewardedVideoPlacement_Ljava_lang_String_;
		[Register("getRewardedVideoPlacement", "(Ljava/lang/String;)Lcom/dravevia/mediationsdk/model/Placement;", "GetGetRewardedVideoPlacement_Ljava_lang_String_Handler")]
		public virtual unsafe Com.Dravevia.Mediationsdk.Model.Placement GetRewardedVideoPlacement(string p0)
		{
			if (id_getRewardedVideoPlacement_Ljava_lang_String_ == IntPtr.Zero)
				id_getRewardedVideoPlacement_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "getRewardedVideoPlacement", "(Ljava/lang/String;)Lcom/dravevia/mediationsdk/model/Placement;");
			// The key is copied into a temporary Java string, and the finally block frees it
			// whether the call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString(p0);
			try
			{
				JValue* __args = stackalloc JValue[1];
				__args[0] = new JValue(native_p0);
				// The result's local reference is taken over by GetObject before the finally block
				// runs, so the placement wrapper outlives the freed key string.
				if (GetType() == ThresholdType)
					return GetObject<Com.Dravevia.Mediationsdk.Model.Placement>(JNIEnv.CallObjectMethod(Handle, id_getRewardedVideoPlacement_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return GetObject<Com.Dravevia.Mediationsdk.Model.Placement>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getRewardedVideoPlacement", "(Ljava/lang/String;)Lcom/dravevia/mediationsdk/model/Placement;"), __args), JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_p0);
			}
		}
		private static Delegate GetGetRewardedVideoPlacement_Ljava_lang_String_Handler()
		{
			if (cb_getRewardedVideoPlacement_Ljava_lang_String_ == null)
				cb_getRewardedVideoPlacement_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_GetRewardedVideoPlacement_Ljava_lang_String_);
			return cb_getRewardedVideoPlacement_Ljava_lang_String_;
		}
		private static IntPtr n_GetRewardedVideoPlacement_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Dravevia.Mediationsdk.Model.PlacementsHolder __this = GetObject<Com.Dravevia.Mediationsdk.Model.PlacementsHolder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming string reference is read without transfer because the Java caller still
			// owns it.
			string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.GetRewardedVideoPlacement(p0));
			return __ret;
		}
	}
}
