/*
 * Registers two Java package prefixes with the type manager, each paired with a lookup function
 * that maps a Java class name in that package to a managed Type. Each lookup function builds its
 * mapping table on its first call, keeps it in a static field, and passes it to Lookup. The lookup
 * functions are reached only through the delegates that RegisterPackages hands to the type
 * manager.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		static string[] package_com_dravevia_mediationsdk_server_mappings;
		static string[] package_com_unity3d_ads_android_data_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages(
					new string[]{"com/dravevia/mediationsdk/server", "com/unity3d/ads/android/data"},
					new System.Converter<string, Type> []{new Converter<string, Type>(lookup_com_dravevia_mediationsdk_server_package), new Converter<string, Type>(lookup_com_unity3d_ads_android_data_package)});
		}

		/// <summary>
		/// Returns null when the type manager finds no entry for javaType. Otherwise the name it
		/// finds is resolved with Type.GetType, which itself gives null if no loaded type has that
		/// name.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			if (type == null)
				return null;
			return global::System.Type.GetType (type);
		}

		static global::System.Type lookup_com_dravevia_mediationsdk_server_package (string klass)
		{
			if (package_com_dravevia_mediationsdk_server_mappings == null) {
				// Each entry pairs a Java class name with a managed type name, separated by a
				// colon.
				package_com_dravevia_mediationsdk_server_mappings = new string [] {
					"com/dravevia/mediationsdk/server/Server:Com.Dravevia.Mediationsdk.Server.ServerClass",
				};
			}
			return Lookup (package_com_dravevia_mediationsdk_server_mappings, klass);
		}

		static global::System.Type lookup_com_unity3d_ads_android_data_package (string klass)
		{
			if (package_com_unity3d_ads_android_data_mappings == null) {
				package_com_unity3d_ads_android_data_mappings = new string [] {
					"com/unity3d/ads/android/data/UnityAdsAdvertisingId$GoogleAdvertisingInfo$GoogleAdvertisingInfoBinder:Com.Unity3d.Ads.Android.Data.UnityAdsAdvertisingId/GoogleAdvertisingInfoGoogleAdvertisingInfoBinder",
					"com/unity3d/ads/android/data/UnityAdsAdvertisingId$GoogleAdvertisingInfo$GoogleAdvertisingInfoBinder$GoogleAdvertisingInfoImplementation:Com.Unity3d.Ads.Android.Data.UnityAdsAdvertisingId/GoogleAdvertisingInfoGoogleAdvertisingInfoBinder/GoogleAdvertisingInfoImplementation",
				};
			}
			return Lookup (package_com_unity3d_ads_android_data_mappings, klass);
		}
	}
}
