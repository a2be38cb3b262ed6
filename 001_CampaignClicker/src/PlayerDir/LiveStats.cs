/*
 * Per-frame bookkeeping for the HUD and milestone pop-ups, driven by UpdateLiveStats. Just after
 * candidate select it shows any queued away or ascension pop-up, or a new-upgrade pop-up after a
 * landslide. With no score and no flyer printing built, it also grants a start from
 * TotalSilverCoinsCollected. On currency changes it advances player.stats.CurrentObjective past
 * passed targets, queues at most one objective pop-up, and rebuilds the percentage and remaining
 * strings. The static fields are shared by all instances.
 */
using System;
using System.Linq;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.AdvertGames;
using CampaignClicker.UIWindow.Buildings.BuildingData;
using CampaignClicker.Server;
using CampaignClicker.PlayerDir.TwitterDir;
using CampaignClicker.Audio;
using GalvoVio.Text;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.Objectives;
using CampaignClicker.GameWindow.Time;
using GalvoVio;
using CampaignClicker.TitleScreen;

namespace CampaignClicker.PlayerDir
{
    class LiveStats
    {
        public float LandslideProgress = 0;
        public string LandslideProgressPercent_AsString = "0";
        public bool IsNewPlay_ShowIntro;
        public bool IsLessThanTarget = true;
        internal static ScoreHolder[] Globalscores;
        
        internal static ServerRequestErrorType LeaderBoardError = ServerRequestErrorType.Unnasigned_None;
        internal static bool WantToGetPoll = true;
        internal static DateTime timeForNextCheck;
        internal static bool JustGotGlobalScores = false;

        public string RemainingString;

        public bool JustAscended;
        public int CoinsJustGotted;
        public int NewMultsEarned;
        public int CoinsPlayerHasBeforeEarning;

        public bool BlockGeneration;

        public PopUpData popuptoshowafterbeingaway;
        public bool ShowPopUpFromBeingAway;


        public PopUpData popuptoshowafterAscend;
        public bool ShowPopUpFromBAscend;

        public int BuildingPurchasedThisSession;

        public bool HasSubmittedLBScoreThisSession;

        /// <summary>
        /// Zero means the target has not been fetched yet; it is fetched again on the next currency
        /// update.
        /// </summary>
        ulong NextObjectiveScore;
        PopUpData popupfornewObjective;
        bool SHowObjectiveReached;
        /// <summary>
        /// Records the grant made on leaving candidate select. Objectives passed only because of
        /// that grant are advanced without a pop-up.
        /// </summary>
        public ulong AutoGiveValue;

        bool WaitingToShowWorldObjective;
        DateTime timeoflastobjectivepopup;

        internal static bool CandidateSelectJustExited = false;

        public LiveStats()
        {
            timeoflastobjectivepopup = new DateTime();
        }

        public void SetAscencion(int NewCoinsEarned, int _NewMultsEarned, int _CoinsPlayerHasBeforeEarning)
        {
            // A default DateTime is far in the past, so the first objective pop-up after ascending
            // is not held back by the one-minute limit.
            timeoflastobjectivepopup = new DateTime();
            WaitingToShowWorldObjective = false;

            AutoGiveValue =0;
            SHowObjectiveReached = false;
            NextObjectiveScore = 0;
            CoinsPlayerHasBeforeEarning = _CoinsPlayerHasBeforeEarning;
            NewMultsEarned = _NewMultsEarned;
            CoinsJustGotted = NewCoinsEarned;
            JustAscended = true;
        }

        /// <summary>
        /// Always returns 5, the sum 2 + 3.
        /// </summary>
        public int GetBoostAuto()
        {
            int clicker = 2;
            int printing = 3;
            return clicker + printing;
        }


