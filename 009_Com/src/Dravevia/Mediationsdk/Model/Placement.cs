/*
 * Wraps a Java placement object so managed code can create one and read its integer id, its name,
 * its reward amount and its reward name through JNI. Each getter looks up its Java method ID on
 * first use and caches it in a static field. A plain Placement then calls Java directly, while a
 * managed subclass gets a non-virtual call against the Java class. The static Get…Handler and n_…
 * pairs let Java call into managed overrides of those getters; each Register attribute names its
 * handler method. All members share the class reference cached through class_ref.
 */
using System;
using System.Text;

using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Model
{
	[Register("com/dravevia/mediationsdk/model/Placement", DoNotGenerateAcw = true)]
	public class Placement : Java.Lang.Object
	{
		/// <summary>
		/// Holds the Java class reference once FindClass has resolved it; class_ref passes it by
		/// ref so the lookup runs only while it is still zero.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref
		{
			get
			{
				return JNIEnv.FindClass("com/dravevia/mediationsdk/model/Placement", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
		/// binds; the getters compare GetType() with ThresholdType to choose a virtual or a
		/// non-virtual call.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override Type ThresholdType
		{
			get { return typeof(Placement); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this peer takes over that
		/// reference or leaves it with the caller.
		/// </summary>
		protected Placement(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached JNI ID of the Java constructor taking int, String, String, int; it is filled on
		/// the first direct construction of an exact Placement.
		/// </summary>
		static IntPtr id_ctor_ILjava_lang_String_Ljava_lang_String_I;
		[Register(".ctor", "(ILjava/lang/String;Ljava/lang/String;I)V", "")]
		public unsafe Placement(int p0, string p1, string p2, int p3) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java instance is already attached to this peer, no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p1 = JNIEnv.NewString(p1);
			IntPtr native_p2 = JNIEnv.NewString(p2);
			try
			{
				// The arguments must sit in the order of the constructor signature: p0, then the
				// two string references, then p3.
				JValue* __args = stackalloc JValue[4];
				__args[0] = new JValue(p0);
				__args[1] = new JValue(native_p1);
				__args[2] = new JValue(native_p2);
				__args[3] = new JValue(p3);
				// A managed subclass needs a Java instance of its own registered type, so creation
				// goes by GetType() and the signature instead of this class's cached constructor
				// ID.
				if (GetType() != typeof(Placement))
				{
					SetHandle(JNIEnv.StartCreateInstance(GetType(), "(ILjava/lang/String;Ljava/lang/String;I)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance(Handle, "(ILjava/lang/String;Ljava/lang/String;I)V", __args);
					return;
				}

				if (id_ctor_ILjava_lang_String_Ljava_lang_String_I == IntPtr.Zero)
					id_ctor_ILjava_lang_String_Ljava_lang_String_I = JNIEnv.GetMethodID(class_ref, "<init>", "(ILjava/lang/String;Ljava/lang/String;I)V");
				SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_ILjava_lang_String_Ljava_lang_String_I, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_ILjava_lang_String_Ljava_lang_String_I, __args);
			}
			finally
			{
				// The temporary Java strings are freed on every path, including a failed
				// construction, because they are needed only for the constructor call.
				JNIEnv.DeleteLocalRef(native_p1);
				JNIEnv.DeleteLocalRef(native_p2);
			}
		}

		static Delegate cb_getId;
		static IntPtr id_getId;
		public virtual int Id
		{
			[Register("getId", "()I", "GetGetIdHandler")]
			get
			{
				if (id_getId == IntPtr.Zero)
					id_getId = JNIEnv.GetMethodID(class_ref, "getId", "()I");
				// A plain Placement gets a virtual call. For a managed subclass the non-virtual
				// call reaches the Java implementation, so an override of Id that calls base.Id
				// does not loop back into itself.
				if (GetType() == ThresholdType)
					return JNIEnv.CallIntMethod(Handle, id_getId);
				else
					return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getId", "()I"));
			}
		}
		/// <summary>
		/// Builds the delegate for Java-to-managed calls of getId once and reuses it on later
		/// requests.
		/// </summary>
		private static Delegate GetGetIdHandler()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetId);
			return cb_getId;
		}
		/// <summary>
		/// Runs when Java calls getId on a managed subclass: it finds the managed peer without
		/// taking ownership of the reference and returns its Id.
		/// </summary>
		private static int n_GetId(IntPtr jnienv, IntPtr native__this)
		{
			Com.Dravevia.Mediationsdk.Model.Placement __this = GetObject<Com.Dravevia.Mediationsdk.Model.Placement>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Id;
		}
		static Delegate cb_getPlacementName;
		static IntPtr id_getPlacementName;
		public virtual unsafe string PlacementName
		{
			[Register("getPlacementName", "()Ljava/lang/String;", "GetGetPlacementNameHandler")]
			get
			{
				if (id_getPlacementName == IntPtr.Zero)
					id_getPlacementName = JNIEnv.GetMethodID(class_ref, "getPlacementName", "()Ljava/lang/String;");
				// GetString with TransferLocalRef converts the returned Java string and releases
				// its local reference in the same step.
				if (GetType() == ThresholdType)
					return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getPlacementName), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getPlacementName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}
		private static Delegate GetGetPlacementNameHandler()
		{
			if (cb_getPlacementName == null)
				cb_getPlacementName = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetPlacementName);
			return cb_getPlacementName;
		}
		/// <summary>
		/// Hands Java a fresh Java string built from the managed value, returned as a local
		/// reference.
		/// </summary>
		private static IntPtr n_GetPlacementName(IntPtr jnienv, IntPtr native__this)
		{
			Com.Dravevia.Mediationsdk.Model.Placement __this = GetObject<Com.Dravevia.Mediationsdk.Model.Placement>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(__this.PlacementName);
		}
		static Delegate cb_getRewardAmount;
		static IntPtr id_getRewardAmount;
		public virtual int RewardAmount
		{
			[Register("getRewardAmount", "()I", "GetGetRewardAmountHandler")]
			get
			{
				if (id_getRewardAmount == IntPtr.Zero)
					id_getRewardAmount = JNIEnv.GetMethodID(class_ref, "getRewardAmount", "()I");
				if (GetType() == ThresholdType)
					return JNIEnv.CallIntMethod(Handle, id_getRewardAmount);
				else
					return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getRewardAmount", "()I"));
			}
		}
		private static Delegate GetGetRewardAmountHandler()
		{
			if (cb_getRewardAmount == null)
				cb_getRewardAmount = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetRewardAmount);
			return cb_getRewardAmount;
		}
		/// <summary>
		/// Same pattern as n_GetId: the peer is found without transfer, and its possibly overridden
		/// RewardAmount is returned as a plain int.
		/// </summary>
		private static int n_GetRewardAmount(IntPtr jnienv, IntPtr native__this)
		{
			Com.Dravevia.Mediationsdk.Model.Placement __this = GetObject<Com.Dravevia.Mediationsdk.Model.Placement>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RewardAmount;
		}
		static Delegate cb_getRewardName;
		static IntPtr id_getRewardName;
		public virtual unsafe string RewardName
		{
			[Register("getRewardName", "()Ljava/lang/String;", "GetGetRewardNameHandler")]
			get
			{
				if (id_getRewardName == IntPtr.Zero)
					id_getRewardName = JNIEnv.GetMethodID(class_ref, "getRewardName", "()Ljava/lang/String;");
				if (GetType() == ThresholdType)
					return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getRewardName), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getRewardName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}
		private static Delegate GetGetRewardNameHandler()
		{
			if (cb_getRewardName == null)
				cb_getRewardName = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetRewardName);
			return cb_getRewardName;
		}
		private static IntPtr n_GetRewardName(IntPtr jnienv, IntPtr native__this)
		{
			Com.Dravevia.Mediationsdk.Model.Placement __this = GetObject<Com.Dravevia.Mediationsdk.Model.Placement>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(__this.RewardName);
		}
	}
}
