using System;
using Android.Runtime;

namespace Com.Dravevia.Mediationsdk
{
	// Binding of com/dravevia/mediationsdk/AbstractAdapter (a Java class of the SDK); the binding calls none of its members.
	[global::Android.Runtime.Register ("com/dravevia/mediationsdk/AbstractAdapter", DoNotGenerateAcw=true)]
	public class AbstractAdapter : global::Java.Lang.Object
	{
		protected AbstractAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
