using System;
using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='BaseApi']"
	[Register ("com/dravevia/mediationsdk/sdk/BaseApi", "", "Com.Dravevia.Mediationsdk.Sdk.IBaseApiInvoker")]
	public interface IBaseApi : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='BaseApi']/method[@name='onPause' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("onPause", "(Landroid/app/Activity;)V", "GetOnPause_Landroid_app_Activity_Handler:Com.Dravevia.Mediationsdk.Sdk.IBaseApiInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnPause (Android.App.Activity p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='BaseApi']/method[@name='onResume' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("onResume", "(Landroid/app/Activity;)V", "GetOnResume_Landroid_app_Activity_Handler:Com.Dravevia.Mediationsdk.Sdk.IBaseApiInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnResume (Android.App.Activity p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='BaseApi']/method[@name='release' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("release", "(Landroid/app/Activity;)V", "GetRelease_Landroid_app_Activity_Handler:Com.Dravevia.Mediationsdk.Sdk.IBaseApiInvoker, Dravevia_Bindings_Android_6.3.8")]
		void Release (Android.App.Activity p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='BaseApi']/method[@name='setAge' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setAge", "(I)V", "GetSetAge_IHandler:Com.Dravevia.Mediationsdk.Sdk.IBaseApiInvoker, Dravevia_Bindings_Android_6.3.8")]
		void SetAge (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='BaseApi']/method[@name='setGender' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setGender", "(Ljava/lang/String;)V", "GetSetGender_Ljava_lang_String_Handler:Com.Dravevia.Mediationsdk.Sdk.IBaseApiInvoker, Dravevia_Bindings_Android_6.3.8")]
		void SetGender (string p0);

	}
}
