/*
 * Declares an empty request type whose reply is typed as DefaultResponse.
 */
namespace Spring.Comms
{
	using Newtonsoft.Json;
	using System.Net.Security;
	using Encrypt.CertExpire;


	public class CrossDomain : IReturn<DefaultResponse>
	{
		public CrossDomain()
		{
		}
	}
}
