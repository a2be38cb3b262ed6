/*
 * Holds one player's game state and drives it each frame. The constructor builds the per-player
 * subsystems and registers achievement and leaderboard keys. SetUpAfterLoadingCSV must run next:
 * it builds the buildings and either loads the save or writes a fresh one, and only after it sets
 * HasTriedToLoad can the periodic save fire. UpdateGamePlayer is the frame tick: it updates input
 * and sign-in, credits idle or offline income, updates the subsystems, saves when a save is
 * pending, and applies any in-app purchase signalled through the static x_, SKU and MinuBys
 * fields. DoAscension ends a day. LoadThisPlayer and SaveThisPlayer walk the same sections in the
 * same order, and the stored version number decides which later sections the loader reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using GalvoVio;
using CampaignClicker.TitleScreen.Fonts;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio.Input; 
using CampaignClicker.GameWindow.InGame.Shop;
using CampaignClicker.Notification;
using CampaignClicker.GameWindow.InGame.JobsTab.Subs;
using CampaignClicker.TitleScreen;
using CampaignClicker.Characters.Interface;
using CampaignClicker.Clicker;
using CampaignClicker.Server;
using GalvoVio.Player;
using CampaignClicker.Characters.Visuals;
using voteclicker;
using CampaignClicker.Audio;
using CampaignClicker.UIWindow;
using CampaignClicker.UIWindow.UIContainer;
using CampaignClicker.IdleMath;
using CampaignClicker.TitleScreen.Fonts.Fonts.CandidateSelectText;
using CampaignClicker.GameWindow.Characters;
using CampaignClicker.PlayerDir;
using CampaignClicker.GameWindow.InGame.UI.OverLayLooper;
using CampaignClicker.HallowScreen.Characters.Candidate.DescriptionManager;
using CampaignClicker.GameWindow.UI.Specials;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.GameWindow.UI.TextPopUp.Data;
using CampaignClicker.Achievements;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using CampaignClicker.GameWindow.UI.TextPopUp.PopUpBits;
using CampaignClicker.HallowScreen.Background.Backgrounds.CandidateSelect;
using CampaignClicker.Shared_Juice.Particles.Emmiters;
using CampaignClicker.SupporterPack.InfoScreen.Supporters;
using CampaignClicker.UIWindow.UIContainer.TabTypes;
using CampaignClicker.Hallow.Screen.Components.Tweety;
using CampaignClicker.UIWindow.Tabs;
using CampaignClicker.GameWindow.InGame.UI;
using BrasaVel;
using SpringTwitter;
using CampaignClicker.Shared_Juice.Juicey.PanAndZoomAnimationManager;
using CampaignClicker.Shared_Juice.Particles;
using Microsoft.Xna.Framework.Media;
using CampaignClicker.UIWindow.UIContainer.UIAssets.UIFrame;
using CampaignClicker.Reader_SteamOnly;
using CampaignClicker.Steam;
using Microsoft.Xna.Framework.Input;
using CampaignClicker.UIWindow.UIContainer.Logo;
using CampaignClicker.IdleMath.LiveTimeManager;
using Spring.IAPHandling;
using CampaignClicker.Hallow.Master;
using Microsoft.Xna.Framework.GamerServices;



namespace CampaignClicker
{
    /// <summary>
    /// One instance per player index; most subsystems take this object back as an argument, so they
    /// can reach each other through it.
    /// </summary>
    class Player
    {
        /// <summary>
        /// Name of the main save. LoadThisPlayer reads it only if it exists, and SaveThisPlayer
        /// overwrites it whole.
        /// </summary>
        internal static string FileNameForSave = "SpringClick";

        /// <summary>
        /// Separate tweet save. It is written only when TweetListContainer.HasTweetsToSave is set,
        /// and it is read on load whether or not the main save exists.
        /// </summary>
        internal static string FileNameForTwitterSave = "twit_Campaign";




        public bool isSteamInitialized = false;
        /// <summary>
        /// Engine-level player that owns the raw input. UpdatePlayer runs on it before inputmap
        /// reads its genericinput, and the touch-clearing methods edit its tap arrays directly.
        /// </summary>
        public GalvoVio.Player.Player player;
        public int PlayerIndex = 0;
        bool HasKeyboard = false;

        /// <summary>
        /// Created only for player index 0. UpdateGamePlayer, EmptyTouchInput and
        /// ClearInputInGameWindow use it without a null check, so they rely on this being player 0.
        /// </summary>
        public PlayerDir.InputMap inputmap;

        /// <summary>
        /// Static flag. It becomes true after a successful load, or after any SaveThisPlayer call
        /// even when saving is switched off. It gates income and subsystem updates in
        /// UpdateGamePlayer and the save in SaveOnExit.
        /// </summary>
        internal static bool HasCompletedFileLoad_OrMadeNewSave = false;
        public PlayerDir.JobStatus jobstatus;
        public PlayerDir.PlayerStats playerstats;
        public PlayerDir.CursorVa cursor;

        public PlayerDir.BuildingStatus buildingstatuses;
        public IdleMath.IdleMathManager idlemathmanager;
        /// <summary>
        /// Marks a pending save. The ten-second save check in UpdateGamePlayer writes only while
        /// this is true and clears it afterwards.
        /// </summary>
        public bool WaitingToSave = false;
        public PlayerDir.Upgrades upgradestatus;

        /// <summary>
        /// Tracks the last time income was polled. Its update decides when a per-second credit or
        /// an offline catch-up happens.
        /// </summary>
        LiveTimeManager livetimemanager; 
        public PlayerDir.PlayerFactionPoints factionpoints;



        public PlayerDir.TweetsContainer tweetcontainer;

        /// <summary>
        /// Seconds accumulated toward the next save. It is reset only when a save actually runs, so
        /// while nothing is pending it keeps growing past 10 and the save fires on the first frame
        /// that sets WaitingToSave.
        /// </summary>
        float SaveTimer = 0;

        /// <summary>
        /// Set at the end of SetUpAfterLoadingCSV. Until then the periodic save is held back, so it
        /// cannot overwrite the file before the load has been tried.
        /// </summary>
        public bool HasTriedToLoad = false;

        /// <summary>
        /// Static purchase signal. When true, the next UpdateGamePlayer clears it, matches SKU
        /// against the identifier list and applies the matching purchase.
        /// </summary>
        internal static bool x_ = false;
        /// <summary>
        /// Rests at 1. Purchase handling stores the negated index of the matched SKU, so any value
        /// of 0 or less means a purchase is waiting. For example, index 2 is stored as -2, negated
        /// back to 2 and handled as case 2; index 0 is stored as 0, which also passes the test.
        /// </summary>
        internal static int MinuBys = 1;

        public PlayerDir.AchievmentsHeld achievements;

        public PlayerDir.ActiveSpecials specials_active;

        public PlayerDir.TutiorialStatus tutorialstate;
        public PlayerDir.AdvertisingController advertisingcontroller;
        public PlayerDir.Life life;
        public PlayerDir.Stats stats;
        /// <summary>
        /// Faction for the current run. DoAscension resets it to None, while Temppartyselected
        /// keeps the last one that was set.
        /// </summary>
        MainCandidateSelect.Faction partyselected = MainCandidateSelect.Faction.None;
        MainCandidateSelect.Faction Temppartyselected;
        /// <summary>
        /// Built inline rather than in the constructor, so it exists before any constructor code
        /// runs.
        /// </summary>
        public PlayerDir.LiveStats livestats = new PlayerDir.LiveStats();
        public PlayerDir.VoteTimer vtimer;


        public PlayerDir.Settings settings;



        public PlayerDir.SignInData signindata;

        /// <summary>
        /// Static list of locally validated receipt tokens. AddLocalVallidReciept adds each token
        /// once, a successful check removes it by default, and saves from version 17 on persist it.
        /// </summary>
        static System.Collections.Generic.List<string> PIDHistory = new List<string>();



        public PlayerDir.CandidateInfo candidateinfo;
        public PlayerDir.ScoreHistory scorehistory;


        public BrasaVel.SocialManager socialmanager;

        /// <summary>
        /// Makes sure the platform sign-in is requested only once, on the first frame after the
        /// title screen exists.
        /// </summary>
        bool HasSignedIn = false;

        /// <summary>
        /// Static purchase identifier that is compared against IAPIdentifiers.IAPSKUList when x_ is
        /// set.
        /// </summary>
        public static string SKU;

        /// <summary>
        /// Scroll movement for this frame scaled by 0.3; for example, a movement of 120 gives 36.
        /// </summary>
        public float MouseWheelDrag;



        /// <summary>
        /// Sets both the current and the remembered faction, so later GetPartySelected(true) calls
        /// return this faction even after partyselected is reset.
        /// </summary>
        public void SetParty_SpecialCase(MainCandidateSelect.Faction faction)
        {

            partyselected = faction;
            Temppartyselected = partyselected;
        }





        /// <summary>
        /// Without the flag it returns the current faction, which may be None. With the flag it
        /// returns the current faction and refreshes the remembered copy, or returns the remembered
        /// copy when the current one is None. That way callers still get the previous run's faction
        /// after DoAscension clears it.
        /// </summary>
        public MainCandidateSelect.Faction GetPartySelected( bool IsForPostAsceneMustNotBeNone = false)
        {
            if (IsForPostAsceneMustNotBeNone)
            {
                if (partyselected != MainCandidateSelect.Faction.None)
                {
                    Temppartyselected = partyselected;
                    return partyselected;
                }
                else
                {
                    return Temppartyselected;
                }
            }
            else
            {
                return partyselected;
                }
        }



        /// <summary>
        /// The order matters: socialmanager must exist before SetUpAchievements uses it, and
        /// vtimer.SetOffer runs only after every subsystem has been created.
        /// </summary>
        public Player(int _PlayerIndex, GalvoVio.Time.DateTimeManager datetimemanager)
        {
            player = new GalvoVio.Player.Player(_PlayerIndex,true,true);

            this.PlayerIndex = _PlayerIndex;

            // Only player 0 gets a keyboard and an input map; the other indices leave inputmap
            // null.
            if (this.PlayerIndex == 0)
            {
                HasKeyboard = true;
                this.inputmap = new PlayerDir.InputMap();
            }
            jobstatus = new PlayerDir.JobStatus();
            playerstats = new PlayerDir.PlayerStats();
            cursor = new PlayerDir.CursorVa();

            idlemathmanager = new IdleMath.IdleMathManager();

         
            livetimemanager = new IdleMath.LiveTimeManager.LiveTimeManager(datetimemanager);

            factionpoints = new PlayerDir.PlayerFactionPoints();

            upgradestatus = new PlayerDir.Upgrades();

            achievements = new PlayerDir.AchievmentsHeld();

            specials_active = new PlayerDir.ActiveSpecials();
            
            tutorialstate = new PlayerDir.TutiorialStatus();

            advertisingcontroller = new PlayerDir.AdvertisingController();

            life = new PlayerDir.Life();

            stats = new PlayerDir.Stats();

            // The vote timer receives this player at construction and again in SetOffer, so it can
            // read the other subsystems.
            vtimer = new PlayerDir.VoteTimer(this);
            settings = new Settings();

            signindata = new PlayerDir.SignInData();


            tweetcontainer = new PlayerDir.TweetsContainer();
            candidateinfo = new PlayerDir.CandidateInfo();
            scorehistory = new CampaignClicker.PlayerDir.ScoreHistory();

            socialmanager = new SocialManager(true);

            SetUpAchievements();


            vtimer.SetOffer(this);

            // Unlocks the two starting candidates with the third argument false. LoadThisPlayer
            // unlocks the same two again after a load, using the default argument.
            candidateinfo.ULThisCharacter(Candidate.bernieSanders_Democrat,this, false);
            candidateinfo.ULThisCharacter(Candidate.tedcruzbaconmachinegun_republican, this, false);


            // Steam builds switch Twitter to CSV only, turn off audience speech, scale the UI by
            // 0.6 and enable mouse-over. These are static Gameflags, so they affect every player.
            if (FlagSettings.IsSteamVersion)
            {
                FlagSettings.DisableTwitterSoTheThingDoesntCrash = false;
                Gameflags.DisableTwitterForSteam = true;
                settings.SetTwitterEnabled(TwitterState.CSVOnly);
                Gameflags.DisableAudienceSPeech = true;
                Gameflags.UISizeMultiplier = 0.6f;
                Gameflags.SayThisMultiplierForSteam = 0.7f;
                Gameflags.HasMouseOver = true;

            }
           
        }
        /// <summary>
        /// Registers per-platform key lists with the social manager: 11 achievement keys and one
        /// leaderboard for Google Play, and the same 11 keys in the same order for Game Center and
        /// Steam. An entry's position in its list is what the social manager receives, so
        /// reordering a list changes which achievement each index refers to.
        /// </summary>
        private void SetUpAchievements()
        {
            List<string> achievements_keyGoogle = new List<string>();

            achievements_keyGoogle.Add("PLAY_GAMES_ACHIEVEMENT_ID_01");
            achievements_keyGoogle.Add("PLAY_GAMES_ACHIEVEMENT_ID_02");
            achievements_keyGoogle.Add("PLAY_GAMES_ACHIEVEMENT_ID_03");
            achievements_keyGoogle.Add("PLAY_GAMES_ACHIEVEMENT_ID_04");
            achievements_keyGoogle.Add("PLAY_GAMES_ACHIEVEMENT_ID_05");
            achievements_keyGoogle.Add("PLAY_GAMES_ACHIEVEMENT_ID_06");
            achievements_keyGoogle.Add("PLAY_GAMES_ACHIEVEMENT_ID_07");
            achievements_keyGoogle.Add("PLAY_GAMES_ACHIEVEMENT_ID_08");
            achievements_keyGoogle.Add("PLAY_GAMES_ACHIEVEMENT_ID_09");
            achievements_keyGoogle.Add("PLAY_GAMES_ACHIEVEMENT_ID_10");
            achievements_keyGoogle.Add("PLAY_GAMES_ACHIEVEMENT_ID_11");
          

            List<string> LeaderBoardKeyGoogle = new List<string>();

            LeaderBoardKeyGoogle.Add("PLAY_GAMES_LEADERBOARD_ID_01");
         
            

            socialmanager.InitializeGoogePlay(achievements_keyGoogle, LeaderBoardKeyGoogle);


            List<string> achievements_keyGameCenter = new List<string>();

            achievements_keyGameCenter.Add("com.aldezo.campaignclicker.toughday");
            achievements_keyGameCenter.Add("com.aldezo.campaignclicker.destroydebt");
            achievements_keyGameCenter.Add("com.aldezo.campaignclicker.edutainment");
            achievements_keyGameCenter.Add("com.aldezo.campaignclicker.takethewhitehouse");
            achievements_keyGameCenter.Add("com.aldezo.campaignclicker.landslide");
            achievements_keyGameCenter.Add("com.aldezo.campaignclicker.tenlandslides");
            achievements_keyGameCenter.Add("com.aldezo.campaignclicker.100landslides");
            achievements_keyGameCenter.Add("com.aldezo.campaignclicker.gevernator");
            achievements_keyGameCenter.Add("com.aldezo.campaignclicker.manwithnoname");
            achievements_keyGameCenter.Add("com.aldezo.campaignclicker.kingofcamelotjfk");
            achievements_keyGameCenter.Add("com.aldezo.campaignclicker.nixonstheone");
            

            List<string> LeaderBoardKeyGameCenter = new List<string>();

            LeaderBoardKeyGameCenter.Add("com.aldezo.campaignclicker.leaderboadlandslides");
            socialmanager.InitializeGameCenter(achievements_keyGameCenter, LeaderBoardKeyGameCenter);


            List<string> achievements_keySteam = new List<string>();



            achievements_keySteam.Add("com.aldezo.campaignclicker.toughday");
            achievements_keySteam.Add("com.aldezo.campaignclicker.destroydebt");
            achievements_keySteam.Add("com.aldezo.campaignclicker.edutainment");
            achievements_keySteam.Add("com.aldezo.campaignclicker.takethewhitehouse");
            achievements_keySteam.Add("com.aldezo.campaignclicker.landslide");
            achievements_keySteam.Add("com.aldezo.campaignclicker.tenlandslides");
            achievements_keySteam.Add("com.aldezo.campaignclicker.100landslides");
            achievements_keySteam.Add("com.aldezo.campaignclicker.gevernator");
            achievements_keySteam.Add("com.aldezo.campaignclicker.manwithnoname");
            achievements_keySteam.Add("com.aldezo.campaignclicker.kingofcamelotjfk");
            achievements_keySteam.Add("com.aldezo.campaignclicker.nixonstheone");
            
            // Steam gets an empty leaderboard list, so only its achievements are registered.
            List<string> LeaderBoardKeySteam = new List<string>();

            socialmanager.InitializeSteamAchievementsAndLeaderBoard(achievements_keySteam, LeaderBoardKeySteam);

        }


        /// <summary>
        /// Scans the whole list and adds the token only if it is absent, so this path never stores
        /// duplicates.
        /// </summary>
        internal static void AddLocalVallidReciept(string PTkn)
        {
           

            bool dp = false;

            for (int i = 0; i < PIDHistory.Count; i++)
            {
                if (PIDHistory[i] == PTkn)
                {
                    dp = true;
                }
            }

            if (dp == false)
            {
                PIDHistory.Add(PTkn);
            }
        }

        /// <summary>
        /// Returns true on the first match and, by default, removes that entry, so a token passes
        /// only once. Pass false to check without using it up.
        /// </summary>
        internal static bool CheckWasThisLocallyVallidated(string PID, bool RemoveNow = true)
        {
            for (int j = 0; j < PIDHistory.Count; j++)
            {
                if (PIDHistory[j] == PID)
                {
                   

                    if (RemoveNow == true)
                    {
                        PIDHistory.RemoveAt(j);
                    }

                    return true;
                }

            }

            return false;
        }


        /// <summary>
        /// Ends the current day. It takes the largest idle counter, works out how much to add to
        /// the score (capped at the next threshold), picks a branch by comparing that counter with
        /// two fixed limits, resets jobs, buildings and upgrades as the branch requires, clears the
        /// party, starts the next day, checks achievements and saves.
        /// </summary>
        public void DoAscension(bool Failed)
        {
            

            ulong TNum = 0;
           // The largest counter value decides both the branch and the achievement flags below.
           idlemathmanager.GetBiggestNumber(out TNum);

            int ScoreRecieved = 0;



            int coinsaddedtoscore;


            bool HasMadeLandSlide = false;
            bool HasAscendedToHallow = false;
            bool KeepsUpgrades = false;
            // Value read before anything is added, so SetAscencion can report the before and after
            // amounts.
            int VotesAtTime = life.GetVC(true);

            coinsaddedtoscore = stats.GetCoinsThisRun(this, out ScoreRecieved);

            int nts = life.GetNextThreshold(this);
            int curvps = life.GetVC(true);

            // Caps the gain so the total does not pass the next threshold. For example, with
            // threshold 100, current 90 and gain 25, the gain becomes 10.
            if ((curvps + coinsaddedtoscore) >= nts)
            {
                coinsaddedtoscore = nts - curvps;
            }


            this.vtimer.Asceneded();
            livestats.ShowPopUpFromBeingAway = false;

            stats.DoScore(this);

            // Higher tier: the day is recorded against partyselected before it is cleared further
            // down, jobs and buildings are always reset, and a leaderboard score is submitted only
            // when GetLS is positive. KeepsUpgrades stays false on this path, so upgrades are
            // rebuilt even when cooper is set.
            if (TNum >= 323214999)
                {
                  HasAscendedToHallow = true;


                stats.Addsc(partyselected,vtimer);
                 jobstatus.DoAscension();
                GeneraicJobOrAscendStuff();
                int gr = life.AddVC(coinsaddedtoscore, this);
                livestats.SetAscencion(coinsaddedtoscore, gr, VotesAtTime);

                int TC = stats.GetLS();

                if (TC > 0)
                {
                    socialmanager.SubmitScoreToLeaderboard(TC, 0, SocialManager.GetBestSocialTypeForThisPlatform());

                    livestats.HasSubmittedLBScoreThisSession = false;


                }







            }

            else
            {

                // Lower tier: reaching the second limit only flags a landslide for
                // JustCompletedDay; nothing goes to the leaderboard.
                if (TNum >= 161607499)
                {
                    HasMadeLandSlide = true;
                }



                jobstatus.DoAscension();


                // When cooper is set, buildings and idle counters are kept here and upgrades and
                // the cursor are kept below. It is cleared after this call, so it covers a single
                // ascension.
                if (!stats.cooper)
                {
                    GeneraicJobOrAscendStuff();
                }

                int gr = life.AddVC(coinsaddedtoscore, this);
                livestats.SetAscencion(coinsaddedtoscore, gr, VotesAtTime);

                KeepsUpgrades = stats.cooper;


            }

            // Rebuilds the upgrades and cursor from fresh objects, then revalidates the upgrades
            // against this player's state.
            if (KeepsUpgrades == false)
            {
                upgradestatus = new Upgrades();
                upgradestatus.AssignDataAfterLoading();
                upgradestatus.AssignDataAfterLoading();
                upgradestatus.FullyRevallidateAllUpgrades_OnlyCallOnce(this);
                cursor = new CursorVa();

            }

            stats.cooper = false;
            upgradestatus.CheckVisibility(this);

            // Clears the run's faction. GetPartySelected(true) still returns the previous one
            // through Temppartyselected.
            partyselected = MainCandidateSelect.Faction.None;


            Gameflags.tabtoshowremindertapOver = TABTYPE.None;
            Gameflags.ShowingArrowOnTab = false;
            Gameflags.PlayerSelectedFactionCandidate = MainCandidateSelect.Faction.None;

                stats.JustCompletedDay(HasAscendedToHallow, HasMadeLandSlide,this);

                // The second argument is true only when the higher tier ran and PopUpButtons.DS
                // was set. DS is then cleared, so it affects just this ascension.
                vtimer.SetNewDayTarget(this,(HasAscendedToHallow && GameWindow.UI.TextPopUp.PopUpBits.PopUpButtons.DS));
                GameWindow.UI.TextPopUp.PopUpBits.PopUpButtons.DS = false;
                this.vtimer.SetOffer(this);


            
                AcheivementData.CheckAllAchievements(this);

                Gameflags.UI_PremiumGoldIsActive = true;
                Gameflags.CountersAreOnScreen = true;

            // Saves at the end so the reset state is written straight away.
            this.SaveThisPlayer();

        }


        /// <summary>
        /// Sets the faction for a new run and mirrors it into the global flags. The intro is marked
        /// to show, and specials start fresh for the campaign.
        /// </summary>
        public void SelectParty(MainCandidateSelect.Faction _partyselected)
        {
            SetParty_SpecialCase(_partyselected);
            Gameflags.PlayerSelectedFactionCandidate = partyselected;
            livestats.IsNewPlay_ShowIntro = true;

            Gameflags.SetCurrentlyOnScreenFaction(partyselected);

            Temppartyselected = partyselected;

            Gameflags.ForceVallidateFaction_CheckDeactivateIfUsing = true;
        
            specials_active.StartNewCampaign(this);
        }



        /// <summary>
        /// Changing job drops building progress and idle counters through the same reset used by
        /// ascension.
        /// </summary>
        public void TakeNewJob(CampaignClicker.UIWindow.Jobs.JobData.JobType_Class jobtype)
        {
            this.jobstatus.TakeNewJob(jobtype);

            this.GeneraicJobOrAscendStuff();
        }



        /// <summary>
        /// Replaces the building status with a new instance, so every building count is lost. It
        /// then recomputes which buildings are unlocked and zeroes the idle counters.
        /// </summary>
        private void GeneraicJobOrAscendStuff()
        {

            buildingstatuses = new PlayerDir.BuildingStatus(this);
            buildingstatuses.VallidateWhichBuildingsAreUnlcked(this);
            idlemathmanager.ResetAllCountersToZero();
        }



        /// <summary>
        /// Per-frame tick. Flags, buildings, idle math and input update on every call. Income,
        /// subsystems, saving and server requests wait until buildings exist and a load or first
        /// save has finished. Purchases are handled last, outside that gate.
        /// </summary>
        public void UpdateGamePlayer(float DeltaTime, GalvoVio.Time.DateTimeManager datetimemanager, Server.ServerRequestManager serverrequester, Game1 game1)
        {


            Gameflags.UpdateGameFlags(this);



            // buildingstatuses stays null until SetUpAfterLoadingCSV or a load creates it.
            if (buildingstatuses != null)
            {
                buildingstatuses.UpdateBuildingStatus();
            }

            idlemathmanager.UpdateIdleMathManager();




            #region PreUpdate

            player.UpdatePlayer(DeltaTime);

            this.inputmap.UpdateInputMap(player.genericinput, DeltaTime, this);

            MouseWheelDrag = GalvoVio.Input.MouseStatus.ScrollWheelMovementThisFrame;
            MouseWheelDrag *= 0.3f;





            // Sign-in waits until the title screen exists and is then requested once.
            if (HasSignedIn == false)
            {
                if (CampaignClicker.TitleScreen.TitleScreenManager.HasBeenCreated)
                {
                    HasSignedIn = true;
                    socialmanager.SignInTo(SocialManager.GetBestSocialTypeForThisPlatform());


                }

            }


            #endregion



            // Keeps income and saving from running before the save file has been loaded or
            // created.
            if (buildingstatuses != null && HasCompletedFileLoad_OrMadeNewSave == true)
            {


              

                #region idle income

                bool HaveAwayMsg = false;
                // Runs when the live time manager reports a tick or an away message. An away
                // message takes the offline path; otherwise one second of income is credited.
                if (livetimemanager.UpdateLiveTimeManager(datetimemanager, out HaveAwayMsg)|| HaveAwayMsg == true)
                {

                    if (FlagSettings.BlockAutoGenerateCurrency == false)
                    {

                    
                        if (HaveAwayMsg == true)
                        {
                        bool dt_bt;
                        DateTime CurrentTime = datetimemanager.GetDateTimeNow(out dt_bt);

                       
                        DateTime TimeToSetSpecialsToOff = specials_active.GetEndTimeForMultiplier_CallAfterLoad();

                         
                        DateTime finaldate;
                        DateTime RecordTimeForsetTime;


                        ulong CoinsGenerate_BeforeInActive = 0;

                        // If a special multiplier was still running at the last poll, that stretch
                        // is credited separately, ending at the earliest of the special's end, now
                        // and the end of the next day. For example, with the last poll at 10:00,
                        // the special ending at 11:00 and now at 10:30, the window ends at 10:30.
                        if (TimeToSetSpecialsToOff > livetimemanager.TimeLastPolled)
                        {
                            if (TimeToSetSpecialsToOff > CurrentTime)
                            {

                                TimeToSetSpecialsToOff = CurrentTime;



                            }

                            if (TimeToSetSpecialsToOff > vtimer.GetEndOFNextDay())
                            {
                                TimeToSetSpecialsToOff = vtimer.GetEndOFNextDay();



                            }
                            CoinsGenerate_BeforeInActive = livetimemanager.DoCoinCalculationForBeingAway(buildingstatuses.GetCoinsgeneratedThisSecond_CallOnlyOncePerSecond(), datetimemanager, true, TimeToSetSpecialsToOff, out RecordTimeForsetTime, true);
                            
                            // Marks the returning special timer as applied once its stretch has
                            // been credited.
                            specials_active.JustApplieReturnTimer();



                        }

                        ulong CoinsGeneratedAfterRunOut;
                        

                        // Credits the whole away span up to the end of the next day. finaldate
                        // comes back through the out argument and is then used as the away time.
                        CoinsGeneratedAfterRunOut = livetimemanager.DoCoinCalculationForBeingAway(buildingstatuses.GetCoinsgeneratedThisSecond_CallOnlyOncePerSecond(), datetimemanager, true,vtimer.GetEndOFNextDay(), out finaldate);



                        CoinsGeneratedAfterRunOut += CoinsGenerate_BeforeInActive;

                        DateTime timeAway = finaldate;
                        // finaldate is compared against DateTime(0) plus two minutes, so it is
                        // treated as a span counted from year one. The away popup appears only for
                        // more than two minutes and a positive amount, and it marks a save as
                        // pending.
                        if (timeAway > new DateTime(0).AddMinutes(2) && CoinsGeneratedAfterRunOut > 0)
                        {
                            livestats.popuptoshowafterbeingaway = new PopUpData();
                            livestats.popuptoshowafterbeingaway.SetUpForTimeAway(finaldate, CoinsGeneratedAfterRunOut, this);
                            livestats.ShowPopUpFromBeingAway = true;

                            WaitingToSave = true;
                        }

                        // The combined offline amount is credited in one call. BlockGeneration is
                        // passed along with it.
                        idlemathmanager.AddGeneratedValue(CoinsGeneratedAfterRunOut, livestats.BlockGeneration);

                         

                    }
                    else
                    {
                            // Fetched once per tick, as the method name requires. Each active
                            // BuildingsX2 special adds another full copy; for example, 50 per
                            // second with two such specials credits 150.
                            ulong coinsThisSecond = buildingstatuses.GetCoinsgeneratedThisSecond_CallOnlyOncePerSecond();
                        



                            idlemathmanager.AddGeneratedValue(coinsThisSecond, livestats.BlockGeneration);

                            for (int i = 0; i < specials_active.activespecials.Count; i++)
                            {
                                if (specials_active.activespecials[i].specialtype == GameWindow.UI.Specials.SpecialType.BuildingsX2)
                                {
                                    idlemathmanager.AddGeneratedValue(coinsThisSecond, livestats.BlockGeneration);
                                }
                            }
                        }


                    }


                }

                #endregion



                // Subsystems update only after income, so they see this frame's totals.
                tweetcontainer.UpdateTweetsContainer(DeltaTime, this);
                factionpoints.UpdatePlayerFactionPoints();
                jobstatus.UpdateJobStatus(this);
                upgradestatus.UpdateUpgrades();
                specials_active.UpdateActiveSpecials(DeltaTime, this);
                socialmanager.UpdateSocialManager();

                vtimer.UpdateTimeUntilEndOfDay();


                #region Save

                SaveTimer += DeltaTime;
                // Saves only when more than ten seconds have passed, a save is pending and the
                // load has been tried.
                if (SaveTimer > 10f)
                {
                    if (WaitingToSave == true)
                    {


                        if (HasTriedToLoad == true)
                        {


                            SaveTimer = 0;
                            SaveThisPlayer();



                            WaitingToSave = false;
                        }

                    }
                }


                #endregion


                livestats.UpdateLiveStats(this);

                // Sends stats commits to the server only when stats flags that one is needed.
                if(stats.commits.HasToCommit)
                {
                    stats.commits.DoCo(serverrequester,this);
                }


                // Requests global scores on every frame while the static flag is set.
                if (PlayerDir.LiveStats.WantToGetPoll)
                {
                    serverrequester.GetGlobalScores();  
                }
            }

          
            #region IAPStuff

            // Runs once per signal, whether or not the game has loaded.
            if (x_ == true)
            {
                x_ = false;



               try{

                // Finds SKU's index in the identifier list and stores its negation. Indexes 3 and
                // 4 also set the offer type. If the scan throws, the exception is swallowed and
                // whatever MinuBys holds at that point decides what follows.
                for (int i = 0; i < Spring.IAPHandling.IAPIdentifiers.IAPSKUList.Count; i++)
                {
                   

                    if (Spring.IAPHandling.IAPIdentifiers.IAPSKUList[i] == SKU)
                    {
                        MinuBys = -i;

                        if (i == 3)
                        {
                            PlayerDir.VoteTimer.offertype = PlayerDir.OneTimeOfferType.Bill_And_Palin;
                        }
                        else if (i == 4)
                        {
                              
                            PlayerDir.VoteTimer.offertype = PlayerDir.OneTimeOfferType.Eagle;
                        }

                    }
                }
                }
                catch{
               }





                // No match leaves MinuBys at 1, so nothing is applied. Otherwise the index is
                // restored and MinuBys is reset to 1 before the purchase is handled.
                if (MinuBys <= 0)
                {
                   MinuBys = -MinuBys;

                    int g = MinuBys;
                    MinuBys = 1;


                    bool SaveGameNow = true;

                    PopUpData pp = new PopUpData();

                    // Cases 0 to 2 pass -2, -6 and -10 to AddFrompurchase and show success popups
                    // with 1, 3 and 5. Cases 3 and 4 pass -20, show 10 and complete the offer, and
                    // case 3 also unlocks two candidates when the offer type is Bill_And_Palin.
                    // Case 5 sets cooper for the next ascension and skips the save. Case 6 closes
                    // the open popup and calls DoToggleBoggle.
                    switch (g)
                    {
                        case 0:
                            life.AddFrompurchase(-2);
                            stats.IAPMade(0);
                            pp.SetForPurchaseSuccess(1);
                            break;
                        case 1:
                            life.AddFrompurchase(-6);
                            stats.IAPMade(1);
                            pp.SetForPurchaseSuccess(3);



                            break;
                        case 2:
                            life.AddFrompurchase(-10);
                            stats.IAPMade(2);
                            pp.SetForPurchaseSuccess(5);
                            break;
                        case 3:
                            life.AddFrompurchase(-20);

                            stats.IAPMade(3);
                            pp.SetForPurchaseSuccess(10, false, true);


                            switch (PlayerDir.VoteTimer.offertype)
                            {
                                case OneTimeOfferType.Bill_And_Palin:
                                    candidateinfo.ULThisCharacter(Candidate.BILLCLINTON_Democrat,this,true);
                                    candidateinfo.ULThisCharacter(Candidate.sarahpalin_republican, this, true);
                                
                                    break;
                            }

                            vtimer.PlayerMadePurchaseOfOffer(this);



                            break;
                        case 4:
                            life.AddFrompurchase(-20);

                            stats.IAPMade(4);


                            pp.SetForPurchaseSuccess(10,false,true);


                            vtimer.PlayerMadePurchaseOfOffer(this);
                            break;
                        case 5:
                            stats.IAPMade(5);

                            pp.SetForPurchaseSuccess(-1,true);

                            stats.cooper = true;
                            SaveGameNow = false;
                            break;

                        case 6:
                            stats.IAPMade(6);

                            GameWindow.TextPopUp.TextPopUpManager.ClosePopUpWindow();

                            pp.SetForPurchaseSuccess(-1,true);

                               stats.DoToggleBoggle();

                            break;
                    }






                    // Shows the result popup, then recomputes coins per second so a purchase that
                    // changes the rate takes effect at once.
                    GameWindow.TextPopUp.TextPopUpManager.ActivatePopUp(pp); 
                    buildingstatuses.VallidateCoinsPerSecond(this);
                    if (SaveGameNow == true)
                    {
                        SaveThisPlayer();
                    }
                }

            }


            #endregion
        }



        /// <summary>
        /// Hands the social manager a pass after the base draw, with the graphics device.
        /// </summary>
        public void UpdateAfterbaeeDraw(GraphicsDevice graphicsDevice)
        {

            socialmanager.UpdateAfterBaseDraw(graphicsDevice);
        }

        /// <summary>
        /// Must run once after CSV data has loaded and before the periodic save can fire. When no
        /// save is loaded, it writes a fresh save, which also sets
        /// HasCompletedFileLoad_OrMadeNewSave, and on Steam it switches to fullscreen at the
        /// display's resolution. When a save is loaded, it recomputes coins per second and restores
        /// flags from it. Both paths load the config, then upgrades are revalidated once.
        /// </summary>
        public void SetUpAfterLoadingCSV(GraphicsDeviceManager graphics, GraphicsDevice _GraphicsDevice)
        {
            SpringTwitter.TwitterManager.Initialize("TWITTER_CONSUMER_KEY", "TWITTER_CONSUMER_SECRET", "TWITTER_ACCESS_TOKEN", "TWITTER_ACCESS_TOKEN_SECRET");



            // Creates buildings first so the fresh-save path has them; a successful load replaces
            // them with its own instance.
            buildingstatuses = new PlayerDir.BuildingStatus(this);
            buildingstatuses.VallidateWhichBuildingsAreUnlcked(this);






            jobstatus.SetUpAfrerLoadingCSV();




            if (LoadThisPlayer(graphics,_GraphicsDevice) == false)
            {
                SaveThisPlayer();
       

                   ConfigReader.LoadConfig(this);


                if (FlagSettings.IsSteamVersion == true)
                {
                    graphics.IsFullScreen = true;
                  graphics.PreferredBackBufferWidth = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width;
                    graphics.PreferredBackBufferHeight = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height;
                }
            }
            else
            {
                buildingstatuses.VallidateCoinsPerSecond(this);

                Gameflags.SetGameFlagsAfterLoad(this);
                ConfigReader.LoadConfig(this);


            }
            HasTriedToLoad = true; 


            GameWindow.Characters.King.KingDialogueReader.SetUpKingDialogueReader(this);


            upgradestatus.AssignDataAfterLoading();
           upgradestatus.FullyRevallidateAllUpgrades_OnlyCallOnce(this);
        }




        /// <summary>
        /// Clears the click and confirm flags, then the underlying touch input, including drag when
        /// asked.
        /// </summary>
        public void EmptyTouchInput(bool AlsoRemoveDrag = false)
        {
            inputmap.AnyClick_PC = false;
            inputmap.ConfirmButtonPressed = false;
            player.touchinput.EmptyTouchInput(AlsoRemoveDrag);
        }





        /// <summary>
        /// Acts only when the main screen is offset. Landscape drops taps to the right of the
        /// offset's X, and portrait drops taps below the reference height plus the offset's Y, by
        /// moving them to -10000. For example, with offset X 800, a landscape tap at X 900 is
        /// dropped.
        /// </summary>
        public void ClearInputInGameWindow()
        {
            if (UIWindow.MobileUIHeightManager.MainScreenOffset != Vector2.Zero)
            {
                inputmap.AnyClick_PC = false;
                if (Orientation.IsLandscape == true)
                {
                    for (int i = 0; i < player.touchinput.ReleaseTapArray.Length; i++)
                    {
                        if (player.touchinput.ReleaseTapArray[i].X > UIWindow.MobileUIHeightManager.MainScreenOffset.X)
                        {
                            player.touchinput.ReleaseTapArray[i] = new Vector2(-10000);
                        }
                    }

                    for (int i = 0; i < player.touchinput.MultiTouchTapArray.Length; i++)
                    {
                        if (player.touchinput.MultiTouchTapArray[i].X > UIWindow.MobileUIHeightManager.MainScreenOffset.X)
                        {
                            player.touchinput.MultiTouchTapArray[i] = new Vector2(-10000);
                        }
                    }

                }
                else
                {
                    for (int i = 0; i < player.touchinput.ReleaseTapArray.Length; i++)
                    {
                        if (player.touchinput.ReleaseTapArray[i].Y > Galvovio.ReferenceScreenRes.Y + UIWindow.MobileUIHeightManager.MainScreenOffset.Y)
                        {
                            player.touchinput.ReleaseTapArray[i] = new Vector2(-10000);
                        }
                    }

                    for (int i = 0; i < player.touchinput.MultiTouchTapArray.Length; i++)
                    {
                        if (player.touchinput.MultiTouchTapArray[i].Y > Galvovio.ReferenceScreenRes.Y + UIWindow.MobileUIHeightManager.MainScreenOffset.Y)
                        {
                            player.touchinput.MultiTouchTapArray[i] = new Vector2(-10000);
                        }
                    }

                }
            }
        }


        /// <summary>
        /// Only candidates whose unlock type is UseVoteCoins can be unlocked here. The cost is the
        /// sum of both cost values; for example, 30 plus 20 with a balance of 60 spends 50 and
        /// unlocks. Achievements are checked only when the unlock succeeds.
        /// </summary>
        public bool tryToUnlockCandidate(Candidate candidate)
        {
            bool UnlockIfTrue = false;

            ulong PossibleVCFirstCost = 0;
            ulong PossibleVCSecondCost = 0;


            CandidateUnlockType ScrappedForStrings = CandidateData.GetCandidateUnlock(candidate, ref PossibleVCFirstCost, ref PossibleVCSecondCost);


            ulong CGDll = PossibleVCFirstCost + PossibleVCSecondCost;


            int s_vc = life.GetVC(false);

            if (ScrappedForStrings == CandidateUnlockType.UseVoteCoins)
            {


                if ((ulong)s_vc >= CGDll)
                {



                    if (life.SpendV((int)CGDll) == true)
                    {


                        Gameflags.UpdateMultiplierStuff = true;

                        UnlockIfTrue = candidateinfo.ULThisCharacter(candidate, this, true);


                    }


                }

            }




            if (UnlockIfTrue == true)
            {
                AcheivementData.CheckAllAchievements(this);
            }

            return UnlockIfTrue;

        }





        /// <summary>
        /// Returns true only when loading is enabled and the main save exists. Sections must be
        /// read in exactly the order SaveThisPlayer writes them, because the reader is sequential.
        /// </summary>
        public bool LoadThisPlayer(GraphicsDeviceManager graphics,GraphicsDevice _GraphicsDevice)
        {
            bool RetVar = false;

            if (FlagSettings.LoadSave == true)
            {


                if (GalvoVio.Reader.DoesFileExist(FileNameForSave))
                {
                    GalvoVio.Reader r = new GalvoVio.Reader(FileNameForSave,FlagSettings.SaveIsEncrypted);
                    int saveVersion = 0;
                    // The version comes first, and the gates below compare against it.
                    r.ReadInt("p",ref saveVersion);

                    playerstats.LoadPlayerStats(r);
                   
                    jobstatus.LoadJobState(r);
                    cursor.LoadCursorVa(r);
                    idlemathmanager.LoadIdleMathManager(r);


                    livetimemanager.LoadLiveTimeManager(r);
                    // Loading faction points writes partyselected by reference.
                    // SetParty_SpecialCase then copies it into the remembered faction.
                    factionpoints.LoadPlayerFactionPoints(r, ref partyselected);

                    SetParty_SpecialCase(partyselected);

                    // A new BuildingStatus replaces the one made before loading, so only the
                    // loaded state remains.
                    buildingstatuses = new PlayerDir.BuildingStatus(this);
                    buildingstatuses.LoadBuildingManager(r, this);

                   
                    upgradestatus.LoadUpgrades(r);
                    achievements.LoadAchievements(r);

                    specials_active.Loadactivespecials(r);

                    tutorialstate.LoadTutorialsComplete(r);

                    life.LoadLife(r);

                    stats.LoadFlag(r);
                    vtimer.LoadVtimer(r);

                    settings.LoadSettings(r);


                    signindata.LoadSigningData(r);



                    // Saves older than version 4 keep tweets inside the main file; newer ones use
                    // the separate tweet file read below.
                    if (saveVersion < 4)
                    {
                        tweetcontainer.LoadTweets(r, saveVersion);
                    }

                    #region  Vall
                    // Later sections are read only when the file is new enough. For example, a
                    // version 3 file reads LoadStatsV1, the candidate info and second life
                    // section, and LoadTwo and LoadVThree, then stops before LoadVFour.
                    if (saveVersion > 0)
                    {
                        stats.LoadStatsV1(r);

                    }
                    if(saveVersion > 1)
                    {
                        candidateinfo.LoadCandidateInfo(r);
                        life.LoadLifeTwo(r);
                    }
                    if (saveVersion > 2)
                    {
                        stats.LoadTwo(r);
                        candidateinfo.LoadVThree(r);
                    }
                    if (saveVersion > 3)
                    {
                        settings.LoadVFour(r);
                    }
                    if(saveVersion > 4)
                    {
                        candidateinfo.LoadVFive(r);
                    }
                    if(saveVersion > 5)
                    {
                        scorehistory.LoadScoreHistory(r, saveVersion);
                    }
                    if (saveVersion > 6)
                    {
                        stats.LoadSeven(r);
                    }
                    if(saveVersion > 7)
                    {
                        vtimer.LoadV8(r);
                    }
                    if(saveVersion > 8)
                    {
                        stats.LoadNine(r);
                    }
                    if(saveVersion > 12)
                    {
                        socialmanager.LoadSocialManager(r);
                    }
                    if (saveVersion > 13)
                    {
                        stats.LoadV14(r);
                    }
                    if (saveVersion > 14)
                    {
                        stats.LoadV15(r);
                    }
                    if (saveVersion > 15)
                    {
                        stats.LoadV16(r);
                    }
                    // Replaces the static receipt list with the saved count of tokens.
                    if (saveVersion > 16)
                    {
                        int lp = 0;
                        r.ReadInt("p", ref lp);


                        
                        PIDHistory = new List<string>();
                        for (int i = 0; i < lp; i++)
                        {
                            string pid = "";
                            r.ReadString("p", ref pid);
                            PIDHistory.Add(pid);
                        }
                    }
                    if (saveVersion > 17)
                    {
                        stats.Load18(r);
                    }
                    if (saveVersion > 18)
                    {
                        playerstats.LoadV19(r);
                    }
                    #endregion

                    // Post-load setup runs only after every section has been read, so it sees the
                    // restored state.
                    vtimer.SetOffer(this);


                    

                    // When CanUseGull is true, an EagleReady special is added with -1.
                    if (vtimer.CanUseGull() == true)
                    {
                        specials_active.AddSpecial(GameWindow.UI.Specials.SpecialType.EagleReady, -1, this);
                    }

                

                    buildingstatuses.VallidateWhichBuildingsAreUnlcked(this);

                    buildingstatuses.CallAtEndOfLoad(this);

                    MediaPlayer.Volume = Audio.MusicManager.MusicVol;

                    RetVar = true;
                    livestats.IsNewPlay_ShowIntro = false;
                    HasCompletedFileLoad_OrMadeNewSave = true;
                    // Successful loads mark the file as done, suppress the new-play intro and turn
                    // taps off.
                    Gameflags.AllowsTaps = false;


                    // The vote timer's ID is kept in a second file with its own reader.
                    r = new GalvoVio.Reader("Cmpfle",FlagSettings.SaveIsEncrypted);

                    vtimer.LoadVID(r);

                    // Unlocks the starting candidates again after loading, using the default
                    // argument.
                    candidateinfo.ULThisCharacter(Candidate.bernieSanders_Democrat, this);
                    candidateinfo.ULThisCharacter(Candidate.tedcruzbaconmachinegun_republican, this);

                    ScreenResolutionManager.SetNewSCreenresolution(graphics, this, _GraphicsDevice);

                }

                // The tweet file is read with its own version number, separate from the main save.
                if (GalvoVio.Reader.DoesFileExist(FileNameForTwitterSave))
                {
                    var tweetReader = new GalvoVio.Reader(FileNameForTwitterSave, FlagSettings.SaveIsEncrypted);
                    int tweetSaveVersion = 0;
                    tweetReader.ReadInt("p",ref tweetSaveVersion);
                    tweetcontainer.LoadTweets(tweetReader,tweetSaveVersion);
                }


                // Achievements are rechecked whenever loading is enabled, even when no save
                // exists.
                AcheivementData.CheckAllAchievements(this);




            }

            return RetVar;
        }




        

        /// <summary>
        /// Saves on exit only when something worth keeping exists (a built FlyerPrinting_CC or a
        /// completed day) and loading or a first save has finished.
        /// </summary>
        public void SaveOnExit()
        {
            if (buildingstatuses.GetNumberBuilt(CampaignClicker.UIWindow.Buildings.BuildingData.BuildingType.FlyerPrinting_CC) != 0 || stats.GetDaysCompleted() != 0)
            {
                if (HasCompletedFileLoad_OrMadeNewSave == true)
                {
                    SaveThisPlayer();
                }

            }
        }

        /// <summary>
        /// Writes the version, then every section in the order LoadThisPlayer reads them. Versioned
        /// sections are written unconditionally, so each save has the current layout. A second file
        /// then gets the vote timer ID, and the tweet file is written only when flagged. The
        /// completion flag is set even when saving is disabled.
        /// </summary>
        public void SaveThisPlayer()
        {
            if (FlagSettings.SaveGame == true)
            {
                var writer = new GalvoVio.Writer(FileNameForSave,FlagSettings.SaveIsEncrypted);




                // The loader's version gates compare against this number, so a new section needs
                // both a higher version here and a matching gate in LoadThisPlayer.
                writer.WriteInt("p", Game1.VersionNumber);
          
                playerstats.SavePlayerStats(writer);
 
           
                jobstatus.SaveJobState(writer);
                cursor.SaveCursorVa(writer);



                idlemathmanager.SaveIdleMathManager(writer);

                livetimemanager.SaveLiveTimeManager(writer);

                factionpoints.SavePlayerFactionPoints(writer, partyselected);



                buildingstatuses.SaveBuildingManager(writer);


               
                upgradestatus.SaveUpgrades(writer);

                achievements.SaveAchievements(writer);

           

                specials_active.Saveactivespecials(writer);

                tutorialstate.SaveTutorialsComplete(writer);

                life.SaveLife(writer);

                stats.SaveStats(writer);

                vtimer.SaveVTimer(writer);

                settings.SaveSettings(writer);





                signindata.SaveSigningData(writer);

                #region Saveversions
                stats.SaveStatsV1(writer);

                

                candidateinfo.SaveCandidateInfo(writer);

                life.SaveLifeTwo(writer);

                stats.SaveTwo(writer);

                candidateinfo.SaveVthree(writer);

                settings.SaveVFour(writer);
 
                candidateinfo.SaveVFive(writer);        

                scorehistory.SaveScoreHistory(writer);

                stats.SaveSeven(writer);

                vtimer.SaveV8(writer);

                stats.SaveNine(writer);

                socialmanager.SaveSocialManager(writer);


                stats.SaveV14(writer);

                stats.SaveV15(writer);

                stats.SaveV16(writer);


                // The count goes before the tokens, matching the loader's version-17 section that
                // reads a count and then that many strings.
                writer.WriteInt("p", PIDHistory.Count);

                for (int i = 0; i < PIDHistory.Count; i++)
                {
                  
                    writer.WriteString("p", PIDHistory[i]);
                }




                stats.Save18(writer);


                playerstats.SaveV19(writer);

                #endregion

                // The second Close argument is 1048576, and the same value is used for each file
                // below.
                writer.Close(1048576);



                writer = new GalvoVio.Writer("Cmpfle", FlagSettings.SaveIsEncrypted);

                vtimer.SaavevID(writer);

                writer.Close(1048576);






                // The flag is cleared before the tweet file is written.
                if (TweetListContainer.HasTweetsToSave == true)
                {
                    TweetListContainer.HasTweetsToSave = false;
                    writer = new GalvoVio.Writer(FileNameForTwitterSave, FlagSettings.SaveIsEncrypted);

              
                    writer.WriteInt("p", Game1.VersionNumber);
                    tweetcontainer.SaveTweets(writer);

                    writer.Close(1048576);
                }

            }

            HasCompletedFileLoad_OrMadeNewSave = true;

        }



        public void AssignFailedOrderList(List<List<string>> orderIDs)
        {
        }

        /// <summary>
        /// Returns null, so callers must handle a null result.
        /// </summary>
        public List<List<string>> GetFailedOrderIDs()
        {
            return null;
        }
    }
}
