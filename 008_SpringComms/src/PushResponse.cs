/*
 * Push reply envelope with Res and Hdr strings; PreserveAttribute keeps every member through the
 * Android linker.
 */
namespace Spring.Comms
{
	using Newtonsoft.Json;
	using System.Net.Security;
	using Encrypt.CertExpire;


	[Android.Runtime.PreserveAttribute(AllMembers = true)]
	public class PushResponse
	{
		public string Res { get; set; }

		public string Hdr { get; set; }

		public PushResponse()
		{
		}
	}
}
