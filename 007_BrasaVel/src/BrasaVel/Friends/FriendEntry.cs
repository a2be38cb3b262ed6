/*
 * A friend entry wraps a SocialPairListHolder with that friend's social accounts. It is filled
 * from a list of SocialPair objects, one pair at a time through AddSocialPair, or from saved data
 * read through a Reader. SaveFriend writes the same holder back through a Writer.
 */
using System;
using System.Collections.Generic;
using GalvoVio;
using BrasaVel.User;
using BrasaVel.Achievements;


namespace BrasaVel.Friends
{
    public class FriendEntry  {

		public SocialPairListHolder socialdata;

        public FriendEntry() {
            socialdata = new SocialPairListHolder();
        }

        public FriendEntry(List<SocialPair> socialPairs_UID_Name_Type) {
            socialdata = new SocialPairListHolder();
            for (int i = 0; i < socialPairs_UID_Name_Type.Count;i++) {
                // Access tokens are not copied from the pairs, so each account added here gets an
                // empty token.
                socialdata.AddSocialType(socialPairs_UID_Name_Type[i].GetThisSocialtype(), socialPairs_UID_Name_Type[i].GetDisplayName(), socialPairs_UID_Name_Type[i].UID,"");
                }

        }

        public void AddSocialPair(SocialType socialtype, String DisplayName, String UID, String AccessToken)
        {
            socialdata.AddSocialType(socialtype, DisplayName, UID,AccessToken);

        }

        public FriendEntry(Reader reader, Int32 VersionNumberForLoad)
        {
            socialdata = new SocialPairListHolder();

			socialdata.LoadSocials(reader,VersionNumberForLoad);

		}

        public void SaveFriend(Writer writer) {
		socialdata.SaveSocials(writer);
		}




	}

}
