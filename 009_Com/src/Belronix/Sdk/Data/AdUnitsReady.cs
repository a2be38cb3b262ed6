using System;
using Android.Runtime;

namespace Com.Belronix.Sdk.Data
{
	// Binding of com/belronix/sdk/data/AdUnitsReady (a Java class of the SDK); the binding calls none of its members.
	[global::Android.Runtime.Register ("com/belronix/sdk/data/AdUnitsReady", DoNotGenerateAcw=true)]
	public class AdUnitsReady : global::Java.Lang.Object
	{
		protected AdUnitsReady (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
