using System;
using Android.Runtime;

namespace Com.Belronix.Sdk.Data
{
	// Binding of com/belronix/sdk/data/SSABCParameters (a Java class of the SDK); the binding calls none of its members.
	[global::Android.Runtime.Register ("com/belronix/sdk/data/SSABCParameters", DoNotGenerateAcw=true)]
	public class SSABCParameters : global::Java.Lang.Object
	{
		protected SSABCParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
