/*
 * Exposes one Java interface to managed code as a single read-only property that yields an
 * Org.Json.JSONObject. Calls from either side meet at the getter through the handler named in its
 * Register attribute.
 */
using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Logger
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/interface[@name='SuppersonicLoggerHelper']"
	[Register ("com/dravevia/mediationsdk/logger/SuppersonicLoggerHelper", "", "Com.Dravevia.Mediationsdk.Logger.ISuppersonicLoggerHelperInvoker")]
	public interface ISuppersonicLoggerHelper : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/interface[@name='SuppersonicLoggerHelper']/method[@name='getGeneralProperties' and count(parameter)=0]"
		Org.Json.JSONObject GeneralProperties {
			// The JNI signature ()Lorg/json/JSONObject; means no arguments and an object result,
			// which is why the Java method binds to a getter.
			[Register ("getGeneralProperties", "()Lorg/json/JSONObject;", "GetGetGeneralPropertiesHandler:Com.Dravevia.Mediationsdk.Logger.ISuppersonicLoggerHelperInvoker, Dravevia_Bindings_Android_6.3.8")] get;
		}

	}
}
