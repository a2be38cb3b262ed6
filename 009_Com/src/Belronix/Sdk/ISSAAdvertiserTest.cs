using System;
using Android.Runtime;
using Android.Content;


namespace Com.Belronix.Sdk
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.belronix.sdk']/interface[@name='SSAAdvertiserTest']"
	[global::Android.Runtime.Register ("com/belronix/sdk/SSAAdvertiserTest", "", "Com.Belronix.Sdk.ISSAAdvertiserTestInvoker")]
	public partial interface ISSAAdvertiserTest :
		global::Android.Runtime.IJavaObject,
		IDisposable,
		global::Com.Belronix.Sdk.ISSAAdvertiser
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk']/interface[@name='SSAAdvertiserTest']/method[@name='clearReportApp' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("clearReportApp", "(Landroid/content/Context;)V", "GetClearReportApp_Landroid_content_Context_Handler:Com.Belronix.Sdk.ISSAAdvertiserTestInvoker, Dravevia_Bindings_Android_6.3.8")]
		void ClearReportApp (global::Android.Content.Context p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk']/interface[@name='SSAAdvertiserTest']/method[@name='setDomain' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("setDomain", "(Ljava/lang/String;Ljava/lang/String;I)V", "GetSetDomain_Ljava_lang_String_Ljava_lang_String_IHandler:Com.Belronix.Sdk.ISSAAdvertiserTestInvoker, Dravevia_Bindings_Android_6.3.8")]
		void SetDomain (string p0, string p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk']/interface[@name='SSAAdvertiserTest']/method[@name='setPackageName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setPackageName", "(Ljava/lang/String;)V", "GetSetPackageName_Ljava_lang_String_Handler:Com.Belronix.Sdk.ISSAAdvertiserTestInvoker, Dravevia_Bindings_Android_6.3.8")]
		void SetPackageName (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk']/interface[@name='SSAAdvertiserTest']/method[@name='setTimeAPI' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setTimeAPI", "(Ljava/lang/String;)V", "GetSetTimeAPI_Ljava_lang_String_Handler:Com.Belronix.Sdk.ISSAAdvertiserTestInvoker, Dravevia_Bindings_Android_6.3.8")]
		void SetTimeAPI (string p0);

	}
}
