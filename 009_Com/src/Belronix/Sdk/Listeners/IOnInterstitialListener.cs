using System;
using Android.Runtime;


namespace Com.Belronix.Sdk.Listeners
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnInterstitialListener']"
	[global::Android.Runtime.Register ("com/belronix/sdk/listeners/OnInterstitialListener", "", "Com.Belronix.Sdk.Listeners.IOnInterstitialListenerInvoker")]
	public partial interface IOnInterstitialListener : global::Android.Runtime.IJavaObject, IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnInterstitialListener']/method[@name='onInterstitialAdClicked' and count(parameter)=0]"
		[Register ("onInterstitialAdClicked", "()V", "GetOnInterstitialAdClickedHandler:Com.Belronix.Sdk.Listeners.IOnInterstitialListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnInterstitialAdClicked ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnInterstitialListener']/method[@name='onInterstitialAdClosed' and count(parameter)=0]"
		[Register ("onInterstitialAdClosed", "()V", "GetOnInterstitialAdClosedHandler:Com.Belronix.Sdk.Listeners.IOnInterstitialListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnInterstitialAdClosed ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnInterstitialListener']/method[@name='onInterstitialAvailability' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onInterstitialAvailability", "(Z)V", "GetOnInterstitialAvailability_ZHandler:Com.Belronix.Sdk.Listeners.IOnInterstitialListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnInterstitialAvailability (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnInterstitialListener']/method[@name='onInterstitialInitFail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onInterstitialInitFail", "(Ljava/lang/String;)V", "GetOnInterstitialInitFail_Ljava_lang_String_Handler:Com.Belronix.Sdk.Listeners.IOnInterstitialListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnInterstitialInitFail (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnInterstitialListener']/method[@name='onInterstitialInitSuccess' and count(parameter)=0]"
		[Register ("onInterstitialInitSuccess", "()V", "GetOnInterstitialInitSuccessHandler:Com.Belronix.Sdk.Listeners.IOnInterstitialListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnInterstitialInitSuccess ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnInterstitialListener']/method[@name='onInterstitialShowFail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onInterstitialShowFail", "(Ljava/lang/String;)V", "GetOnInterstitialShowFail_Ljava_lang_String_Handler:Com.Belronix.Sdk.Listeners.IOnInterstitialListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnInterstitialShowFail (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnInterstitialListener']/method[@name='onInterstitialShowSuccess' and count(parameter)=0]"
		[Register ("onInterstitialShowSuccess", "()V", "GetOnInterstitialShowSuccessHandler:Com.Belronix.Sdk.Listeners.IOnInterstitialListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnInterstitialShowSuccess ();

	}
}
