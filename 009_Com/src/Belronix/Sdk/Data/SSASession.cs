using System;
using Android.Runtime;

namespace Com.Belronix.Sdk.Data
{
	// Binding of com/belronix/sdk/data/SSASession (a Java class of the SDK); the binding calls none of its members.
	[global::Android.Runtime.Register ("com/belronix/sdk/data/SSASession", DoNotGenerateAcw=true)]
	public class SSASession : global::Java.Lang.Object
	{
		protected SSASession (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
