/*
 * Request type carrying only a Name, answered with a DefaultResponse.
 */
namespace Spring.Comms
{
	using Newtonsoft.Json;
	using System.Net.Security;
	using Encrypt.CertExpire;


	public class MetaCancel : IReturn<DefaultResponse>
	{
		public string Name { get; set; }
	}
}
