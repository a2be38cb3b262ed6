/*
 * A SocialPair records one account on one social service: its UID, display name, access token and
 * SocialType. SaveSocialPair and LoadSocialPair write and read those four values in the same
 * order, so the two must change together.
 */
using System;
using GalvoVio;

namespace BrasaVel
{
    public class SocialPair
    {
        public String UID;
        String DisplayName;
        String AccessToken;
        SocialType socialtype;

        /// <summary>
        /// Leaves every string null and the type at the enum's default value.
        /// </summary>
        public SocialPair() {
         
        }

        public SocialPair(SocialType _socialtype, String _UID, String _DisplayName, String _AccessToken) {

            socialtype = _socialtype;
            UID = _UID;
            DisplayName = _DisplayName;
            AccessToken = _AccessToken;

        }

        public void SaveSocialPair(Writer writer) {
            writer.WriteString("s", UID);
            writer.WriteString("s", DisplayName);
            writer.WriteString("s", AccessToken);
            writer.WriteInt("s", (Int32)socialtype);
		}

        public SocialType GetThisSocialtype() {
		return (socialtype);
		}

        public string GetDisplayName() {
		return DisplayName;
		}
        public void SetDisplayName(String NewName) {
            DisplayName = NewName;
		}

        public void LoadSocialPair(Reader reader) {
        
        reader.ReadString("s", ref UID);
        reader.ReadString("s", ref DisplayName);
        reader.ReadString("s", ref AccessToken);

        Int32 socialtypeint = 0;
        // Any integer read here is cast to SocialType without a range check.
        reader.ReadInt("s", ref socialtypeint);
        socialtype = (SocialType)socialtypeint;

        }



    }




}
