/*
 * Extends IBaseApi with the offerwall side of the SDK, bound through handlers on
 * IOfferwallApiInvoker by Java method name and JNI signature. Apart from the availability
 * property, every member has the return code V. Init, show and credit requests therefore report
 * nothing directly, and results have to come back through the IOfferwallListener passed to
 * SetOfferwallListener. That listener declares callbacks for init, open, close, show failure and
 * credit outcomes. IDravevia inherits this interface and adds RemoveOfferwallListener to detach
 * the listener again. Unlike the rewarded-video API, ShowOfferwall has no overload taking a
 * placement string.
 */
using System;
using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='OfferwallApi']"
	[Register ("com/dravevia/mediationsdk/sdk/OfferwallApi", "", "Com.Dravevia.Mediationsdk.Sdk.IOfferwallApiInvoker")]
	public interface IOfferwallApi : global::Com.Dravevia.Mediationsdk.Sdk.IBaseApi {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='OfferwallApi']/method[@name='isOfferwallAvailable' and count(parameter)=0]"
		bool IsOfferwallAvailable {
			// The Java method isOfferwallAvailable takes no arguments and its signature ()Z
			// returns boolean, so it is bound as a get-only bool property. In the same way
			// GetOfferwallCredits, despite its name, is a void call with signature ()V, and its
			// data arrives through OnOfferwallAdCredited or OnGetOfferwallCreditsFail.
			[Register ("isOfferwallAvailable", "()Z", "GetIsOfferwallAvailableHandler:Com.Dravevia.Mediationsdk.Sdk.IOfferwallApiInvoker, Dravevia_Bindings_Android_6.3.8")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='OfferwallApi']/method[@name='getOfferwallCredits' and count(parameter)=0]"
		[Register ("getOfferwallCredits", "()V", "GetGetOfferwallCreditsHandler:Com.Dravevia.Mediationsdk.Sdk.IOfferwallApiInvoker, Dravevia_Bindings_Android_6.3.8")]
		void GetOfferwallCredits ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='OfferwallApi']/method[@name='initOfferwall' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("initOfferwall", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;)V", "GetInitOfferwall_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Handler:Com.Dravevia.Mediationsdk.Sdk.IOfferwallApiInvoker, Dravevia_Bindings_Android_6.3.8")]
		void InitOfferwall (Android.App.Activity p0, string p1, string p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='OfferwallApi']/method[@name='setOfferwallListener' and count(parameter)=1 and parameter[1][@type='com.dravevia.mediationsdk.sdk.OfferwallListener']]"
		[Register ("setOfferwallListener", "(Lcom/dravevia/mediationsdk/sdk/OfferwallListener;)V", "GetSetOfferwallListener_Lcom_dravevia_mediationsdk_sdk_OfferwallListener_Handler:Com.Dravevia.Mediationsdk.Sdk.IOfferwallApiInvoker, Dravevia_Bindings_Android_6.3.8")]
		void SetOfferwallListener (global::Com.Dravevia.Mediationsdk.Sdk.IOfferwallListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='OfferwallApi']/method[@name='showOfferwall' and count(parameter)=0]"
		[Register ("showOfferwall", "()V", "GetShowOfferwallHandler:Com.Dravevia.Mediationsdk.Sdk.IOfferwallApiInvoker, Dravevia_Bindings_Android_6.3.8")]
		void ShowOfferwall ();

	}
}
