/*
 * SocialManager ties the game to its social services. It creates the achievement, share and
 * screenshot managers, keeps static Game Center, Facebook and Google Play managers, and holds the
 * player's UserData. Sign-in is asynchronous: SignIn starts a service and sets a per-service flag,
 * and each UpdateSocialManager call polls the flagged services, records the account in UserData on
 * success and sets the shared signinstate. Each update also pushes achievement state for every
 * service registered through the Initialize methods. SaveSocialManager and LoadSocialManager write
 * and read a version number, the tried-to-sign-in flag, then UserData's blocks, always in that
 * order.
 */
using System;
using System.Collections.Generic;
using BrasaVel.User;
using BrasaVel.Facebook;
using BrasaVel.Achievements;
using BrasaVel.Share;
using GalvoVio;
using BrasaVel.ScreenGrab;
using BrasaVel.PlayServices;
using BrasaVel.Friends;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace BrasaVel
{
    public class SocialManager
    {
        public ScreenShotManager screenshotmanager;

        private UserData User;

        private int VersionNumber;

        /// <summary>
        /// Set to true whenever SignIn finds no stored account for a service; it is saved and
        /// loaded with the manager.
        /// </summary>
        private Boolean PlayerHasTriedToSigninAtLeastOnce;
              
        /// <summary>
        /// These managers are static, so every SocialManager shares them, and the static OnCreate
        /// methods can set them before or after an instance exists.
        /// </summary>
        internal static GameCenterManager iOS_gamecentermanager;
        internal static FacebookManager facebookmanager;
        internal static PlayServicesManager playservicesmanager;    
        AchievementManager achievementmanager;
        Sharemanager sharemanager;

        /// <summary>
        /// One state covers all services, so whichever sign-in finished last decides it; only Game
        /// Center sets it to SigningIn when starting.
        /// </summary>
        public  SocialSignInStateAndeErrors signinstate;
        Boolean SigningInToSteam = false;
        Boolean SigningInToGameCenter = false;
        Boolean SigningInToGooglePlay = false;
        public Boolean SigningInToFacebook = false;

        /// <summary>
        /// Set by AchievementProgressMade when UserAchievements reports progress to submit.
        /// </summary>
        Boolean HasAchievementsToSubmit = false;
        /// <summary>
        /// Services whose achievements UpdateSocialManager pushes on each call; entries are not
        /// de-duplicated.
        /// </summary>
        List<SocialType> socialsToUpdate;

        #region SETUP
        /// <summary>
        /// Creates new static Game Center and Facebook managers, replacing any made earlier by
        /// OnCreateIOS or InitializeFacebookSDK, so those should run after construction. The Google
        /// Play manager is created only by OnCreate_Android and stays null until then.
        /// </summary>
        public SocialManager(Boolean DontForgetToCallInitialize) {
             
            screenshotmanager = new ScreenShotManager();
            achievementmanager = new AchievementManager();
            signinstate = SocialSignInStateAndeErrors.None;

            // This is the version SaveSocialManager writes; LoadSocialManager reads the saved
            // version into a local and leaves this field at 1.
            VersionNumber = 1;
            PlayerHasTriedToSigninAtLeastOnce = false;
            User = new UserData();
            socialsToUpdate = new List<SocialType>();

            iOS_gamecentermanager = new GameCenterManager();
            sharemanager = new Sharemanager();
            facebookmanager = new FacebookManager();
       
        } 


        public void InitializeGoogePlay(List<string> AchievemntIDs, List<String> LeaderBoards) {
            achievementmanager.Initilaize(SocialType.GooglePlayServices, AchievemntIDs, LeaderBoards);
            SetSocialsToUpdate(SocialType.GooglePlayServices);
            User.SetUpAchievements(AchievemntIDs,SocialType.GooglePlayServices);

        }

        public void InitializeSteamAchievementsAndLeaderBoard(List<string> AchievementTitles, List<String> LeaderBoards) {
            achievementmanager.Initilaize(SocialType.Steam, AchievementTitles, LeaderBoards);
            SetSocialsToUpdate(SocialType.Steam);
            User.SetUpAchievements(AchievementTitles, SocialType.Steam);
        }

        public void InitializeGameCenter(List<string> AchievemntIDs, List<String> LeaderBoards) {
            achievementmanager.Initilaize(SocialType.IOS_GameCentre, AchievemntIDs, LeaderBoards);
            User.SetUpAchievements(AchievemntIDs, SocialType.IOS_GameCentre);
            // On iOS this adds IOS_GameCentre and the next line adds it again, so its achievements
            // are updated twice per update. On Android it adds GooglePlayServices, and on other
            // platforms SocialType.None.
            socialsToUpdate.Add(GetBestSocialTypeForThisPlatform());
            SetSocialsToUpdate(SocialType.IOS_GameCentre);

        }

        /// <summary>
        /// Unlike the constructor, this keeps an existing Facebook manager and only initialises its
        /// SDK again. It also registers Facebook for achievement updates, which the static
        /// InitializeFacebookSDK does not.
        /// </summary>
        public void InitializeFacebook(Android.App.Activity Activity) {
            if(facebookmanager == null) { facebookmanager = new FacebookManager(); }
            facebookmanager.InitializeFacebookSDK(Activity);
            SetSocialsToUpdate(SocialType.Facebook);
        }

        /// <summary>
        /// Adds without checking for duplicates, so calling an Initialize method twice makes each
        /// update process that service twice.
        /// </summary>
        public void SetSocialsToUpdate(SocialType socialtypetoupdate) { 

             socialsToUpdate.Add(socialtypetoupdate);
        }

        public void ResynchAllAchievements(SocialType socialtype) {
         
            User.ResynchAllAchievements(socialtype, achievementmanager);

        }

        public Boolean ShowAchievements(SocialType socialtype)
        {
            return achievementmanager.ShowAchievements(socialtype);
        }

        public Boolean ShowLeaderboard(int LeaderboardIndex, SocialType socialtype)
        {
            return achievementmanager.ShowLeaderBoard(socialtype,LeaderboardIndex);
        }

        public void SubmitScoreToLeaderboard(int Score, int LeaderBoardIndex, SocialType socialtype)
        {
             achievementmanager.SubmitScoreToLeaderboard(Score, LeaderBoardIndex, socialtype);
        }

        public SocialPair getThisSocialPair(SocialType socialtype, out Boolean HasThisSocial) {
            return User.GetThisSocialPair(socialtype, out HasThisSocial);
        }

        /// <summary>
        /// A service with no stored account goes through DoNewsignIn and marks that the player has
        /// tried; a service with a stored account goes through ResignIn. Both only start sign-in,
        /// and the result arrives later through UpdateSocialManager.
        /// </summary>
        public void SignInTo(SocialType socialtype, Boolean ResignIn_OrFirstTryOnly = false) {
		

                Boolean HasSocial;

                User.GetThisSocialPair(socialtype, out HasSocial);

                if (!HasSocial) {
                    PlayerHasTriedToSigninAtLeastOnce = true;
                    DoNewsignIn(socialtype);
                    return; 
                }
                else {
                    ResignIn(socialtype);
                }
           
        

		} //end signin to function

        public static void OnCreateIOS() {
			iOS_gamecentermanager = new GameCenterManager(); 
		 
		}

        public static void OnCreate_Android(Android.App.Activity _mainActivity) {

            InitializeFacebookSDK(_mainActivity);


            playservicesmanager = new PlayServicesManager(_mainActivity);

        }

        public static void InitializeFacebookSDK(Android.App.Activity _mainActivity) {

            if (facebookmanager == null) { facebookmanager = new FacebookManager(); }
            facebookmanager.InitializeFacebookSDK(_mainActivity);
        }
        #endregion

        /// <summary>
        /// Game Center, Google Play and Facebook each start their manager's sign-in and set a flag
        /// that UpdateSocialManager polls; phone number and Steam do nothing. Google Play needs
        /// OnCreate_Android to have run first, or playservicesmanager is null.
        /// </summary>
        private void DoNewsignIn(SocialType socialtype) {
            switch (socialtype) {

                case SocialType.IOS_GameCentre:
                    iOS_gamecentermanager.SignIn();
                    signinstate = SocialSignInStateAndeErrors.SigningIn;
                    SigningInToGameCenter = true;
				break;

				case SocialType.GooglePlayServices:
                    SigningInToGooglePlay = true;
                                        playservicesmanager.SignIn();
				break;

				case SocialType.Facebook:
                    SigningInToFacebook = true;
                    facebookmanager.SignIn();
				break;

                    case SocialType.PhoneNumber:
                break;

                    case SocialType.Steam:
                break;
                    
            }
        }

        /// <summary>
        /// Does the same for each service as DoNewsignIn; the stored account is not passed to the
        /// service.
        /// </summary>
        private void ResignIn(SocialType socialtype) {
        switch (socialtype) {

				case SocialType.IOS_GameCentre:
                    iOS_gamecentermanager.SignIn();
                    signinstate = SocialSignInStateAndeErrors.SigningIn;
                    SigningInToGameCenter = true;
				
				break;

				case SocialType.GooglePlayServices:
                    SigningInToGooglePlay = true;
				playservicesmanager.SignIn();
				
				break;

				case SocialType.Facebook:
                     SigningInToFacebook = true;
                    facebookmanager.SignIn();
				break;

                    case SocialType.PhoneNumber:

				break;

                    case SocialType.Steam:

				break;
            }
        }

        /// <summary>
        /// Steam always reports signed in, while phone number and any other type report false.
        /// </summary>
        public Boolean GetIsSignedIn(SocialType socialtype) {
            switch (socialtype) {
                case SocialType.IOS_GameCentre:
                return iOS_gamecentermanager.GetIsAuthenticated();


                case SocialType.GooglePlayServices:
                    return playservicesmanager.IsSignedIn();
                
                case SocialType.Facebook:
                    return facebookmanager.IsSignedIn();

                    case SocialType.Steam:
                    return true;

                case SocialType.PhoneNumber:
                    break;
            }
            return false;
        }
        /// <summary>
        /// Android is checked before iOS, and when neither flag is set the result is
        /// SocialType.None.
        /// </summary>
        public static SocialType GetBestSocialTypeForThisPlatform() {

            SocialType socialtypetouse = SocialType.None;

            if (Flags.PlatformIsAndroid) {
                 socialtypetouse = SocialType.GooglePlayServices;
                
            } else if (Flags.PlatformIsIOS) {
               socialtypetouse = SocialType.IOS_GameCentre;
                
            }

            return (socialtypetouse);

        }
        /// <summary>
        /// Polls each service with a pending sign-in and finishes it once the service reports an
        /// outcome; a service that is still working keeps its flag set for the next call.
        /// </summary>
        public void UpdateSocialManager()
        {
            sharemanager.UpdateShareManager(screenshotmanager);
         
            if (SigningInToFacebook)
            {
                // Facebook counts as signed in only when the state is success and both user info
                // and friends are non-null; until then the flag stays set.
                if (facebookmanager.GetSignInState() == SocialSignInStateAndeErrors.SignInSuccess && facebookmanager.GetUserInfo() != null && facebookmanager.GetUserFriends() != null)
                {
                    var friends = facebookmanager.GetUserFriends();

                    SigningInToFacebook = false;
                    signinstate = SocialSignInStateAndeErrors.SignInSuccess;

                    // Only Facebook stores an access token here; the Game Center and Google Play
                    // accounts get an empty one.
                    User.AddSocialType(SocialType.Facebook,  facebookmanager.GetUserInfo().name, facebookmanager.GetUserInfo().id, facebookmanager.GetUserInfo().accessToken);


                }
                else if (facebookmanager.GetSignInState() == SocialSignInStateAndeErrors.SigninInFailed)
                {
                    SigningInToFacebook = false;
                    signinstate = SocialSignInStateAndeErrors.SigninInFailed;

                }
            }

                    if (SigningInToGameCenter) {
                        
                        if (iOS_gamecentermanager.GameCenterSignInState == SocialSignInStateAndeErrors.SignInSuccess) {
                            SigningInToGameCenter = false;
                            signinstate = SocialSignInStateAndeErrors.SignInSuccess;
                            User.AddSocialType( SocialType.IOS_GameCentre, iOS_gamecentermanager.GetPlayerName(), iOS_gamecentermanager.GetPlayerID(), "");
                        }
                        else if (iOS_gamecentermanager.GameCenterSignInState == SocialSignInStateAndeErrors.SigninInFailed) {
                            SigningInToGameCenter = false;
                            signinstate = SocialSignInStateAndeErrors.SigninInFailed;
                        }
                    }

                    // Google Play is judged by the static lastKnownSignInStatus, and nothing is
                    // decided while it reads SIGNING_IN.
                    if (SigningInToGooglePlay && PlayServicesManager.lastKnownSignInStatus != SignInStatusKind.SIGNING_IN)
            {
            
                                 if (PlayServicesManager.lastKnownSignInStatus == SignInStatusKind.SIGN_IN_SUCCEEDED)
                                 {
                                     // If the status says succeeded but IsSignedIn is still false,
                                     // the flag stays set and the check repeats on the next
                                     // update.
                                     if (playservicesmanager.IsSignedIn())
                                     {
                                         SigningInToGooglePlay = false;
                                         signinstate = SocialSignInStateAndeErrors.SignInSuccess;
                                         User.AddSocialType(SocialType.GooglePlayServices, playservicesmanager.GetPlayerName(), playservicesmanager.GetPlayerUID(), "");
                                     }
                                 }
                                 else
                                 {
                                     // Any settled status other than SIGN_IN_SUCCEEDED counts as a
                                     // failure.
                                     SigningInToGooglePlay = false;
                                     signinstate = SocialSignInStateAndeErrors.SigninInFailed;
                                 }
                    }





            // Achievement updates run on every call, whether or not any sign-in is pending.
            for (int i = 0; i < socialsToUpdate.Count; i++) {
                User.UpdateSocials(socialsToUpdate[i],achievementmanager);
			}

        }

        public void UpdateAfterBaseDraw(GraphicsDevice graphics) {
		 screenshotmanager.UpdatescreenshotstatusAfterBaseDraw(graphics);	
		}

        #region SAVE AND LOAD

        /// <summary>
        /// The write order is version, tried flag, accounts and achievements, then friends;
        /// LoadSocialManager reads in the same order.
        /// </summary>
        public void SaveSocialManager(Writer writer) {
			writer.WriteInt("s", VersionNumber);
			writer.WriteBool("s", PlayerHasTriedToSigninAtLeastOnce);

            User.SaveSocials(writer);

            User.SaveV1(writer);
		}

		public void LoadSocialManager(Reader reader) {
            Int32 VersionNumberForLoad = 0;
			reader.ReadInt("s", ref VersionNumberForLoad);

			reader.ReadBool("s", ref PlayerHasTriedToSigninAtLeastOnce);

            User.LoadSocials(reader, VersionNumberForLoad);
          
            // For example, a save made here holds version 1, so the friends list is read; a save
            // holding 0 stops after the achievements.
            if (VersionNumberForLoad > 0) { //only do this if we have saved version 1 data
              User.LoadV1(reader, VersionNumberForLoad);
            }

		}


        #endregion

        public void AchievementProgressMade(Int32 Index, float Progress, SocialType socialtype)
        {

          // UserAchievements decides whether the progress needs submitting. A false result leaves
          // the flag as it was, so once set it stays set here.
          if (User.Achievements.AchievementProgressMade(Index, Progress, socialtype, achievementmanager))
          {
            HasAchievementsToSubmit = true;
          }

        }

        public void TakeScreenShotAndShare(ShareTarget sharetarget)
        {
          sharemanager.takeScreenShotNowAndShare(sharetarget);
        }

        /// <summary>
        /// Passes the type filter, SocialType.None by default, on to PlatformFreindsGetter.
        /// </summary>
        public List<SocialPair> GetFriendsFromAllSignedInAccounts_PlatformCallNotFriendsList(SocialType JustGetThisSocialType = SocialType.None, Boolean AddAllToFreindsList = false) {

            return PlatformFreindsGetter.GetFriendsFromAllSignedInAccounts_PlatformCallNotFriendsList(JustGetThisSocialType);
        }

        /// <summary>
        /// Only Facebook can be signed out; other types return without effect, and the stored
        /// account in UserData is kept.
        /// </summary>
        public void SignOutOf(SocialType social) {

            if (social == SocialType.Facebook) {
                facebookmanager.SignOut();
            }

        }
       /// <summary>
       /// This method is static and reads the static Facebook manager, so before any SocialManager
       /// exists it works only if InitializeFacebookSDK or OnCreate_Android has created that
       /// manager.
       /// </summary>
       public static Xamarin.Facebook.ICallbackManager GetCallbackManager() { return facebookmanager.GetCallBackManager(); }
        public FacebookUser GetUserInfo() { return facebookmanager.GetUserInfo(); }


    }
}
