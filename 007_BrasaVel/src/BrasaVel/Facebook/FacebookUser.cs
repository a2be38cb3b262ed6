/*
 * Holds one Facebook account's profile. The signed-in user is filled with every field, while
 * friends get only id and name.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace BrasaVel.Facebook
{
	public class FacebookUser
	{
		public string accessToken;
		public string id;
		public string email;
		public string firstName;
		public string middleName;
		public string lastName;
		public string name;

		/// <summary>
		/// Every field starts as an empty string, so a field missing from a Graph response reads as
		/// empty rather than null.
		/// </summary>
		public FacebookUser()
		{
			this.accessToken = "";
			this.id = "";
			this.email = "";
			this.firstName = "";
			this.middleName = "";
			this.lastName = "";
			this.name = "";
		}

		public FacebookUser(string _accessToken, string _id, string _email, string _userName, string _firstName, string _middleName, string _lastName, string _name)
		{
			this.accessToken = _accessToken;
			this.id = _id;
			this.email = _email;
			this.firstName = _firstName;
			this.middleName = _middleName;
			this.lastName = _lastName;
			this.name = _name;
		}

	}
}
