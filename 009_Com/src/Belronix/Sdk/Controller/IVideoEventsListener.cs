using System;
using Android.Runtime;


namespace Com.Belronix.Sdk.Controller
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.belronix.sdk.controller']/interface[@name='VideoEventsListener']"
	[global::Android.Runtime.Register ("com/belronix/sdk/controller/VideoEventsListener", "", "Com.Belronix.Sdk.Controller.IVideoEventsListenerInvoker")]
	public partial interface IVideoEventsListener : global::Android.Runtime.IJavaObject, IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.controller']/interface[@name='VideoEventsListener']/method[@name='onVideoEnded' and count(parameter)=0]"
		[Register ("onVideoEnded", "()V", "GetOnVideoEndedHandler:Com.Belronix.Sdk.Controller.IVideoEventsListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnVideoEnded ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.controller']/interface[@name='VideoEventsListener']/method[@name='onVideoPaused' and count(parameter)=0]"
		[Register ("onVideoPaused", "()V", "GetOnVideoPausedHandler:Com.Belronix.Sdk.Controller.IVideoEventsListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnVideoPaused ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.controller']/interface[@name='VideoEventsListener']/method[@name='onVideoResumed' and count(parameter)=0]"
		[Register ("onVideoResumed", "()V", "GetOnVideoResumedHandler:Com.Belronix.Sdk.Controller.IVideoEventsListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnVideoResumed ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.controller']/interface[@name='VideoEventsListener']/method[@name='onVideoStarted' and count(parameter)=0]"
		[Register ("onVideoStarted", "()V", "GetOnVideoStartedHandler:Com.Belronix.Sdk.Controller.IVideoEventsListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnVideoStarted ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.controller']/interface[@name='VideoEventsListener']/method[@name='onVideoStopped' and count(parameter)=0]"
		[Register ("onVideoStopped", "()V", "GetOnVideoStoppedHandler:Com.Belronix.Sdk.Controller.IVideoEventsListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnVideoStopped ();

	}
}
