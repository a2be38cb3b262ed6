/*
 * Holds a generated id and an access token used for signing in. The socialtype arguments are
 * ignored, so one token serves every social type. When no token is set, GetAccessToken returns the
 * literal "null" and sets HasToken to false.
 */
using System;
using Spring.Comms;

namespace CampaignClicker.PlayerDir
{
    class SignInData
    {
        /// <summary>
        /// Each instance gets a new GUID, which LoadSigningData overwrites with the saved one.
        /// </summary>
        public string CAC_UID = System.Guid.NewGuid().ToString();
        string CAC_AccessToken= null;

        public SignInData()
        {
        }

        public void GiveAccessToken(SocialType socialtype, string Accesskey)
        {
            CAC_AccessToken = Accesskey;
        }

        public string GetAccessToken(SocialType socialtype, out bool HasToken)
        {
            if (string.IsNullOrEmpty(CAC_AccessToken))
            {
                HasToken = false;
                return "null";
            }
            HasToken = true;
            return CAC_AccessToken;
        }


        public void SaveSigningData( GalvoVio.Writer writer)
        {
            writer.WriteString("s", CAC_UID);
            // The token may still be null at this point; the UID-then-token order matches
            // LoadSigningData.
            writer.WriteString("s", CAC_AccessToken);
        }
        public void LoadSigningData( GalvoVio.Reader reader)
        {
            reader.ReadString("s", ref CAC_UID);
            reader.ReadString("s", ref CAC_AccessToken);
        }
    }
}
