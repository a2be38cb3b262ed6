/*
 * Gives managed code the object returned by the Java factory's static getInstance, wrapped as
 * IDravevia. The factory also has a no-argument constructor that uses the same subclass-aware
 * creation path as the model wrappers.
 */
using System;

using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Sdk
{
	[Register("com/dravevia/mediationsdk/sdk/DraveviaFactory", DoNotGenerateAcw = true)]
	public class DraveviaFactory : Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref
		{
			get
			{
				return JNIEnv.FindClass("com/dravevia/mediationsdk/sdk/DraveviaFactory", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override Type ThresholdType
		{
			get { return typeof(DraveviaFactory); }
		}

		protected DraveviaFactory(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached ID of the Java no-argument constructor, used only when an exact DraveviaFactory
		/// is created.
		/// </summary>
		static IntPtr id_ctor;
		[Register(".ctor", "()V", "")]
		public DraveviaFactory() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType() != typeof(DraveviaFactory))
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

		/// <summary>
		/// Cached static method ID for getInstance, resolved on the first read of Instance.
		/// </summary>
		static IntPtr id_getInstance;
		public static Com.Dravevia.Mediationsdk.Sdk.IDravevia Instance
		{
			[Register("getInstance", "()Lcom/dravevia/mediationsdk/sdk/Dravevia;", "GetGetInstanceHandler")]
			get
			{
				// Being static, the call needs no virtual or non-virtual choice. GetObject takes
				// over the returned local reference and wraps it as IDravevia, the managed type
				// bound to the Java return type.
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID(class_ref, "getInstance", "()Lcom/dravevia/mediationsdk/sdk/Dravevia;");
				return GetObject<Com.Dravevia.Mediationsdk.Sdk.IDravevia>(JNIEnv.CallStaticObjectMethod(class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
