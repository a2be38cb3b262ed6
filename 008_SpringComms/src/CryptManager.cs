/*
 * Provides one lazily created shared CryptManager, reached only through Singleton, whose
 * EncodeString and DecodeString each return the string passed in unchanged.
 */
namespace Spring.Comms
{
	using Newtonsoft.Json;

	using Newtonsoft.Json.Linq;

	using System.Net.Security;
	using Encrypt.CertExpire;


	public class CryptManager
	{
		private static CryptManager CyManager;
		public static CryptManager Singleton
		{
			get
			{
				if(CyManager == null)
				{
					CyManager = new CryptManager();
				}
				
				return CyManager;
			}
		}
		
		/// <summary>
		/// Private, so the only instance is the one Singleton creates on first access.
		/// </summary>
		private CryptManager()
		{
			//nothing yet
		}

		public string EncodeString(string inString)
		{
			return inString;
		}

		public string DecodeString(string instring)
		{
			return instring;
		}
	}
}
