using System;
using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Logger
{
	// Binding of com/dravevia/mediationsdk/logger/DraveviaError (a Java class of the SDK); the binding calls none of its members.
	[global::Android.Runtime.Register ("com/dravevia/mediationsdk/logger/DraveviaError", DoNotGenerateAcw=true)]
	public class DraveviaError : global::Java.Lang.Object
	{
		protected DraveviaError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
