/*
 * Request type answered with a DefaultResponse; its four properties match the form fields
 * DoFireRequest posts.
 */
namespace Spring.Comms
{
	using Newtonsoft.Json;
	using System.Net.Security;
	using Encrypt.CertExpire;


	public class GameRequest : IReturn<DefaultResponse>
	{
		public string V { get; set; }

		public string PK { get; set; }

		public string EReq { get; set; }

		public string EData { get; set; }
	}
}
