/*
 * A FacebookUser holds a Facebook account's access token, id, email and name fields as public
 * strings. The parameterless constructor sets every field to an empty string so none starts out
 * null, while the full constructor stores each argument as given, nulls included.
 */
using System;

namespace OldSocial.Facebook
{
    public class FacebookUser
    {
        public String accessToken;
        public String id;
        public String email;
        public String userName;
        public String firstName;
        public String middleName;
        public String lastName;
        public String name;

        public FacebookUser() {
            accessToken = "";
            id = "";
            email = "";
            userName = "";
            firstName = "";
            middleName = "";
            lastName = "";
            name = "";
        }

        public FacebookUser(String _accessToken, String _id, String _email, String _userName, String _firstName, String _middleName, String _lastName, String _name) {
            accessToken = _accessToken;
            id = _id;
            email = _email;
            userName = _userName;
            firstName = _firstName;
            middleName = _middleName;
            lastName = _lastName;
            name = _name;
        }
    }
}
