using System;
using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Config
{
	// Binding of com/dravevia/mediationsdk/config/ConfigValidationResult (a Java class of the SDK); the binding calls none of its members.
	[global::Android.Runtime.Register ("com/dravevia/mediationsdk/config/ConfigValidationResult", DoNotGenerateAcw=true)]
	public class ConfigValidationResult : global::Java.Lang.Object
	{
		protected ConfigValidationResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