        public void UpdateLiveStats( Player player)
        {
            if ( CandidateSelectJustExited == true)
            {
                // The flag is cleared unless a landslide is pending or the upgrade-multiplier
                // pop-up is showing; in those cases this block runs again on later frames.
                if (Gameflags.PlayerJustEarnedLandSlide == false)
                {
                    if (TextPopUpManager.GetPopUpType() != PopUpType.UpgradePowerUpMultiplier )
                    {
                        CandidateSelectJustExited = false;
                    }
                }

                // The away pop-up takes precedence over the ascension pop-up and is shown once,
                // then cleared.
                if (ShowPopUpFromBeingAway)
                {

                    CandidateSelectJustExited = false;

                    if (popuptoshowafterbeingaway != null)
                    {
                        TextPopUpManager.ActivatePopUp(popuptoshowafterbeingaway);
                    }
                    popuptoshowafterbeingaway = null;
                    ShowPopUpFromBeingAway = false;
                }

                else if (ShowPopUpFromBAscend)
                {
                    // With a landslide pending, this waits until no pop-up is active, keeps the
                    // flag set, and shows any newly unlocked upgrade. The ascension pop-up follows
                    // on a later frame through the branch below, once PlayerJustEarnedLandSlide is
                    // false.
                    if (Gameflags.PlayerJustEarnedLandSlide)
                    {
                        if (TextPopUpManager.GetPopUpIsActive() == false)
                        {
                            CandidateSelectJustExited = true;
                            Gameflags.PlayerJustEarnedLandSlide = false;

                            int maxnumb;
                            BuildingType buildingtypex = Upgrades.GetNewUpgradeUnlocked_CallOnStartingGameAFterLandslideToShowNewUnlocks(out maxnumb, player);

                            if ( buildingtypex != BuildingType.None)
                            {
                                PopUpData data = new PopUpData();
                                data.SetUpForNewUpgradePowerUpMultiplierUnlocked(buildingtypex, maxnumb);
                                TextPopUpManager.ActivatePopUp(data);
                            }
                        }
                    }
                    else if (TextPopUpManager.GetPopUpIsActive() == false)
                    {
                        CandidateSelectJustExited = false;
                        if (popuptoshowafterAscend != null)
                        {
                            TextPopUpManager.ActivatePopUp(popuptoshowafterAscend);
                        }
                        popuptoshowafterAscend = null;
                        ShowPopUpFromBAscend = false;
                    }
                }

                ulong HighestScore = 0;
                player.idlemathmanager.GetBiggestNumber(out HighestScore);
                int NumberOfPrinting = player.buildingstatuses.GetNumberBuilt(BuildingType.FlyerPrinting_CC);
                // The grant happens only with no score and no flyer printing built, and it repeats
                // on every frame while the flag stays set and those conditions hold.
                if (HighestScore == 0 && NumberOfPrinting == 0)
                {
                    bool validate = false;
                    int PV = player.life.TotalSilverCoinsCollected.GetvallidateValue(ref validate);
                    if (validate && PV > 0)
                    {
                        ulong multiplier = 2;
                        // Example: PV 3 gives 3 × 500 × 2 = 3000.
                        AutoGiveValue = (ulong)PV * 500 * multiplier;
                        player.idlemathmanager.AddValueFromOtherSource((ulong)PV * 500 * multiplier, false);
                    }
                }

            }

            if (player.idlemathmanager.CurrencyJustUpdated)
            {

                ulong HighestScore = 0;
                player.idlemathmanager.GetBiggestNumber(out HighestScore);

                if (HighestScore >= Gameflags.GetPopulationOfAmerica())
                {
                    LandslideProgress = HighestScore / Gameflags.GetPopulationOfAmerica();

                }
                else
                {
                    LandslideProgress = ((float)HighestScore) / Gameflags.GetPopulationOfAmerica();
                }

                // The target is fetched only once an objective index is non-negative.
                if ( NextObjectiveScore == 0 && player.stats.CurrentObjective >= 0 )
                {
                    NextObjectiveScore = ObjectiveData.GetCurrentTargetValue(player);
                }
                
                if (player.stats.CurrentObjective >= 0 && WaitingToShowWorldObjective == false)
                {
                    // Objective checks are skipped while any of these is active or pending: an
                    // advert game, day results, the away or ascension pop-ups, or HasAC.
                    if (HighestScore > NextObjectiveScore
                        && AdvertGameManager.AdvertGameIsActive == false && Gameflags.DayIsCompleteTryingToShowResults == false &&
                        ShowPopUpFromBeingAway == false && ShowPopUpFromBAscend == false && player.specials_active.HasAC() == false && WaitingToShowWorldObjective == false)
                    {

                        bool ambush = false;
                        bool msgrecived = false;
                        // One update can advance through several objectives. It stops at the end
                        // of the list, when the next target is 0, or after passing "California".
                        // Each objective passed builds a fresh pop-up, so only the last one
                        // survives.
                        while (HighestScore > NextObjectiveScore && ambush == false && WaitingToShowWorldObjective == false && player.stats.CurrentObjective < ObjectiveData.objectiveentries.Count)
                        {
                            // If the automatic grant alone covers the score, the objective
                            // advances silently.
                            if (AutoGiveValue >= HighestScore)
                            {
                                player.stats.CurrentObjective++;
                            }
                            else
                            {
                                SHowObjectiveReached = true;
                                msgrecived = true;
                                popupfornewObjective = new PopUpData();
                                // The pop-up is built before CurrentObjective is incremented.
                                popupfornewObjective.SetForObjective(player);
                                player.stats.CurrentObjective++;
                                if (player.stats.HighestObjectiveReached < player.stats.CurrentObjective)
                                {
                                    player.stats.HighestObjectiveReached = player.stats.CurrentObjective;
                                }

                                // CurrentObjective - 1 is the objective that was just passed.
                                if (ObjectiveData.objectiveentries[player.stats.CurrentObjective - 1].Name == "California")
                                {
                                    WaitingToShowWorldObjective = true;
                                    msgrecived = true;
                                }
                            }
                            NextObjectiveScore = ObjectiveData.GetCurrentTargetValue(player);

                            if (NextObjectiveScore == 0)
                            {
                                ambush = true;
                            }

                        }

                        // At most one objective pop-up is allowed per minute. Within a minute of
                        // the last one, the pending pop-up is dropped, although CurrentObjective
                        // has still advanced.
                        if (msgrecived)
                        {
                            if (DateTime.UtcNow > timeoflastobjectivepopup.AddMinutes(1))
                            {
                                timeoflastobjectivepopup = DateTime.UtcNow;
                            }
                            else
                            {
                                SHowObjectiveReached = false;
                            }
                        }
                    }
                }


                // The pop-up shows only when no other pop-up, the title screen, HasAC or an advert
                // game is active, and a save is requested with it.
                if ( SHowObjectiveReached && ConfigReader.BlockMILESTONEMessages == false &&
                    TextPopUpManager.GetPopUpIsActive() == false && TitleScreenManager.TitleSCreenIsActive == false
                    && player.specials_active.HasAC() == false && AdvertGameManager.AdvertGameIsActive == false )
                {
                    WaitingToShowWorldObjective = false;
                    player.WaitingToSave = true;
                    TextPopUpManager.ActivatePopUp(popupfornewObjective);
                    SHowObjectiveReached = false;
                }

                ////////////////////
                ///hud percentages
                LandslideProgress = (LandslideProgress * 100);

                // numbertoModDevideR scales the percent to an integer and maxOfCharacters is the
                // number of decimal places. Examples: 12.345 becomes "123" and then "12.3"; 0.05
                // becomes "5", padded to "0.0", then "0.05"; 0.5 becomes "0.5".
                float numbertoModDevideR = 10;
                int maxOfCharacters = 1;

                if (LandslideProgress < .1)
                {
                    maxOfCharacters = 2;
                    numbertoModDevideR = 100;
                }
                if (LandslideProgress < .01)
                {
                    maxOfCharacters = 3;
                    numbertoModDevideR = 1000;
                }
                // At 100 or more, the scale is 1 with no decimal places, so the loop below never
                // inserts a point.
                if (LandslideProgress >= 100)
                {
                    maxOfCharacters = 0;
                    LandslideProgressPercent_AsString = "" + LandslideProgress;
                    numbertoModDevideR = 1;
                }
                
                string strdata = "" + (int)(LandslideProgress * numbertoModDevideR);

                LandslideProgressPercent_AsString = "";


                if ( strdata.Length < maxOfCharacters)
                {
                    LandslideProgressPercent_AsString = "0.";
                    for ( int i = 0; i < maxOfCharacters - strdata.Length; i++)
                    {
                        LandslideProgressPercent_AsString += "0";
                    }
                }

                for (int i = 0; i < strdata.Length; i++)
                {
                    if ( i == ( strdata.Length - maxOfCharacters))
                    {
                        if ( LandslideProgressPercent_AsString.Length == 0)
                        {
                            LandslideProgressPercent_AsString = "0";
                        }
                        LandslideProgressPercent_AsString +=".";
                    }
                    LandslideProgressPercent_AsString += strdata[i].ToString();
                }

                // Below 0.001 percent, the string shows "<0.001" if there is any score at all, and
                // "0" otherwise.
                if (LandslideProgress < .001f)
                {
                    if ( HighestScore > 0)
                    {
                        LandslideProgressPercent_AsString = "<0.001";
                    }
                    else
                    {
                        LandslideProgressPercent_AsString = "0";
                    }
                }

                IsLessThanTarget = false;
                // RemainingString is updated only while below the target; once the target is
                // reached it keeps its last value.
                if (HighestScore < Gameflags.GetPopulationOfAmerica())
                {
                    IsLessThanTarget = true;

                    RemainingString = "" + (Gameflags.GetPopulationOfAmerica() - HighestScore);
                    RemainingString = StringUtils.FormatNumberWithCommas(RemainingString);
                }

            }
        }
    }
}
