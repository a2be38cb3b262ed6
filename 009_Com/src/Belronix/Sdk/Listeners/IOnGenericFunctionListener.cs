using System;
using Android.Runtime;


namespace Com.Belronix.Sdk.Listeners
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnGenericFunctionListener']"
	[global::Android.Runtime.Register ("com/belronix/sdk/listeners/OnGenericFunctionListener", "", "Com.Belronix.Sdk.Listeners.IOnGenericFunctionListenerInvoker")]
	public partial interface IOnGenericFunctionListener : global::Android.Runtime.IJavaObject, IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnGenericFunctionListener']/method[@name='onGFFail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onGFFail", "(Ljava/lang/String;)V", "GetOnGFFail_Ljava_lang_String_Handler:Com.Belronix.Sdk.Listeners.IOnGenericFunctionListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnGFFail (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnGenericFunctionListener']/method[@name='onGFSuccess' and count(parameter)=0]"
		[Register ("onGFSuccess", "()V", "GetOnGFSuccessHandler:Com.Belronix.Sdk.Listeners.IOnGenericFunctionListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnGFSuccess ();

	}
}
