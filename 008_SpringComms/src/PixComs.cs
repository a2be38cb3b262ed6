/*
 * Defines string-only packages and requests and their type codes. Each PixPackage Construct method
 * sets all five fields, so a reused package keeps nothing from its previous use. Object payloads
 * become JSON text in PLO, and PT takes a code from PIXPACKAGETYPE. PixRequest pairs a request
 * with a code from PIXRequestType.
 */
namespace Spring.Comms
{
	using Newtonsoft.Json;

	using Newtonsoft.Json.Linq;

	using System.Net.Security;
	using Encrypt.CertExpire;

	public class PixPackage
	{
		public string SID { get; set; }
		public string PT { get; set; }
		public string PPID { get; set; }
		public string PLO { get; set; }
		public string PLOH { get; set; }

		/// <summary>
		/// The message text is stored as given, without JSON encoding, and inCOID goes into the
		/// header field PLOH.
		/// </summary>
		public void ConstructUserChatMsg(string inSID, string inMsg, string inCOID = "", string inPackageID = "")
		{
			SID = inSID;
			PLOH = inCOID;
			PLO = inMsg;
			PPID = inPackageID;
			PT = PIXPACKAGETYPE.USER_PACKAGE;
		}

		public void ConstructUserPackage(string inSID, object inPayLoad = null, string inPLOHeader = "0", string inPackageID = "")
		{
			SID = inSID;
			PLOH = inPLOHeader;
			// A null payload gives an empty PLO rather than the JSON text null.
			if (inPayLoad == null)
			{
				PLO = "";
			}
			else
			{
				PLO = JsonConvert.SerializeObject(inPayLoad);
			}
			PPID = inPackageID;
			PT = PIXPACKAGETYPE.USER_PACKAGE;
		}

		public void ConstructPackage(string inSID, object inPayLoad = null, string inPLOHeader = "0")
		{
			SID = inSID;
			if (inPayLoad == null)
			{
				PLO = "";
			}
			else
			{
				PLO = JsonConvert.SerializeObject(inPayLoad);
			}
			PLOH = inPLOHeader;
			// Packages of this kind always get an empty package ID.
			PPID = "";
			PT = PIXPACKAGETYPE.SERVER_PROCESS_PACKAGE;
		}
	}

	public class PIXPACKAGETYPE
	{
		internal static readonly string USER_PACKAGE = "1";
		internal static readonly string SERVER_PROCESS_PACKAGE = "2";
		internal static readonly string SERVER_PROCESS_PACKAGE_RESPONSE = "3";
		internal static readonly string SERVER_MSG = "4";
	}

	public class PixRequest
	{
		public string SID { get; set; }
		public string RType { get; set; }
		public string PLO { get; set; }
		public string RID { get; set; }
	}

	public class PIXRequestType
	{
		public static readonly string Add_Pix_Friend = "1";
		public static readonly string Remove_Pix_Friend = "2";
	}
}
