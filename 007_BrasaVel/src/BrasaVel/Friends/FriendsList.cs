using System;
using System.Collections.Generic;
using Android.Telephony;

namespace BrasaVel.Friends
{
    /// <summary>
    /// Friends gathered across social networks. One entry can hold several SocialPairs, one for
    /// each network.
    /// </summary>
    public class FriendsList
	{
		/// <summary>
		/// This is a list of Friends who use the game we are integrating this into, these friends may have contact information from multiple social networks (facebook, gamecenter, steam etc)
		/// </summary>
		public  List<FriendEntry> friends;

		/// <summary>
		/// The field is always null here, so the list is always non-null after construction.
		/// </summary>
		public FriendsList ()
		{
			if (friends == null) {
				friends = new List<FriendEntry> ();
			}
		}

		/// <summary>
		/// Returns null with ThisFriendExists false when no friend has this UID for the type.
		/// </summary>
		public FriendEntry GetFriendByID(SocialType socialtype, string UID, out bool ThisFriendExists)
		{
			ThisFriendExists = false;

			int ThereIsAFriendWithThisID = DoesAnyFriendHaveThisID (socialtype, UID);

			if (ThereIsAFriendWithThisID > -1) {
				ThisFriendExists = true;
				return friends [ThereIsAFriendWithThisID];
			}

			return null;
		}

		/// <summary>
		/// Returns the index of the friend holding this UID for the type, or -1. The loop does not
		/// stop early, so if several match, the last index wins.
		/// </summary>
		private int DoesAnyFriendHaveThisID(SocialType socialtype, string UID)
		{
			int FriendIDToUseOrMakeNew = -1;
		
			bool UIDFound = false;
			for (int i = 0; i < friends.Count; i++) {
				SocialPair socialpair = friends [i].socialdata.GetThisSocialPair (socialtype, out UIDFound);
				if (UIDFound) {
					if (UID == socialpair.UID) {
						FriendIDToUseOrMakeNew = i;
					}
				}
			}

			return FriendIDToUseOrMakeNew; 
		}

		/// <summary>
		/// Merges a set of pairs describing one person. No match creates a new entry. Matches that
		/// all point to one friend add the unmatched pairs to that friend. Matches on different
		/// friends change nothing. Example: pairs [Facebook:1, Steam:9] where friend 3 already
		/// holds Facebook:1 give one hit (3,0), so Steam:9 is added to friend 3.
		/// </summary>
		public void AddFriend(List<SocialPair> socialPairs_UID_Name_Type, bool DoNotChangeDisplayNameIfDifferent = false)
		{
			//Check if there is someone in the friends list using this name
            List<GalvoVio.Vector2Int> FriendIndex_SocialIndex_WhereFound= new List<GalvoVio.Vector2Int>();

			for (int i = 0; i < socialPairs_UID_Name_Type.Count; i++) {
				for (int j = 0; j < friends.Count; j++) {
					if (friends [j].socialdata.AlreadyHasThisUID (
                        socialPairs_UID_Name_Type[i].GetThisSocialtype(), 
                        socialPairs_UID_Name_Type[i].UID, 
                        socialPairs_UID_Name_Type[i].GetDisplayName(),
                        DoNotChangeDisplayNameIfDifferent)) 
                    {
                        // X is the friend index and Y the index into the supplied pairs.
                        FriendIndex_SocialIndex_WhereFound.Add(new GalvoVio.Vector2Int(j, i));
					}
				}
			}

			// then this is a new friend - make one!
			if (FriendIndex_SocialIndex_WhereFound.Count==0) {
				FriendEntry newfriend = new FriendEntry (socialPairs_UID_Name_Type);
				friends.Add (newfriend);
				return;
			}

            //if we have one, we can add anything missing to it
            if (FriendIndex_SocialIndex_WhereFound.Count == 1)
            {
                for (int iSocialInstance = 0; iSocialInstance < socialPairs_UID_Name_Type.Count; iSocialInstance++)
                {
                    // Skips the pair that produced the match, since that friend already holds it.
                    if (iSocialInstance != FriendIndex_SocialIndex_WhereFound[0].Y)
                    {
                        friends[FriendIndex_SocialIndex_WhereFound[0].X].AddSocialPair( 
                            socialPairs_UID_Name_Type[iSocialInstance].GetThisSocialtype(),  
                            socialPairs_UID_Name_Type[iSocialInstance].GetDisplayName(), 
                            socialPairs_UID_Name_Type[iSocialInstance].UID,"");
                    }
                }
                return;
            }

            //check for conflicting friends (coincidental account collision = very rare) - so this is to check that the player has used 2 different social networks to make friends before actually finding thinking collision and asking how to resolve it
            bool socialIsDifferent = false;
            for (int iCheckFriend = 1; iCheckFriend < FriendIndex_SocialIndex_WhereFound.Count; iCheckFriend++)
            {
                if (FriendIndex_SocialIndex_WhereFound[iCheckFriend].X != FriendIndex_SocialIndex_WhereFound[0].X)
                {
                    socialIsDifferent = true;
                }
            }

            // Reached only with two or more hits. If they name different friends, the method
            // returns without changes.
            if (!socialIsDifferent)
            {
                for (int iuserfriend = 0; iuserfriend < socialPairs_UID_Name_Type.Count; iuserfriend++)
                {
                    bool found = false;
                    // A pair counts as already present if any hit refers to it.
                    for (int iFound = 0; iFound < FriendIndex_SocialIndex_WhereFound.Count; iFound++)
                    {
                        if (FriendIndex_SocialIndex_WhereFound[iFound].Y == iuserfriend)
                        {
                            found = true;
                        }
                    }
                    if (!found)
                    {
                        friends[FriendIndex_SocialIndex_WhereFound[0].X].AddSocialPair(
                            socialPairs_UID_Name_Type[iuserfriend].GetThisSocialtype(),
                            socialPairs_UID_Name_Type[iuserfriend].GetDisplayName(),
                            socialPairs_UID_Name_Type[iuserfriend].UID,"");
                    }
                }
                return;
            }
		}

		/// <summary>
		/// Single-pair add with no merging. Does nothing if any friend already has this UID for the
		/// type.
		/// </summary>
		public void AddFriend(SocialType socialtype, string UID, string DisplayName)
		{
			// check if there is already someone with this ID, if there is not then create one
			if (DoesAnyFriendHaveThisID (socialtype, UID) == -1) {
				FriendEntry socialentry = new FriendEntry ();
				socialentry.AddSocialPair (socialtype, DisplayName, UID, "");
				friends.Add (socialentry);
			}	
		}
			

		/// <summary>
		/// Format: the count under key "f", then each friend in list order. LoadFriendsList reads
		/// in the same order.
		/// </summary>
		public void SaveFriendsList(GalvoVio.Writer writer)
		{
			writer.WriteInt ("f",friends.Count);

			for(int i=0; i<friends.Count; i++)
			{
				friends [i].SaveFriend (writer);
			}
		}

		/// <summary>
		/// Replaces the current list. A count of zero or less yields an empty list.
		/// </summary>
		public void LoadFriendsList(GalvoVio.Reader reader,int VersionNumberFromLoad)
		{
			int friendcountpending = 0;
			reader.ReadInt ("f",ref friendcountpending);

			friends = new List<FriendEntry> ();

			for (int i = 0; i <friendcountpending; i++ ) {
				FriendEntry loadedFriend = new FriendEntry(reader,VersionNumberFromLoad);
				friends.Add (loadedFriend);
			}
		}
		
	}
}
