/*
 * UserData holds a player's linked social accounts, per-service achievement state and friends
 * list, and passes SocialManager's calls on to them. Saving is split in two: SaveSocials writes
 * the accounts and then the achievements, and SaveV1 writes the friends list after them.
 * LoadSocials and LoadV1 read them back in that same order.
 */
using System;
using System.Collections.Generic;
using GalvoVio;
using BrasaVel.User;
using BrasaVel.Friends;
using BrasaVel.Achievements;

namespace BrasaVel
{
    public class UserData
    {
        SocialPairListHolder socialpaircontainer;
        public FriendsList friendslist;

        public UserAchievements Achievements; 

        



        public UserData() {
            socialpaircontainer = new SocialPairListHolder();
            Achievements = new UserAchievements();
            friendslist = new FriendsList();
        }


        public void AddFriend(List<SocialPair> freindsocials) {
        }

        public void SetUpAchievements(List<string> AchievementID,SocialType socialtype) {
            Achievements.SetUpAchievements(AchievementID, socialtype);
        }

        public  void AddSocialType(SocialType socialtype, string DisplayName, string UID, string AccessToken) {
         
            socialpaircontainer.AddSocialType(socialtype, DisplayName, UID, AccessToken);
		}

        public SocialPair GetThisSocialPair(SocialType socialtype, out Boolean HasThisSocial) {
            return socialpaircontainer.GetThisSocialPair(socialtype, out HasThisSocial);
               }

        /// <summary>
        /// Only the achievement state is updated here; the accounts and friends list are left as
        /// they are.
        /// </summary>
        public void UpdateSocials(SocialType social, AchievementManager achievementmanager) {
            Achievements.UpdateAchievements(social,achievementmanager);
        }

        public void ResynchAllAchievements(SocialType socialtype, AchievementManager achievementmanager) {
            Achievements.ResynchAllAchievements(socialtype, achievementmanager);
        }

        public void LoadSocials(Reader reader, Int32 VersionNumber)
        {
            socialpaircontainer.LoadSocials(reader, VersionNumber);
            Achievements.LoadUserAchievements(reader);
		}

        /// <summary>
        /// Unlike LoadV1, this reads into the existing friends list rather than a new one.
        /// </summary>
        public void LoadV1Friends(Reader reader, Int32 VersionNumberForLoad) {
            friendslist.LoadFriendsList(reader, VersionNumberForLoad);
		}

        public void SaveSocials(Writer writer) {
		socialpaircontainer.SaveSocials(writer);
        Achievements.SaveUserAchievements(writer);
	}
    public void SaveV1(Writer writer) {
        friendslist.SaveFriendsList(writer);
    }

    public void LoadV1(Reader reader, Int32 VersionNumberFromLoad) {
            // Replacing the list first means loading starts from an empty FriendsList rather than
            // the current one.
            friendslist = new FriendsList();
			friendslist.LoadFriendsList(reader, VersionNumberFromLoad);
		}

    }
}
