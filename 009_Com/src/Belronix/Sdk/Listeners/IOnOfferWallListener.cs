using System;
using Android.Runtime;


namespace Com.Belronix.Sdk.Listeners
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnOfferWallListener']"
	[global::Android.Runtime.Register ("com/belronix/sdk/listeners/OnOfferWallListener", "", "Com.Belronix.Sdk.Listeners.IOnOfferWallListenerInvoker")]
	public partial interface IOnOfferWallListener : global::Android.Runtime.IJavaObject, IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnOfferWallListener']/method[@name='onGetOWCreditsFailed' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onGetOWCreditsFailed", "(Ljava/lang/String;)V", "GetOnGetOWCreditsFailed_Ljava_lang_String_Handler:Com.Belronix.Sdk.Listeners.IOnOfferWallListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnGetOWCreditsFailed (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnOfferWallListener']/method[@name='onOWAdClosed' and count(parameter)=0]"
		[Register ("onOWAdClosed", "()V", "GetOnOWAdClosedHandler:Com.Belronix.Sdk.Listeners.IOnOfferWallListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnOWAdClosed ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnOfferWallListener']/method[@name='onOWAdCredited' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
		[Register ("onOWAdCredited", "(IIZ)Z", "GetOnOWAdCredited_IIZHandler:Com.Belronix.Sdk.Listeners.IOnOfferWallListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		bool OnOWAdCredited (int p0, int p1, bool p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnOfferWallListener']/method[@name='onOWGeneric' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("onOWGeneric", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnOWGeneric_Ljava_lang_String_Ljava_lang_String_Handler:Com.Belronix.Sdk.Listeners.IOnOfferWallListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnOWGeneric (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnOfferWallListener']/method[@name='onOWShowFail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onOWShowFail", "(Ljava/lang/String;)V", "GetOnOWShowFail_Ljava_lang_String_Handler:Com.Belronix.Sdk.Listeners.IOnOfferWallListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnOWShowFail (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnOfferWallListener']/method[@name='onOWShowSuccess' and count(parameter)=0]"
		[Register ("onOWShowSuccess", "()V", "GetOnOWShowSuccessHandler:Com.Belronix.Sdk.Listeners.IOnOfferWallListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnOWShowSuccess ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnOfferWallListener']/method[@name='onOfferwallInitFail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onOfferwallInitFail", "(Ljava/lang/String;)V", "GetOnOfferwallInitFail_Ljava_lang_String_Handler:Com.Belronix.Sdk.Listeners.IOnOfferWallListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnOfferwallInitFail (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnOfferWallListener']/method[@name='onOfferwallInitSuccess' and count(parameter)=0]"
		[Register ("onOfferwallInitSuccess", "()V", "GetOnOfferwallInitSuccessHandler:Com.Belronix.Sdk.Listeners.IOnOfferWallListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnOfferwallInitSuccess ();

	}
}
