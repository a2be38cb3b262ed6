using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='OfferwallListener']"
	[Register ("com/dravevia/mediationsdk/sdk/OfferwallListener", "", "Com.Dravevia.Mediationsdk.Sdk.IOfferwallListenerInvoker")]
	public interface IOfferwallListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='OfferwallListener']/method[@name='onGetOfferwallCreditsFail' and count(parameter)=1 and parameter[1][@type='com.dravevia.mediationsdk.logger.DraveviaError']]"
		[Register ("onGetOfferwallCreditsFail", "(Lcom/dravevia/mediationsdk/logger/DraveviaError;)V", "GetOnGetOfferwallCreditsFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Handler:Com.Dravevia.Mediationsdk.Sdk.IOfferwallListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnGetOfferwallCreditsFail (Com.Dravevia.Mediationsdk.Logger.DraveviaError p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='OfferwallListener']/method[@name='onOfferwallAdCredited' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
		[Register ("onOfferwallAdCredited", "(IIZ)Z", "GetOnOfferwallAdCredited_IIZHandler:Com.Dravevia.Mediationsdk.Sdk.IOfferwallListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		bool OnOfferwallAdCredited (int p0, int p1, bool p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='OfferwallListener']/method[@name='onOfferwallClosed' and count(parameter)=0]"
		[Register ("onOfferwallClosed", "()V", "GetOnOfferwallClosedHandler:Com.Dravevia.Mediationsdk.Sdk.IOfferwallListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnOfferwallClosed ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='OfferwallListener']/method[@name='onOfferwallInitFail' and count(parameter)=1 and parameter[1][@type='com.dravevia.mediationsdk.logger.DraveviaError']]"
		[Register ("onOfferwallInitFail", "(Lcom/dravevia/mediationsdk/logger/DraveviaError;)V", "GetOnOfferwallInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Handler:Com.Dravevia.Mediationsdk.Sdk.IOfferwallListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnOfferwallInitFail (Com.Dravevia.Mediationsdk.Logger.DraveviaError p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='OfferwallListener']/method[@name='onOfferwallInitSuccess' and count(parameter)=0]"
		[Register ("onOfferwallInitSuccess", "()V", "GetOnOfferwallInitSuccessHandler:Com.Dravevia.Mediationsdk.Sdk.IOfferwallListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnOfferwallInitSuccess ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='OfferwallListener']/method[@name='onOfferwallOpened' and count(parameter)=0]"
		[Register ("onOfferwallOpened", "()V", "GetOnOfferwallOpenedHandler:Com.Dravevia.Mediationsdk.Sdk.IOfferwallListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnOfferwallOpened ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='OfferwallListener']/method[@name='onOfferwallShowFail' and count(parameter)=1 and parameter[1][@type='com.dravevia.mediationsdk.logger.DraveviaError']]"
		[Register ("onOfferwallShowFail", "(Lcom/dravevia/mediationsdk/logger/DraveviaError;)V", "GetOnOfferwallShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Handler:Com.Dravevia.Mediationsdk.Sdk.IOfferwallListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnOfferwallShowFail (Com.Dravevia.Mediationsdk.Logger.DraveviaError p0);

	}
}
