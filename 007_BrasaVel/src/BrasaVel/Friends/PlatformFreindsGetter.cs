/*
 * Collects friends from the player's social accounts as SocialPair entries. Passing a specific
 * SocialType queries only that network, while None walks every network in a fixed order.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace BrasaVel.Friends
{
	public class PlatformFreindsGetter
	{
		//With Social Type NONE, then we will get all users from all their social accounts logged into on the device
		public static List<SocialPair> GetFriendsFromAllSignedInAccounts_PlatformCallNotFriendsList(SocialType JustGetThisSocialType=SocialType.None)
		{
			List<SocialPair> socials = new List<SocialPair> ();
			// With None, Facebook and Steam are always queried. Game Centre is queried only when
			// its sign-in state is SignInSuccess, and Google Play only when its manager exists and
			// reports signed in.
			if (JustGetThisSocialType == SocialType.None) {
				GetFriendsFromThisAccount (SocialType.Facebook, ref socials);
				if (SocialManager.iOS_gamecentermanager.GameCenterSignInState == SocialSignInStateAndeErrors.SignInSuccess)
					GetFriendsFromThisAccount (SocialType.IOS_GameCentre, ref socials);
				GetFriendsFromThisAccount (SocialType.Steam, ref socials);
				if (SocialManager.playservicesmanager != null && SocialManager.playservicesmanager.IsSignedIn())
					GetFriendsFromThisAccount (SocialType.GooglePlayServices, ref socials);
			} else 
			{
				GetFriendsFromThisAccount (JustGetThisSocialType, ref socials);
			}

			return socials;
		}

		/// <summary>
		/// Steam and any other type without a case add nothing. Game Centre and Google Play
		/// Services throw, so a caller that reaches those cases receives an exception instead of a
		/// list.
		/// </summary>
		public static void GetFriendsFromThisAccount(SocialType socialtype, ref List<SocialPair> socials)
		{
			switch (socialtype) {
				case SocialType.IOS_GameCentre:
					throw new Exception ("IOS not init");
				case SocialType.GooglePlayServices:
						throw new Exception ("GP not init");
				case SocialType.Facebook:
				// GetUserFriends never returns null, so before the friends response arrives this
				// loop adds nothing. Each pair carries the Facebook id, the name and an empty
				// string.
				for (int i = 0; i < SocialManager.facebookmanager.GetUserFriends ().Count; i++) {
					socials.Add (new SocialPair (SocialType.Facebook, SocialManager.facebookmanager.GetUserFriends()[i].id, SocialManager.facebookmanager.GetUserFriends()[i].name, ""));
				}

				break;
			}
		}
	}
}
