using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='InterstitialListener']"
	[Register ("com/dravevia/mediationsdk/sdk/InterstitialListener", "", "Com.Dravevia.Mediationsdk.Sdk.IInterstitialListenerInvoker")]
	public interface IInterstitialListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='InterstitialListener']/method[@name='onInterstitialAdClicked' and count(parameter)=0]"
		[Register ("onInterstitialAdClicked", "()V", "GetOnInterstitialAdClickedHandler:Com.Dravevia.Mediationsdk.Sdk.IInterstitialListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnInterstitialAdClicked ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='InterstitialListener']/method[@name='onInterstitialAdClosed' and count(parameter)=0]"
		[Register ("onInterstitialAdClosed", "()V", "GetOnInterstitialAdClosedHandler:Com.Dravevia.Mediationsdk.Sdk.IInterstitialListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnInterstitialAdClosed ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='InterstitialListener']/method[@name='onInterstitialAvailability' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onInterstitialAvailability", "(Z)V", "GetOnInterstitialAvailability_ZHandler:Com.Dravevia.Mediationsdk.Sdk.IInterstitialListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnInterstitialAvailability (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='InterstitialListener']/method[@name='onInterstitialInitFail' and count(parameter)=1 and parameter[1][@type='com.dravevia.mediationsdk.logger.DraveviaError']]"
		[Register ("onInterstitialInitFail", "(Lcom/dravevia/mediationsdk/logger/DraveviaError;)V", "GetOnInterstitialInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Handler:Com.Dravevia.Mediationsdk.Sdk.IInterstitialListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnInterstitialInitFail (Com.Dravevia.Mediationsdk.Logger.DraveviaError p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='InterstitialListener']/method[@name='onInterstitialInitSuccess' and count(parameter)=0]"
		[Register ("onInterstitialInitSuccess", "()V", "GetOnInterstitialInitSuccessHandler:Com.Dravevia.Mediationsdk.Sdk.IInterstitialListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnInterstitialInitSuccess ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='InterstitialListener']/method[@name='onInterstitialShowFail' and count(parameter)=1 and parameter[1][@type='com.dravevia.mediationsdk.logger.DraveviaError']]"
		[Register ("onInterstitialShowFail", "(Lcom/dravevia/mediationsdk/logger/DraveviaError;)V", "GetOnInterstitialShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Handler:Com.Dravevia.Mediationsdk.Sdk.IInterstitialListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnInterstitialShowFail (Com.Dravevia.Mediationsdk.Logger.DraveviaError p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='InterstitialListener']/method[@name='onInterstitialShowSuccess' and count(parameter)=0]"
		[Register ("onInterstitialShowSuccess", "()V", "GetOnInterstitialShowSuccessHandler:Com.Dravevia.Mediationsdk.Sdk.IInterstitialListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnInterstitialShowSuccess ();

	}
}
