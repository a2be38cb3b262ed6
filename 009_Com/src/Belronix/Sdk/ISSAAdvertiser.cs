using Android.Runtime;

namespace Com.Belronix.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.belronix.sdk']/interface[@name='SSAAdvertiser']"
	[Register ("com/belronix/sdk/SSAAdvertiser", "", "Com.Belronix.Sdk.ISSAAdvertiserInvoker")]
	public interface ISSAAdvertiser : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk']/interface[@name='SSAAdvertiser']/method[@name='reportAppStarted' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("reportAppStarted", "(Landroid/content/Context;)V", "GetReportAppStarted_Landroid_content_Context_Handler:Com.Belronix.Sdk.ISSAAdvertiserInvoker, Dravevia_Bindings_Android_6.3.8")]
		void ReportAppStarted (Android.Content.Context p0);

	}
}
