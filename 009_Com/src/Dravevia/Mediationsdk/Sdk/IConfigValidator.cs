using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='ConfigValidator']"
	[Register ("com/dravevia/mediationsdk/sdk/ConfigValidator", "", "Com.Dravevia.Mediationsdk.Sdk.IConfigValidatorInvoker")]
	public interface IConfigValidator : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='ConfigValidator']/method[@name='isConfigValid' and count(parameter)=0]"
		[Register ("isConfigValid", "()Lcom/dravevia/mediationsdk/config/ConfigValidationResult;", "GetIsConfigValidHandler:Com.Dravevia.Mediationsdk.Sdk.IConfigValidatorInvoker, Dravevia_Bindings_Android_6.3.8")]
		Com.Dravevia.Mediationsdk.Config.ConfigValidationResult IsConfigValid ();

	}
}
