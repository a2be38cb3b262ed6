/*
 * Receives each friend's name and id from Json.NET; Preserve keeps members for reflection.
 */
using Android.Runtime;
using Newtonsoft.Json;

namespace BrasaVel.Facebook
{
	[Preserve(AllMembers = true)]
	public class FacebookUsers
	{
		public string name;
		public string id;


		[JsonConstructor]
		public FacebookUsers()
		{
		}
	}
}
