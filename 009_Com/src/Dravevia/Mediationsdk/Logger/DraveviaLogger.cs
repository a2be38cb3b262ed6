using System;
using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Logger
{
	// Binding of com/dravevia/mediationsdk/logger/DraveviaLogger (an abstract Java class of the SDK, the base of its loggers such as ConsoleLogger).
	[global::Android.Runtime.Register ("com/dravevia/mediationsdk/logger/DraveviaLogger", DoNotGenerateAcw=true)]
	public class DraveviaLogger : global::Java.Lang.Object
	{
		protected DraveviaLogger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Binding of the Java enum DraveviaLogger.DraveviaTag.
		[global::Android.Runtime.Register ("com/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag", DoNotGenerateAcw=true)]
		public sealed class DraveviaTag : global::Java.Lang.Enum
		{
			internal DraveviaTag (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[Register ("log", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;Ljava/lang/String;I)V", "")]
		public virtual void Log (DraveviaTag p0, string p1, int p2) {}

		[Register ("logException", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public virtual void LogException (DraveviaTag p0, string p1, global::Java.Lang.Throwable p2) {}
	}
}
