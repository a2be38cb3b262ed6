using System;
using Android.Runtime;


namespace Com.Belronix.Sdk.Listeners
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnRewardedVideoListener']"
	[global::Android.Runtime.Register ("com/belronix/sdk/listeners/OnRewardedVideoListener", "", "Com.Belronix.Sdk.Listeners.IOnRewardedVideoListenerInvoker")]
	public partial interface IOnRewardedVideoListener : global::Android.Runtime.IJavaObject, IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnRewardedVideoListener']/method[@name='onRVAdClosed' and count(parameter)=0]"
		[Register ("onRVAdClosed", "()V", "GetOnRVAdClosedHandler:Com.Belronix.Sdk.Listeners.IOnRewardedVideoListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnRVAdClosed ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnRewardedVideoListener']/method[@name='onRVAdCredited' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onRVAdCredited", "(I)V", "GetOnRVAdCredited_IHandler:Com.Belronix.Sdk.Listeners.IOnRewardedVideoListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnRVAdCredited (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnRewardedVideoListener']/method[@name='onRVAdOpened' and count(parameter)=0]"
		[Register ("onRVAdOpened", "()V", "GetOnRVAdOpenedHandler:Com.Belronix.Sdk.Listeners.IOnRewardedVideoListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnRVAdOpened ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnRewardedVideoListener']/method[@name='onRVGeneric' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("onRVGeneric", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnRVGeneric_Ljava_lang_String_Ljava_lang_String_Handler:Com.Belronix.Sdk.Listeners.IOnRewardedVideoListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnRVGeneric (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnRewardedVideoListener']/method[@name='onRVInitFail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onRVInitFail", "(Ljava/lang/String;)V", "GetOnRVInitFail_Ljava_lang_String_Handler:Com.Belronix.Sdk.Listeners.IOnRewardedVideoListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnRVInitFail (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnRewardedVideoListener']/method[@name='onRVInitSuccess' and count(parameter)=1 and parameter[1][@type='com.belronix.sdk.data.AdUnitsReady']]"
		[Register ("onRVInitSuccess", "(Lcom/belronix/sdk/data/AdUnitsReady;)V", "GetOnRVInitSuccess_Lcom_belronix_sdk_data_AdUnitsReady_Handler:Com.Belronix.Sdk.Listeners.IOnRewardedVideoListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnRVInitSuccess (global::Com.Belronix.Sdk.Data.AdUnitsReady p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnRewardedVideoListener']/method[@name='onRVNoMoreOffers' and count(parameter)=0]"
		[Register ("onRVNoMoreOffers", "()V", "GetOnRVNoMoreOffersHandler:Com.Belronix.Sdk.Listeners.IOnRewardedVideoListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnRVNoMoreOffers ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.listeners']/interface[@name='OnRewardedVideoListener']/method[@name='onRVShowFail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onRVShowFail", "(Ljava/lang/String;)V", "GetOnRVShowFail_Ljava_lang_String_Handler:Com.Belronix.Sdk.Listeners.IOnRewardedVideoListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnRVShowFail (string p0);

	}
}
