/*
 * Defines the reply envelope whose Res string carries the encoded payload that DoFireRequest later
 * decrypts.
 */
namespace Spring.Comms
{
	using Newtonsoft.Json;
	using System.Net.Security;
	using Encrypt.CertExpire;


	[Android.Runtime.PreserveAttribute(AllMembers = true)]
	public class DefaultResponse
	{
		public DefaultResponse()
		{
		}

		public string Res { get; set; }
	}
}
