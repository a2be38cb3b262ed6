/*
 * Fills in the heading, body text, button set, size and type of the game's text pop-ups. Each
 * Set... method handles one situation and writes into the same public fields of a PopUpData
 * instance, which the pop-up code then reads. A setter overwrites only the fields it names, so a
 * fresh instance keeps the constructor's defaults for the rest, and a reused instance keeps
 * whatever an earlier setter left. Many setters read live values from Player, static data tables
 * and FlagSettings.IsSteamVersion, and some have side effects: playing sounds, granting votes, or
 * upper-casing shared objective names. Two static fields carry the job picked in
 * SetUpPoUpForJobProgress into a later SetPopUpForConfirmTakeJob, and the cost stored by
 * SetUpPoUpForUpgrade is read back through GetCost.
 */
using System;
using CampaignClicker.Achievements;
using CampaignClicker.Audio;
using CampaignClicker.GameWindow.UI.Specials;
using CampaignClicker.GameWindow.UI.TextPopUp.PopUpBits;
using CampaignClicker.Localization;
using CampaignClicker.Objectives;
using CampaignClicker.UIWindow.Buildings.BuildingData;
using CampaignClicker.UIWindow.Jobs.JobData;
using CampaignClicker.UIWindow.UpgradesTab.Upgrade_Data;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Objects;
using SpringAdvert;
using Boolean = System.Boolean;
using DateTime = System.DateTime;
using Exception = System.Exception;
using String = System.String;

namespace CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData
{
    internal class PopUpData
    {
        #region Statics

        /// <summary>
        /// Shared by all instances. It is written only by the ready-to-play branch of
        /// SetUpPoUpForJobProgress and read by SetPopUpForConfirmTakeJob for its heading, so the
        /// confirm pop-up names whichever job was last viewed as ready; before any such view it
        /// holds the field's default value.
        /// </summary>
        internal static JobType_Class jobtype_SelectedForViewing;
        /// <summary>
        /// Also static and shared. Each ready-to-play job view replaces it with a new instance
        /// built from Game1.Rnd and then set to the job's integer value.
        /// </summary>
        internal static NumberObfiscatorV1 SecretNumber;

        #endregion

        #region others

        public String Heading;
        public String TextBody_Words;
        public PopUpIcon popupicon;

        /// <summary>
        /// Private copy of the upgrade cost, held as the cost plus 2. It is written only by SetCost
        /// and read only through GetCost.
        /// </summary>
        private UInt64 Cost_WithMinorObfiscate;
        /// <summary>
        /// Half of the stored value at the moment SetCost ran. GetCost halves the stored value
        /// again and compares the result with this field to decide WasVallid.
        /// </summary>
        private UInt64 CostHalf;

        /// <summary>
        /// Left at the enum's default by setters that never assign it, such as
        /// SetForUpgradeReminder, SetUpForTimeAway and the ascend setters, so those rely on the
        /// instance's earlier value.
        /// </summary>
        public PopUpType popuptype;
        public BuildingType buildingtype;
        /// <summary>
        /// Reused by two setters with different meanings: SetForObjective stores the objective
        /// index here and SetUpPoUpForUpgrade stores the upgrade's index into its static array, so
        /// read it together with popuptype.
        /// </summary>
        public Int32 IndexFromStaticData;
        /// <summary>
        /// Filled only by SetUpPoUpForUpgrade from its caller's argument; nothing in this class
        /// checks it against player data.
        /// </summary>
        public Int32 Probable_IndexFromPlayerDataArray_Upgrades;
        public PopUpButtonType popupbuttontype;
        /// <summary>
        /// Defaults to false. Many setters turn it on, and SetUpForSpecial2XBuilding turns it off
        /// again when no adverts are available.
        /// </summary>
        public Boolean BlockNonButtonTapExit;
        public PopUpSize popupsize;
        public Candidate candidate;
        /// <summary>
        /// Assigned only in SetUpForSpecial, together with the button type for each of the
        /// HaveSomeVotes specials.
        /// </summary>
        public ExternalLinks externallinkforrategame_OrOtherSHortcut;

        #endregion

        /// <summary>
        /// Only these three fields get defaults here; strings and the candidate stay null and the
        /// other enums stay at their zero value until a setter assigns them.
        /// </summary>
        public PopUpData()
        {
            BlockNonButtonTapExit = false;
            popupbuttontype = PopUpButtonType.None;
            popupsize = PopUpSize.Normal;
        }

        /// <summary>
        /// Shares PopUpType.AdvertError with SetUpPoUpForAdvertPlaybackError but uses a plain OK
        /// button and fixed English text instead of localized text.
        /// </summary>
        public void SetForIAPError()
        {
            popuptype = PopUpType.AdvertError;
            Heading = "ERROR";
            TextBody_Words = "AN UNKNOWN ERROR HAS OCCURRED!~~THIS COULD BE AN INTERNET ERROR, OR SOMETHING ELSE!";
            popupbuttontype = PopUpButtonType.OK;
        }

        /// <summary>
        /// The wording depends on FlagSettings.IsSteamVersion, and the price is entry 6 of
        /// Game1.costHolder.Costs in both cases. ToUpper runs after concatenation, so the price
        /// text is upper-cased along with the message. Buy_Cancel plus BlockNonButtonTapExit means
        /// the pop-up closes only through its buttons.
        /// </summary>
        public void SetForPurchaseEndlessBoosts()
        {
            popuptype = PopUpType.IAPBoosts;
            if (FlagSettings.IsSteamVersion == true)
            {
                Heading = "INFINITE BOOSTS!";
                TextBody_Words = ("UNLOCK A PERMANENT UPGRADE!~~" +
                                  "HAVE INFINITE BOOSTS SO YOU CAN CLICK EVERY UPGRADE AND EVERY BALLOON ALL FOR JUST " +
                                  Game1.costHolder.Costs[6]).ToUpper();
            }
            else
            {
                Heading = "DISABLE ADVERTS!";
                TextBody_Words = ("PERMANENTLY DISABLE ADVERTS!~~" +
                                  "CLICK EVERY BALOON AND EVERY MULTIPLIER with no fear of ever seeing an advert again! All for just " +
                                  Game1.costHolder.Costs[6]).ToUpper();
            }


            popupsize = PopUpSize.ReallyBig;
            popupbuttontype = PopUpButtonType.Buy_Cancel;
            BlockNonButtonTapExit = true;
        }
        /// <summary>
        /// The base text names StuffGot, so 10 gives "YOU PURCHASED 10 MULTIPLIER TOKENS". NBP
        /// appends one of two unlock lines, chosen by PlayerDir.VoteTimer.offertype. Steven is
        /// checked last and replaces the whole body, so when both flags are true only the Steven
        /// text remains.
        /// </summary>
        public void SetForPurchaseSuccess(Int32 StuffGot, Boolean Steven = false, Boolean NBP = false)
        {
            popuptype = PopUpType.IAPOK;
            Heading = "PURCHASE SUCCESS";
            TextBody_Words = "YOU PURCHASED " + StuffGot + " MULTIPLIER TOKENS";
            popupbuttontype = PopUpButtonType.OK;

            if (NBP == true)
            {
                if (PlayerDir.VoteTimer.offertype == PlayerDir.OneTimeOfferType.Bill_And_Palin)
                {
                    TextBody_Words += "~~AND UNLOCKED SARAH PALIN AND BILL CLINTON AS PLAYABLE CHARACTERS!";
                }
                else
                {
                    TextBody_Words += "~~AND UNLOCKED THE MIGHTY EAGLE OF FREEDOM! (CAN BE USED ONCE PER CAMPAIGN)";
                }

            }
            if (Steven == true)
            {
                TextBody_Words = "STARTING NEW DAY WITH UPGRADES AND TAP POWERUPS RETAINED";
            }
        }

        /// <summary>
        /// Sets no popuptype, so the pop-up keeps the type the instance already had.
        /// </summary>
        public void SetForUpgradeReminder()
        {
            popupsize = PopUpSize.Normal;
            Heading = "EXTRA CLICKS!";
            TextBody_Words = "INVEST IN POWERUPS TO GET MORE VOTES PER TAP OF THE SCREEN!";
            BlockNonButtonTapExit = true;
            popupbuttontype = PopUpButtonType.OK;
        }

        public void SetUpForTimeHint()
        {
            Heading = "TIME LIMIT!";
            TextBody_Words =
                "EACH CAMPAIGN HAS A TIME LIMIT! IF YOU CANNOT WIN THE ELECTION BY THE END OF THE DAY YOU WILL NEED TO START AGAIN.~~" +
                "EVERY NEW CAMPAIGN IS EASIER THAN THE LAST BECAUSE YOU COLLECT PERMANENT MULTIPLIERS AND STARTING BONUSES.";
            popupsize = PopUpSize.Big;
            popuptype = PopUpType.TimeLimitInfo;
            popupbuttontype = PopUpButtonType.OK;
        }
        /// <summary>
        /// player.stats.CurrentObjective is used directly as the index into
        /// ObjectiveData.objectiveentries, with no range check here, and is kept in
        /// IndexFromStaticData.
        /// </summary>
        public void SetForObjective(Player player)
        {
            popupsize = PopUpSize.Big;
            Int32 SelectedIndex = player.stats.CurrentObjective;
            popuptype = PopUpType.ObjectiveMilestone;
            IndexFromStaticData = SelectedIndex;
            Heading = "NEW MILESTONE!";

            String _2ndpart = "";
            // Upper-cases the shared static entry's Name in place, so the change outlasts this
            // pop-up. The literal comparisons below with "CALIFORNIA" and "PIXONA GALAXY" only
            // match because the name is upper case by then.
            ObjectiveData.objectiveentries[SelectedIndex].Name = ObjectiveData.objectiveentries[SelectedIndex].Name.ToUpper();
            // The ending depends on the target type: City, State, Country, Planet and Star each
            // get their own wording. Any other type leaves _2ndpart empty, so the body ends right
            // after "INCLUDE ".
            if (ObjectiveData.objectiveentries[SelectedIndex].Type == ObjectiveTargetType.City)
            {
                _2ndpart = "THE POPULATION OF " + ObjectiveData.objectiveentries[SelectedIndex].Name + ".";
            }

            else if (ObjectiveData.objectiveentries[SelectedIndex].Type == ObjectiveTargetType.State)
            {
                _2ndpart = "THE ENTIRE STATE OF " + ObjectiveData.objectiveentries[SelectedIndex].Name + ".";

                if (ObjectiveData.objectiveentries[SelectedIndex].Name == "CALIFORNIA")
                {
                    _2ndpart = "THE ENTIRE STATE OF " + ObjectiveData.objectiveentries[SelectedIndex].Name + " AND ALL OF THE AMERICAN POPULATION!";
                }
                
            }
            else if (ObjectiveData.objectiveentries[SelectedIndex].Type == ObjectiveTargetType.Country)
            {
                _2ndpart = "THE ENTIRE POPULATION OF " + ObjectiveData.objectiveentries[SelectedIndex].Name + ".";
            }
            else if (ObjectiveData.objectiveentries[SelectedIndex].Type == ObjectiveTargetType.Planet)
            {
                _2ndpart = "THE TOTAL POPULATION OF " + ObjectiveData.objectiveentries[SelectedIndex].Name + "!";
            }
            else if (ObjectiveData.objectiveentries[SelectedIndex].Type == ObjectiveTargetType.Star)
            {
                _2ndpart = "THE ENTIRE POPULATION OF " + ObjectiveData.objectiveentries[SelectedIndex].Name + " SYSTEM";

                if ("PIXONA GALAXY" == ObjectiveData.objectiveentries[SelectedIndex].Name)
                {
                    _2ndpart = "THE ENTIRE POPULATION OF " + ObjectiveData.objectiveentries[SelectedIndex].Name + " WHICH MEANS EVERYTHING EVER CONCIEVED, YOU HAVE GONE BEYONE THE INFINITE!";
                
            }
            }

            // The first objective, index 0, uses its own sentence and drops _2ndpart; every later
            // index appends _2ndpart, e.g. a Country entry gives "YOUR TOTAL VOTES NOW INCLUDE THE
            // ENTIRE POPULATION OF NAME.".
            if (SelectedIndex == 0)
            {
                TextBody_Words = "YOU HAVE COLLECTED MORE VOTES THAN THE POPULATION OF " + ObjectiveData.objectiveentries[SelectedIndex].Name;
            }
            else
            {
                TextBody_Words = "YOUR TOTAL VOTES NOW INCLUDE " + _2ndpart;
            }


            BlockNonButtonTapExit = true;
            popupbuttontype = PopUpButtonType.OK;

        }

        /// <summary>
        /// Appends with += instead of assigning. On a fresh instance TextBody_Words is null, which
        /// C# concatenation treats as empty, but a reused instance keeps its earlier text in front.
        /// Number is shown as a percentage after multiplying by 100, so 3 gives "UPGRADED TO 300%
        /// OUTPUT".
        /// </summary>
        public void SetUpForNewUpgradePowerUpMultiplierUnlocked(BuildingType buildingtype, Int32 Number)
        {

            popuptype = PopUpType.UpgradePowerUpMultiplier;
            Heading = "UPGRADE MULTIPLIER UNLOCKED";
            TextBody_Words += "EARNING THIS LANDSLIDE HAS PERMANENTLY UNLOCKED A NEW UPGRADE MULTIPLIER.~~THE " + BuildingData.GetBuildingTypeToString(buildingtype) + " CAN BE UPGRADED TO " + ((Number * 100)) + "% OUTPUT.~~BUY THE UPGRADES FROM THE ORANGE TAB AS THEY BECOME AVAILABLE";

            BlockNonButtonTapExit = true;
            popupsize = PopUpSize.ReallyBig;
            popupbuttontype = PopUpButtonType.OK;
        }
        /// <summary>
        /// Heading and body are single spaces, and the BTNup sound plays as part of the setup
        /// itself. popupbuttontype is not assigned, so it keeps its current value.
        /// </summary>
        public void SetForCounterInfo()
        {
            Heading = " ";
            TextBody_Words = " ";
            popuptype = PopUpType.HelpAndAbout;
            SoundEffectsManager.PlaySpecificSound(SoundEffectType.BTNup);
            BlockNonButtonTapExit = true;
            popupsize = PopUpSize.ReallyBig;
        }
        /// <summary>
        /// Same pattern as SetForCounterInfo, differing only in popuptype MapScreen.
        /// </summary>
        public void SetForMapScreen()
        {
            Heading = " ";
            TextBody_Words = " ";
            popuptype = PopUpType.MapScreen;
            SoundEffectsManager.PlaySpecificSound(SoundEffectType.BTNup);
            BlockNonButtonTapExit = true;
            popupsize = PopUpSize.ReallyBig;
        }

        /// <summary>
        /// ExitCancel gives the prompt its two choices; size and tap blocking are left as the
        /// instance had them.
        /// </summary>
        public void SetUpForExitPrompt()
        {
            Heading = "EXIT GAME?";
            TextBody_Words = "ARE YOU SURE YOU WANT TO EXIT CAMPAIGN CLICKER?~~YOUR VOTES WILL CARRY ON GENERATING WHILE YOU ARE AWAY.";
            popuptype = PopUpType.ExitGame;
            popupbuttontype = PopUpButtonType.ExitCancel;
        }

        /// <summary>
        /// Stores the candidate for the reveal. Heading and body are blank, and no button type or
        /// size is set.
        /// </summary>
        public void SetForNewCandidatePurchased(Candidate _candidate)
        {
            candidate = _candidate;
            popuptype = PopUpType.RevealCandidateJustUnlocked;
            Heading = " ";
            TextBody_Words = " ";
            BlockNonButtonTapExit = true;
            
        }

        /// <summary>
        /// Only TotalNewCoinsEarned reaches the text, as a plain integer, e.g. 1500 gives "YOU
        /// EARNED 1500 EXTRA VOTES!". popuptype is not assigned here.
        /// </summary>
        public void SetUpForTimeAway(DateTime timeaway, UInt64 TotalNewCoinsEarned, Player player)
        {
            TimeUtils.GetDifferenceInTimeAsString(timeaway, default(DateTime));


            Heading = "WELCOME BACK!";
            TextBody_Words = "WHILE YOU WERE AWAY YOU EARNED " + TotalNewCoinsEarned + " EXTRA VOTES!";
            BlockNonButtonTapExit = true;
            popupbuttontype = PopUpButtonType.OK;
        }

        /// <summary>
        /// CandidateData.GetCandidateUnlock fills both costs by ref, starting from 0. The method
        /// throws when InventoryCost is less than BoostCost, before the price is appended.
        /// Otherwise the two are summed, so 50 and 20 give "FOR 70 VOTE COINS?".
        /// </summary>
        public void SetForCandidateSelectSpendMultipiers(Candidate _candidate, Player player)
        {
            popuptype = PopUpType.SpendMultipliersToUnlockCandidate;
            candidate = _candidate;
            Heading = "SPEND VOTE COINS";
            TextBody_Words = "SPENDING VOTE COINS REDUCES YOUR STARTING BOOST, BUT DON'T WORRY, YOU CAN EARN THEM BACK!";
            UInt64 InventoryCost = 0;
            UInt64 BoostCost = 0;

            CandidateData.GetCandidateUnlock(candidate, ref InventoryCost, ref BoostCost);

            if (InventoryCost < BoostCost)
            {
                throw new Exception("MEMORY HACK");
            }

            TextBody_Words += "~~UNLOCK " + CandidateData.GetCandidateToString(candidate) + "  FOR " + (BoostCost + InventoryCost) + " VOTE COINS?";
            // Upper-casing runs after the candidate's name is appended, so the name also appears
            // in capitals.
            TextBody_Words = TextBody_Words.ToUpper();


            popupsize = PopUpSize.ReallyBig;
            BlockNonButtonTapExit = true;
            popupbuttontype = PopUpButtonType.Buy_Cancel;
        }

        /// <summary>
        /// Starts with OK, which getUnlockCriteria may change through its ref parameter for a
        /// locked candidate. An unlocked candidate switches to OK_SelectCandidate only while it is
        /// not already the one selected with the party; otherwise OK stays.
        /// </summary>
        public void SetForCandidateSelect(Candidate _candidate, Player player)
        {
            popuptype = PopUpType.CandidateSelect;
            popupbuttontype = PopUpButtonType.OK;
            candidate = _candidate;

            
            if (player.candidateinfo.IsThisCharacterLocked(candidate) == true)
            {
                Heading = "LOCKED CHARACTER";
                // Only the name and "IS NOT AVAILABLE YET" are upper-cased; the criteria text is
                // appended exactly as getUnlockCriteria returns it.
                TextBody_Words = (CandidateData.GetCandidateToString(candidate) + " IS NOT AVAILABLE YET.~~").ToUpper();
                TextBody_Words += CandidateData.getUnlockCriteria(candidate,player, ref popupbuttontype);

            }
            else
            {
                Heading = CandidateData.GetCandidateToString(candidate);
                TextBody_Words = CandidateData.GetCandidateDesciption(candidate);

                if (player.candidateinfo.IsThisCandidateSelectedForWithParty(candidate) == false)
                {
                    popupbuttontype = PopUpButtonType.OK_SelectCandidate;
                }
            }



            popupsize = PopUpSize.ReallyBig;
            BlockNonButtonTapExit = true;
        }

        /// <summary>
        /// Uses the FullScreen size with blank text and sets no button type.
        /// </summary>
        public void SetForPostAscendReveal()
        {
            popuptype = PopUpType.PostVoteCoinGetReveal;
            Heading = " ";
            TextBody_Words = " ";
            popupsize = PopUpSize.FullScreen;
            BlockNonButtonTapExit = true;
        }

        /// <summary>
        /// Chooses between two offer texts by IAPGridManager.iapforpopupmessage. Offer_T10_NBP gets
        /// the bonus-characters text; any other value gets the eagle text, where "MOUSE" replaces
        /// "FINGER" when FlagSettings.IsSteamVersion is true.
        /// </summary>
        public void SetPopUpForIAPInfo()
        {

            popuptype = PopUpType.IAPInfo;
            Heading = "ONE TIME OFFER";
            popupsize = PopUpSize.ReallyBig;

            if (IAPGridManager.iapforpopupmessage == Iap.IAPType.Offer_T10_NBP)
            {
                TextBody_Words =
                    "~GET 10 MULTIPLIERS AT THE CHEAPEST POSSIBLE PRICE!~~MULTIPLIERS PERMANENTLY BOOST THE VOTES PER SECOND GENERATED BY YOUR UPGRADES.~~AS AN ADDED BONUS, UNLOCK TWO EXCLUSIVE BONUS CHARACTERS THAT YOU CAN SELECT AND PLAY WITH AT ANY POINT~THIS OFFER CAN ONLY BE PURCHASED ONCE";
            }
            else
            {

                String _Mouse = "FINGER";


                if (FlagSettings.IsSteamVersion == true)
                {
                    _Mouse = "MOUSE";
                }




                TextBody_Words =
                    "~GET 10 MULTIPLIERS AT THE CHEAPEST POSSIBLE PRICE!~~AS AN ADDED BONUS, UNLOCK THE EXCLUSIVE FREEDOM EAGLE! ONCE PER CAMPAIGN YOU CAN SET IT FREE, HOLD YOUR " + _Mouse + " DOWN TO UNLEASH A STEADY STREAM OF VOTES AT X1000 THEIR BASE VALUE + 10% OF YOUR VPS. THIS LASTS FOR ONE MINUTE AND CAN EARN BILLIONS IF USED STRATEGICALLY";
            }



            popupbuttontype = PopUpButtonType.OK;
        }
        public void SetPopUpForAboutGlobalBars()
        {
            popuptype = PopUpType.AboutGlobalBars;
            Heading = Localization.Localization.GetText("GLOBAL LANDSLIDES!", 288);
            // The body is two localized pieces, each upper-cased separately, with
            // Gameflags.GetPopulationOfAmerica() and a space between them; the number itself is
            // not passed through ToUpper.
            TextBody_Words =
             Localization.Localization.GetText("THIS MENU SHOWS THE TOTAL NUMBER OF LANDSLIDES SCORED BY THE GAMES PLAYERS~A LANDSLIDE IS EARNED BY GETTING", 289).ToUpper() +" " + Gameflags.GetPopulationOfAmerica() + Localization.Localization.GetText(" VOTES IN 24 HOURS OR LESS.~TO GET MORE LANDSLIDES COLLECT MULTIPLIER TOKENS TO HELP YOU COLLECT VOTES FASTER! EVENTUALLY YOU CAN GET GOOD ENOUGH TO EARN MULTIPLE LANDSLIDES EVERY DAY!~~REMEMBER THIS IS JUST A GAME, AND ANY RESULTS SHOULD BE TAKEN WITH A PINCH OF SALT!", 290).ToUpper();

            BlockNonButtonTapExit = true;
            popupsize = PopUpSize.ReallyBig;
            popupbuttontype = PopUpButtonType.OK;
        }
        /// <summary>
        /// No popupbuttontype is assigned, so the instance keeps the button type it already had.
        /// </summary>
        public void SetPopUpForTimeUp()
        {
            popuptype = PopUpType.DayIsOver;
            Heading = Localization.Localization.GetText("Unknown Building", 304);
            TextBody_Words = "  ".ToUpper();

            popupsize = PopUpSize.ReallyBig;
            BlockNonButtonTapExit = true;
        }
        public void SetPopUpForBuyExtraDay_Timetravel()
        {
            // Asks Game1.iapmanager for unconsumed purchases before the text is built.
            // SetUpPopUpForIAP does the same.
            Game1.iapmanager.TryToGetUncosumedIAP_AndroidOnly();
            popuptype = PopUpType.DayIsOver;
            Heading = Localization.Localization.GetText("Unknown Building", 310).ToUpper();
            TextBody_Words = Localization.Localization.GetText("GLOBAL LANDSLIDES", 311).ToUpper();


            // When FlagSettings.IsSteamVersion is true, the localized body is replaced by a fixed
            // English paragraph, upper-cased as a whole.
            if (FlagSettings.IsSteamVersion)
            {
                TextBody_Words =
                    ("Normally when starting a new campaign, all of your progress and click powerups are reset." +
                    "~~By Purchasing this item, your progress will carry over to the next campaign, " +
                    "all your upgrades, tap powerups and votes will not be reset to zero.").ToUpper();
            }

            // Assigned a second time here, so the pop-up ends with TimeTravelIAP rather than
            // DayIsOver.
            popuptype = PopUpType.TimeTravelIAP;
            popupsize = PopUpSize.ReallyBig;
            BlockNonButtonTapExit = true;
            popupbuttontype = PopUpButtonType.OK;
        }
        public void SetForPremiumCoinInfo()
        {
            popuptype = PopUpType.PremiumCurrencyInfo;
            Heading = Localization.Localization.GetText("Multipliers!", 305);

            TextBody_Words = "Every gold multiplier token multiplies the output of your upgrades by an additional 100%.".ToUpper();
            TextBody_Words += "~~";
            TextBody_Words = Localization.Localization.GetText("Vote Coins are earned by building upgrades and achieving landslide victories.~~After collecting enough of them they are automatically converted into Multiplier Tokens (Gold coins) at the end of a campaign, or after a landslide victory. (note - the conversion is not one for one)", 307).ToUpper();
            popupbuttontype = PopUpButtonType.OK;
            popupsize = PopUpSize.ReallyBig;
            BlockNonButtonTapExit = true;
        }
        /// <summary>
        /// Plays the BTN_Small sound and uses localized texts 308 and 309, with only the body
        /// upper-cased.
        /// </summary>
        public void SetUpPopUpForIAP()
        {
            Game1.iapmanager.TryToGetUncosumedIAP_AndroidOnly();
            popuptype = PopUpType.IAP;
            Heading = Localization.Localization.GetText("Unknown Building", 308);
            TextBody_Words = Localization.Localization.GetText("These Tokens multiply the rate at which you earn Votes from your upgrades! you can earn them by collecting vote coins in normal gameplay, or save time by buying them here.", 309).ToUpper();
            popupbuttontype = PopUpButtonType.OK;
            popupsize = PopUpSize.ReallyBig;
            SoundEffectsManager.PlaySpecificSound (SoundEffectType.BTN_Small);
            BlockNonButtonTapExit = true;
        }
        public void SetPopUpForAboutAldezo()
        {
            popuptype = PopUpType.AboutAldezo;
            Heading = Localization.Localization.GetText("ABout", 294);
            TextBody_Words = Localization.Localization.GetText("This game is made by Aldezo, a company based in Singapore.~~We have no affiliation with any political parties in the USA (or elsewhere)..~~We made this game as a unique way to experience current political events, and set out to make it as balanced as possible.~~To get your voice in the game, tweet us @CampaignClicker.", 295).ToUpper();

            // In landscape, GetText is called again with the same number 295 but a shorter first
            // argument, and the result replaces the portrait body.
            if (Orientation.IsLandscape == true)
            {
                TextBody_Words = Localization.Localization.GetText("This game is made by Aldezo, a company based in Singapore.~~We have no affiliation with any political parties in the USA (or elsewhere)..~~We made this game as a unique way to experience current political events, and set out to make it as balanced as possible.", 295).ToUpper();

            }

            popupbuttontype = PopUpButtonType.OK;
            popupsize = PopUpSize.ReallyBig;
        }
        /// <summary>
        /// Lists every building in the unlock handler of this type's BuildingData.buildingentries
        /// entry as "~NAME xN" and ends with ".". For example, two requirements of 5 and 10 give
        /// "~NAME x5~NAME x10.". Names are appended as GetBuildingTypeToString returns them, after
        /// the upper-cased prefix.
        /// </summary>
        public void SetUpPoUpForLockedBuilding(BuildingType buildingtype, ref Int32 IndexForBuildingPairFromArray, Player player)
        {
            popuptype = PopUpType.LockedBuilding;
            Heading =Localization.Localization.GetText("Unknown Building", 122);
            TextBody_Words =Localization.Localization.GetText("Unknown Building", 123).ToUpper();
            for (Int32 i = 0; i < BuildingData.buildingentries[(Int32) buildingtype].buildingunlockhandler.buildigs.Count; i++)
            {
                TextBody_Words += "~";
                TextBody_Words += BuildingData.GetBuildingTypeToString(
                    BuildingData.buildingentries[(Int32) buildingtype].buildingunlockhandler.buildigs[i].BuildingType);
                TextBody_Words +=
                    " x" +
                    BuildingData.buildingentries[(Int32) buildingtype].buildingunlockhandler.buildigs[i].
                        NumberToBeBuilt;
            }
            TextBody_Words += ".";

            popupbuttontype = PopUpButtonType.OK;
            // A new PopUpIcon replaces any icon the instance had.
            popupicon = new PopUpIcon();
        }
        /// <summary>
        /// Pairs PopUpType.RateGame with the BadOK button, the same button the advert error pop-ups
        /// use.
        /// </summary>
        public void SetUpForRateGame()
        {
            popuptype = PopUpType.RateGame;
            Heading = Localization.Localization.GetText("Advert Error", 244).ToUpper();
            TextBody_Words = Localization.Localization.GetText("Advert Error", 245).ToUpper();
            popupbuttontype = PopUpButtonType.BadOK;
        }

        /// <summary>
        /// "MOUSE" replaces "FINGER" under FlagSettings.IsSteamVersion, the same switch used in
        /// SetPopUpForIAPInfo and GetSpecialText.
        /// </summary>
        public void SetUpForUseEagle()
        {
            popuptype = PopUpType.UseEagle;
            Heading = "FLY EAGLE!";
            String _Mouse = "FINGER";
            if (FlagSettings.IsSteamVersion == true)
            {
                _Mouse = "MOUSE";
            }
                TextBody_Words = "WATCH THE EAGLE OF FREEDOM TAKE TO THE SKIES! ALL TAPS x1000. HOLD YOUR " + _Mouse + " FOR AND ENDLESS STREAM OF VOTES!";
            popupbuttontype = PopUpButtonType.Cancel_FlyEagle;
        }
        public void SetUpPoUpForAdvertPlaybackError()
        {
            popuptype = PopUpType.AdvertError;
            Heading = Localization.Localization.GetText("Advert Error", 232).ToUpper();
            TextBody_Words = Localization.Localization.GetText("Advert Error", 233).ToUpper();
            popupbuttontype = PopUpButtonType.BadOK;
        }
        /// <summary>
        /// Shares PopUpType.AdvertCancelled with SetUpPoUpForAdvertNoBoosts; the two differ in text
        /// and button.
        /// </summary>
        public void SetUpPoUpForAdvertPlayBackInterrupted()
        {
            popuptype = PopUpType.AdvertCancelled;
            Heading = Localization.Localization.GetText("Playback Error", 234).ToUpper();
            TextBody_Words = Localization.Localization.GetText("Advert Error", 235).ToUpper();
            popupbuttontype = PopUpButtonType.BadOK;
        }
        public void SetUpPoUpForAdvertNoBoosts( Player player)
        {
            popuptype = PopUpType.AdvertCancelled;
            Heading = Localization.Localization.GetText("NO MORE BOOSTS");
            // The body shows player.livestats.GetBoostAuto() as the number of boost tokens given
            // at the start of each campaign.
            TextBody_Words = "WAIT UNTIL YOU NEXT CAMPAIGN TO GET MORE BOOST TOKENS~~YOU ARE GIVEN " + player.livestats.GetBoostAuto() +" AT THE START OF EACH CAMPAIGN";
            popupbuttontype = PopUpButtonType.OK;
        }
        public void SetUpPoUpForAdvertSuccess( Player player)
        {
            popuptype = PopUpType.Advert_ForSpecial_Complete;


            // The heading is "BOOST ACTIVATED" when FlagSettings.IsSteamVersion is true or the
            // player has endless tokens; otherwise it is the localized "Advert Complete".
            if (FlagSettings.IsSteamVersion || player.stats.HasEndlessTokens())
            {
                Heading = 
                    Localization.Localization.GetText("BOOST ACTIVATED");
            }
            else
            {
                Heading =
                    Localization.Localization.GetText("Advert Complete", 236).ToUpper();

            }


            TextBody_Words = Localization.Localization.GetText("Special reward earned!", 237).ToUpper();
            TextBody_Words += ":~";
            // Passing true drops the "EARN: " prefix for instant-vote and vote-coin specials. The
            // call can also grant votes for the HaveSomeVotes types.
            TextBody_Words += GetSpecialText(player, true);

            popupbuttontype = PopUpButtonType.Advert_GetReward;
            BlockNonButtonTapExit = true;
        }

        /// <summary>
        /// Reads the next special and one number from
        /// player.advertisingcontroller.getNextSpecialType and turns them into a description.
        /// Depending on the type, the number is shown as seconds, votes, upgrades or vote coins. A
        /// type with no case here leaves Addition as a single space. The four HaveSomeVotes cases
        /// also add votes through player.idlemathmanager.AddValueFromOtherSource, so each call for
        /// those types adds them again.
        /// </summary>
        private String GetSpecialText(Player player, Boolean StripStart)
        {
            String Addition = " ";

            Int32 _TimeInSeconds;
            SpecialType specialtype;
            specialtype = player.advertisingcontroller.getNextSpecialType(out _TimeInSeconds);


            switch (specialtype)
            {
                case SpecialType.TapMultiplier_X4:


                    String _Tap = "TAP";
                    if (FlagSettings.IsSteamVersion == true)
                    {
                        _Tap = "CLICK";
                    }



                    // With _TimeInSeconds 30 this gives "EVERY TAP IS WORTH FOUR TIMES AS MUCH
                    // FOR: 30 " followed by the upper-cased GetText result for 228; "CLICK"
                    // replaces "TAP" under FlagSettings.IsSteamVersion.
                    Addition = ("Every " + _Tap + " is Worth Four Times As Much For").ToUpper() + ": " +
                                    _TimeInSeconds + " " +
                                    Localization.Localization.GetText("Seconds", 228).ToUpper();
                    break;

                case SpecialType.CLickShower:
                    String _Mouse = "FINGER";
                    if (FlagSettings.IsSteamVersion == true)
                    {
                        _Mouse = "MOUSE";
                    }

                    Addition = "HOLD YOUR " + _Mouse + " ON THE SCREEN TO SHOWER VOTES FOR: " +
                                    _TimeInSeconds + " " +
                                    Localization.Localization.GetText("Seconds", 228).ToUpper();
                    break;

                // Fixed text; the out value is not used for this type.
                case SpecialType.BuildingsX2:
                    Addition = "ALL BUILDINGS WILL GENERATE DOUBLE VOTES FOR ANOTHER 2 HOURS".ToUpper();
                    break;




                case SpecialType.Explosion_Debt:
                    Addition =
                              "ATTACK THE NATIONAL DEBT WITH THE MOST POWERFUL AND UNSTOPPABLE FORCE! EACH EXPLOSION SAVED EARNS YOU A 1000x TAP!";


                    if (FlagSettings.IsSteamVersion == true)
                    {
                        Addition =
                             "ATTACK THE NATIONAL DEBT WITH THE MOST POWERFUL AND UNSTOPPABLE FORCE! EACH EXPLOSION SAVED EARNS YOU A 1000x CLICK!";


                    }
                    break;


               
                case SpecialType.Destroy_Unemployment:
                     Addition = "REDUCE UNEMPLOYMENT! THIS IS A LONG TERM INVESTMENT! THE MORE YOU PLAY, THE MORE VALUABLE IT BECOMES. INVEST IN TOMORROW TODAY!";
                    break;




                case SpecialType.InvestInEducation:
                    Addition = "INVEST IN EDUCATION! EVERY TAP EARNS YOU MORE THAN THE LAST!";
                    if (FlagSettings.IsSteamVersion == true)
                    {
                        Addition = "INVEST IN EDUCATION! EVERY CLICK EARNS YOU MORE THAN THE LAST!";
                    }
                    break;



                case SpecialType.InstantCash_Depricated_NoDecentCalculation:
                    // With StripStart false the localized prefix replaces the initial " ". With
                    // StripStart true that space stays, so 500 gives " 500 " followed by the
                    // localized "VOTES".
                    if (StripStart == false)
                    {
                        Addition = Localization.Localization.GetText("EARN", 238).ToUpper() + ": ";
                    }
                    Addition += _TimeInSeconds + " " + Localization.Localization.GetText("VOTES", 239).ToUpper();
                    break;


                case SpecialType.FreeBuildings:
                    // Here the out value is a count of upgrades, e.g. 3 gives "INSTANTLY BUILD: 3
                    // " followed by the localized explanation.
                    Addition = "INSTANTLY BUILD: " + _TimeInSeconds + " " + Localization.Localization.GetText("UPGRADES, THE UPGRADES WILL BE RANDOMLY SELECTED FROM THOSE YOU HAVE ALREADY UNLOCKED.", 243).ToUpper();                                    
                    break;



                case SpecialType.VoteCoins:
                    // Same prefix rule as the instant-vote case. With StripStart true and 40 coins
                    // the text is " 40 VOTE COINS".
                    if (StripStart == false)
                    {
                        Addition = Localization.Localization.GetText("Earn", 240).ToUpper() + ": ";
                    }
                    Addition += _TimeInSeconds + " VOTE COINS";
                    break;
                  


                case SpecialType.HaveSomeVotes_AndMaybeRateOurGame:
                    Addition = "WOULD YOU LIKE TO VOTE FOR US! REGARDLESS OF WHAT YOU DECIDE TO DO, WE HAVE GIVEN YOU AND EXTRA 5000 VOTES JUST FOR READING THIS MESSAGE!";
                    // This type adds 5000 votes; the other three HaveSomeVotes types add 20000.
                    // All of them pass false as the second argument.
                    player.idlemathmanager.AddValueFromOtherSource(5000, false);
                    break;

                case SpecialType.HaveSomeVotes_DowmloadTheLastVikings:
                    Addition = "YOU HAVE UNLOCKED VIKING ERIC! GET TO KNOW HIM BETTER IN THE LAST VIKINGS! ERIC HAS DONATED 20000 VOTES TO YOUR CAMPAIGN!";
                    player.idlemathmanager.AddValueFromOtherSource(20000, false);
                    break;

                case SpecialType.HaveSomeVotes_DowmloadTinyDIceDungeon:
                    Addition = "YOU HAVE UNLOCKED THE WIZARD! HE LIKES RPG GAMES MORE THAN POLITICS, BUT HAS DONATED 20000 VOTES TO YOUR CAMPAIGN ANYWAY, WHY NOT PLAY HIS ORIGINAL GAME?";
                    player.idlemathmanager.AddValueFromOtherSource(20000, false);
                    break;

                case SpecialType.HaveSomeVotes_LikeUsOnFacebook:
                    Addition = "KEEP UP TO DATE WITH US ON FACEBOOK. THIS MESSAGE COMES WITH A FREE 20000 VOTES!";
                    player.idlemathmanager.AddValueFromOtherSource(20000, false);
                    break;

            }

            return Addition;
        }

        public void SetUpForSpecial(Player player)
        {
            popuptype = PopUpType.WatchAdvert;
            Heading = Localization.Localization.GetText("get Bonus!", 226).ToUpper();

            Int32 _TimeInSeconds;
            SpecialType _specialtype;
            // The order of these steps matters. The special chosen by
            // player.specials_active.GetPossibleNextSpecial is stored in
            // player.advertisingcontroller, with its number negated, before GetSpecialText runs.
            // GetSpecialText reads the next special from advertisingcontroller, not from this
            // local variable.
            _specialtype = player.specials_active.GetPossibleNextSpecial(out _TimeInSeconds, player);

            player.advertisingcontroller.SetNextSpecial(_specialtype, -_TimeInSeconds);

            // Only the four HaveSomeVotes types replace the localized heading; every other type
            // keeps it.
            switch (_specialtype)
            {
                case SpecialType.HaveSomeVotes_AndMaybeRateOurGame:
                    Heading = "RATE GAME";
                    break;

                case SpecialType.HaveSomeVotes_DowmloadTheLastVikings:
                    Heading = "GET VIKINGS!";
                    break;
                case SpecialType.HaveSomeVotes_DowmloadTinyDIceDungeon:
                    Heading = "GET SOME DICE!";
                    break;
                case SpecialType.HaveSomeVotes_LikeUsOnFacebook:
                    Heading = "LIKE US?!";
                    break;

            }


            TextBody_Words = GetSpecialText(player, false);


      
            // WatchAdvert is the default button. Each HaveSomeVotes type swaps it for its own
            // button and sets externallinkforrategame_OrOtherSHortcut.
            popupbuttontype = PopUpButtonType.WatchAdvert;

            if (_specialtype == SpecialType.HaveSomeVotes_AndMaybeRateOurGame)
            {
                popupbuttontype = PopUpButtonType.RateGame;
                externallinkforrategame_OrOtherSHortcut = ExternalLinks.RateGame;
            }

            else if (_specialtype == SpecialType.HaveSomeVotes_DowmloadTheLastVikings)
            {
                popupbuttontype = PopUpButtonType.GoToSToreForOtherGame;
                externallinkforrategame_OrOtherSHortcut = ExternalLinks.LastVikingDownload;
            }

            else if (_specialtype == SpecialType.HaveSomeVotes_DowmloadTinyDIceDungeon)
            {
                popupbuttontype = PopUpButtonType.GoToSToreForOtherGame;
                externallinkforrategame_OrOtherSHortcut = ExternalLinks.DiceDungonDownLoad;
            }

            else if (_specialtype == SpecialType.HaveSomeVotes_LikeUsOnFacebook)
            {
                popupbuttontype = PopUpButtonType.LikeOnFaceBook;
                externallinkforrategame_OrOtherSHortcut = ExternalLinks.DiceDungonDownLoad;
            }

            

            BlockNonButtonTapExit = true;


            
        }
        public void SetUpForSpecial2XBuilding(Player player)
        {
            popuptype = PopUpType.WatchAdvert;
            Heading = "GET MULTIPLIER";
            // Stores BuildingsX2 with value 120 as the next special before any text is built, and
            // it stays stored even if no advert is available below.
            player.advertisingcontroller.SetNextSpecial(SpecialType.BuildingsX2, 120);

            Boolean AlreadyActive = false;
            Int32 ActiveIndex = -1;
            // Scans every active special and keeps the index of the last BuildingsX2 entry found,
            // so with duplicates the later entry decides the hours.
            for (Int32 i = 0; i < player.specials_active.activespecials.Count; i++)
            {
                if (player.specials_active.activespecials[i].specialtype == SpecialType.BuildingsX2)
                {
                    AlreadyActive = true;
                    ActiveIndex = i;
                }
            }

            // When the multiplier is already active, hours are ValueForBuldings times -2 divided
            // by 60 using integer division: -60 gives 2 and -45 gives 1. When it is not active,
            // the figure is 2.
            Int32 HoursToAdd = AlreadyActive ? player.specials_active.activespecials[ActiveIndex].ValueForBuldings * -2 / 60 : 2;

            String SPInsert = "";
            if (AlreadyActive == true)
            {
                SPInsert = "ANOTHER ";
            }


            if (FlagSettings.IsSteamVersion == true)
            {
                TextBody_Words = "MAKE USE OF THE POWER OF BOOST TOKENS TO FUEL YOUR CAMPAIGN TO ADD " + SPInsert + HoursToAdd +
                        " HOURS TO YOUR DOUBLE OUTPUT MULTIPLIER!~~DURING THIS TIME ALL YOUR UPGRADES WILL GENERATE VOTES AT DOUBLE THEIR STANDARD RATE!";
            }
            else
            {
                TextBody_Words = "USE THE POWER OF ADVERTSING MEDIA TO FUEL YOUR CAMPAIGN TO ADD " + SPInsert + HoursToAdd +
                        " HOURS TO YOUR DOUBLE OUTPUT MULTIPLIER!~~DURING THIS TIME ALL YOUR UPGRADES WILL GENERATE VOTES AT DOUBLE THEIR STANDARD RATE!";
            }

            popupbuttontype = PopUpButtonType.WatchAdvert;
            popupsize = PopUpSize.Big;
            BlockNonButtonTapExit = true;

            // With no adverts available, the offer text is replaced, the button becomes OK, and
            // tap-to-exit is allowed again.
            if (SpringAdvert.AdvertManager.ThereAreAdsToShow() == false)
            {
                TextBody_Words = "CURRENTLY THERE ARE NO ADVERTS TO PLAY, WATCHING AN ADVERT ENABLES YOUR DOUBLE OUTPUT MULTIPLIER, WHICH EARNS DOUBLE VOTES FOR ALL OF YOUR UPGRADES WHILE ACTIVE!~~TRY AGAIN LATER!";
                popupbuttontype = PopUpButtonType.OK;
                BlockNonButtonTapExit = false;
            }

        }

        /// <summary>
        /// Lines are joined with "~" separators: buildings purchased, base V.P.S. per building,
        /// V.P.S. total with a multiplier of 0, the token count, and V.P.S. with the tokens
        /// applied. popuptype is BuildingInfo and no button type is set.
        /// </summary>
        public void SetUpBuildingInfo(BuildingType building, Player player)
        {
            popuptype = PopUpType.BuildingInfo;
            Heading = BuildingData.GetBuildingTypeToString(building);
        TextBody_Words = "TOTAL Purchased: " + player.buildingstatuses.GetNumberBuilt(building);  TextBody_Words += "~";
        TextBody_Words += "~";
            TextBody_Words += "V.P.S. Per Upgrade: " + BuildingData.buildingentries[(Int32)building].GoldPerSecondPerBuilding;    TextBody_Words += "~";
TextBody_Words += "~";
            TextBody_Words += "V.P.S. Total: " + player.buildingstatuses.GetGoldPerSecondFromOneBuilding(building, 0); TextBody_Words += "~";

            // KMC feeds the multiplied V.P.S. figure; the token line calls GetKMC again with the
            // same arguments instead of reusing KMC.
            Int32 KMC = player.life.GetKMC(true, true);
            TextBody_Words += "Multiplier Tokens: " + player.life.GetKMC(true, true);

            TextBody_Words += "~~V.P.S. INCLUDING MULTIPLIERS = " + player.buildingstatuses.GetGoldPerSecondFromOneBuilding(building, KMC);
            // Adds one more "~" for each threshold the portrait width multiplier passes (1.1, 1.2
            // and 1.3), so 1.25 adds two and 1.4 adds three.
            if (GalvoVio.Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant > 1.1f)
            {
            TextBody_Words +=  "~";
            }

            if (GalvoVio.Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant > 1.2f)
            {
                TextBody_Words += "~";
               
            }

            if (GalvoVio.Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant > 1.3f)
            {
                TextBody_Words += "~";

            }

            if (FlagSettings.IsSteamVersion == true)
            {
                TextBody_Words += "~~TO BUY AN UPGRADE, CLICK THE RIGHT HAND SIDE OF THE BUTTON.";  
            }
            else
            {
                TextBody_Words += "~~TO BUY AN UPGRADE, TAP THE RIGHT HAND SIDE OF THE BUTTON.";  
            }



            // Upper-cases the whole body at the end, including the mixed-case labels built above.
            TextBody_Words = TextBody_Words.ToUpper();

            popupsize = PopUpSize.Big;



        }
        public void SetUpPoUpForAchievemnt(AchievementEntry achievemententry, Player player)
        {
            // Only job achievements get text. Any other entry just gets popuptype Achievement and
            // keeps its earlier heading and body.
            if (achievemententry.IsForJob)
            {

                if (achievemententry.IsEarned == false)
                {
                    Heading = Localization.Localization.GetText("Achievment Locked", 216);

                    Int32 _Time;
                    Boolean WasVallid = false;

                    // The times-started count is read through GetvallidateValue; a failed
                    // validation is treated as 0, which sends the text down the never-started
                    // path.
                    _Time = player.jobstatus.jobprogress.lobs_AndProgress[(int)achievemententry.jobForThisAchievement].NumberOfTimesStarted.GetvallidateValue(ref WasVallid);
                    if (WasVallid == false)
                    {
                        _Time = 0;
                    }



                    if (_Time == 0)
                    {
                        TextBody_Words = Localization.Localization.GetText("Career Available", 217);
                        TextBody_Words += ":~";
                        TextBody_Words = Localization.Localization.GetText("Career Available", 218);
                        TextBody_Words += ":~";
                    }
                    else
                    {

                        String TextForCareerPlayed = JobData.GetJobTypeToString(achievemententry.jobForThisAchievement);


                        TextBody_Words = Localization.Localization.GetText("Career Available", 217);
                        TextBody_Words += ":~";
                        TextBody_Words = Localization.Localization.GetText("Career Available", 219) + " " + TextForCareerPlayed + " ";



                        // The faction picks the trailing text. Locked entries use 220, 221 and 222
                        // for Neutral, Good and Evil; earned entries use 220, 225 and 224. Any
                        // other faction value adds nothing.
                        if (achievemententry.Faction == FactionPointType.Neutral)
                        {
                            TextBody_Words += Localization.Localization.GetText("Career Available", 220);
                        }
                        else if (achievemententry.Faction == FactionPointType.Good)
                        {
                            TextBody_Words += Localization.Localization.GetText("Career Available", 221);
                        }
                        else if (achievemententry.Faction == FactionPointType.Evil)
                        {
                            TextBody_Words += Localization.Localization.GetText("Career Available", 222);
                        }
                        TextBody_Words += ":~";
                    }
                }
                else
                {
                    TextBody_Words = JobData.GetJobTypeToString(achievemententry.jobForThisAchievement) + " ";

                    if (achievemententry.Faction == FactionPointType.Neutral)
                    {
                        TextBody_Words += Localization.Localization.GetText("Career Available", 220);
                    }
                    else if (achievemententry.Faction == FactionPointType.Good)
                    {
                        TextBody_Words += Localization.Localization.GetText("Career Available", 225);
                    }
                    else if (achievemententry.Faction == FactionPointType.Evil)
                    {
                        TextBody_Words += Localization.Localization.GetText("Career Available", 224);
                    }
                }



                // Upper-casing covers every text built in the job branch, including the localized
                // pieces and the job name.
                TextBody_Words = TextBody_Words.ToUpper();
            }
            popuptype = PopUpType.Achievement;


        }
        public void SetUpPoUpForJobProgress(JobType_Class jobtype, Player player)
        {
            popuptype = PopUpType.JobProgress;

            // A visible job falls into one of three branches: unknown, ready to use, or locked. A
            // job not visible in the list gets a blank heading and "Mysterious Job". The heading
            // is upper-cased at the end in every case.
            if (player.jobstatus.jobprogress.lobs_AndProgress[(Int32)jobtype].isVisibleInJobList == true)
            {
                //if the player has never played it its 'unknown';
                if (player.jobstatus.jobprogress.lobs_AndProgress[(Int32)jobtype].IsUnknown == true)
                {
                    Heading = Localization.Localization.GetText("Unknown Career", 132);
                    TextBody_Words = Localization.Localization.GetText("Career Available", 133);
                    TextBody_Words += ":~";
                    TextBody_Words = TextBody_Words.ToUpper();
                    TextBody_Words += GetTextForLockedCareerRequirements(jobtype, player);
                    TextBody_Words += "~";

                    TextBody_Words += Localization.Localization.GetText("Career Available", 134).ToUpper();

                }
                else if (player.jobstatus.jobprogress.lobs_AndProgress[(Int32)jobtype].IsReadyToUse == true) //ready to play
                {
                    // The ready branch records the job in both statics so that
                    // SetPopUpForConfirmTakeJob, called later, can name it.
                    SecretNumber = new NumberObfiscatorV1(Game1.Rnd);
                    SecretNumber.ForceSetNewValue(Game1.Rnd, (Int32) jobtype);
                    jobtype_SelectedForViewing = jobtype;
                    Heading = Localization.Localization.GetText("Career Available", 137);
                    TextBody_Words = JobData.GetJobTypeToString(jobtype);
                    TextBody_Words += "~~";

                    // Counts are read through GetUnvallidatedValue. The history of times started,
                    // fully completed, good and evil is shown only when the start count is above
                    // 0; otherwise text 153 is used.
                    if (player.jobstatus.jobprogress.lobs_AndProgress[(Int32)jobtype].NumberOfTimesStarted.GetUnvallidatedValue() > 0)
                    {

                        TextBody_Words += Localization.Localization.GetText("PreviouslyPlayedA", 154);
                        TextBody_Words += " " + player.jobstatus.jobprogress.lobs_AndProgress[(Int32)jobtype].NumberOfTimesStarted.GetUnvallidatedValue() + " ";
                        TextBody_Words += Localization.Localization.GetText("PreviouslyPlayedB", 155);
                        TextBody_Words += ":~";
                        TextBody_Words += Localization.Localization.GetText("PreviouslyFinished", 156);
                        TextBody_Words += " " + player.jobstatus.jobprogress.lobs_AndProgress[(Int32)jobtype].NumberOfTimesFullyCompleted.GetUnvallidatedValue();
                        TextBody_Words += ":~";

                        TextBody_Words += Localization.Localization.GetText("PreviouslyFinishedGood", 157);
                        TextBody_Words += " " + player.jobstatus.jobprogress.lobs_AndProgress[(Int32)jobtype].NumberOfTimeCompletedGood.GetUnvallidatedValue();
                        TextBody_Words += ":~";


                        TextBody_Words += Localization.Localization.GetText("PreviouslyFinishedEvil", 158);
                        TextBody_Words += " " + player.jobstatus.jobprogress.lobs_AndProgress[(Int32)jobtype].NumberOfTimeCompletedEvil.GetUnvallidatedValue();
                    }
                    else
                    {


                        TextBody_Words += Localization.Localization.GetText("Career Available", 153); 
                    }



                    TextBody_Words += Localization.Localization.GetText("Career Available", 135);
                    TextBody_Words = TextBody_Words.ToUpper();
                    popupbuttontype = PopUpButtonType.TakeJob;

                }
                else
                {

                    Heading = Localization.Localization.GetText("Career Locked", 138) + ": " + JobData.GetJobTypeToString(jobtype);
                    // Appends with +=, so on a fresh instance the null body acts as empty, and on
                    // a reused instance the earlier text stays in front.
                    TextBody_Words += Localization.Localization.GetText("Career Available", 136).ToUpper();
                    TextBody_Words += ":~";
                    TextBody_Words += GetTextForLockedCareerRequirements(jobtype, player);
                }
            }
            else
            {
                Heading = " ";
                TextBody_Words = "Mysterious Job";
            }

            Heading = Heading.ToUpper();
        }

        /// <summary>
        /// Delegates to the factionpointpack of the job's JobData.jobinfo entry, indexed by the
        /// job's integer value.
        /// </summary>
        private static String GetTextForLockedCareerRequirements(JobType_Class jobtype, Player player)
        {
            return JobData.jobinfo[(Int32) jobtype].factionpointpack.GetThisFactionPointBackAsAstring(player);
        }

        

        /// <summary>
        /// Plays BTNup, then keeps the building and both indices for the later purchase. The cost
        /// comes from player.upgradestatus.GetCostForBuilding only when the upgrade is not yet
        /// purchased. For a purchased upgrade the cost stays 0 and popupbuttontype is left
        /// unchanged.
        /// </summary>
        public void SetUpPoUpForUpgrade(UpgradeSet upgradeset, Player player, BuildingType _buildingtype, Int32 IndexFromStaticArray, Int32 _Probable_IndexFromPlayerDataArray, Boolean IsAlreadyPurchased = false)
        {
            SoundEffectsManager.PlaySpecificSound(SoundEffectType.BTNup);
            buildingtype = _buildingtype;
            IndexFromStaticData = IndexFromStaticArray;
            Probable_IndexFromPlayerDataArray_Upgrades = _Probable_IndexFromPlayerDataArray;

            popuptype = PopUpType.BuyUpgrade;
            Heading = upgradeset.Heading.ToUpper();
            TextBody_Words ="";
            UInt64 Cost = 0;


            TextBody_Words += "~";

            if (IsAlreadyPurchased == false)
            {
                Cost = player.upgradestatus.GetCostForBuilding(buildingtype, player.idlemathmanager, IndexFromStaticArray);
                TextBody_Words += Localization.Localization.GetText(121).ToUpper() + ": " + Cost;
                popupbuttontype = PopUpButtonType.Buy;

                TextBody_Words += "~";
            }



            TextBody_Words += "~";

            // The Cursor type shows localized text 166 instead of a "+N%" boost line, e.g. "+25%"
            // for a set whose PercentageBoost is 25.
            if (buildingtype == BuildingType.Cursor)
            {
                TextBody_Words += Localization.Localization.GetText(166).ToUpper();
            }
            else
            {
                TextBody_Words += "+" + upgradeset.PercentageBoost + "%";    
            }




            // Runs last, so GetCost afterwards returns this cost, which is 0 for an upgrade
            // already purchased.
            SetCost(Cost);


        }

        /// <summary>
        /// A cost of 100 is stored as 102 with a half of 51. In an unchecked context, costs of
        /// UInt64.MaxValue minus 1 or more wrap to small values on the +2, and GetCost's -2 wraps
        /// them back.
        /// </summary>
        private void SetCost(UInt64 Cost)
        {
            Cost_WithMinorObfiscate = Cost;
            Cost_WithMinorObfiscate += 2;
            CostHalf = Cost_WithMinorObfiscate / 2;
        }

        /// <summary>
        /// QuickGet skips the comparison. Otherwise the stored value is halved again and compared
        /// with CostHalf: stored 102 gives 51, which matches, so WasVallid stays true. On a
        /// mismatch WasVallid becomes false, but the same cost is still returned.
        /// </summary>
        public UInt64 GetCost(Boolean QuickGet, out Boolean WasVallid)
        {
            WasVallid = true;
            if (QuickGet == true)
            {
                return Cost_WithMinorObfiscate - 2;
            }
            if (Cost_WithMinorObfiscate / 2 == CostHalf)
            {
                return Cost_WithMinorObfiscate - 2;
            }

            WasVallid = false;
            return Cost_WithMinorObfiscate - 2;
        }
        /// <summary>
        /// Sets no popuptype or size, so the instance keeps its earlier ones.
        /// </summary>
        public void SetPopUpForUpgradePurchaseComplete(String UpdgradeName)
        {
            Heading = Localization.Localization.GetText(176);
            TextBody_Words = UpdgradeName + " " + Localization.Localization.GetText(177).ToUpper();
            popupbuttontype = PopUpButtonType.OK;
        }

        public void SetPopUpForConfirmTakeJob()
        {
            Heading = Localization.Localization.GetText(176);
            // The heading ends as the name of jobtype_SelectedForViewing, so a ready job must have
            // been shown through SetUpPoUpForJobProgress first; otherwise the static's default
            // value is named.
            Heading =  JobData.GetJobTypeToString(jobtype_SelectedForViewing);
            TextBody_Words = Localization.Localization.GetText(180).ToUpper();
            TextBody_Words += "~";
            TextBody_Words += Localization.Localization.GetText(181).ToUpper();
            popupbuttontype = PopUpButtonType.Cancel_OK_TakeJob;
        }


        /// <summary>
        /// First step of a two-pop-up sequence, using the AscendStepOne button;
        /// SetUpPopUpForConfirmAscend below builds the second step with ConfirmAscend. Neither
        /// setter assigns popuptype.
        /// </summary>
        public void SetUpPopUpForAscend()
        {
            TextBody_Words = "";
            Heading = "LANDSLIDE NOW!";
            TextBody_Words = "TAKING AN EARLY LANDSLIDE VICTORY EARNS AN ONLINE VOTE, AND PERMANENTLY TRANSFERS ANY VOTE COINS YOU ARE OWED TO YOUR INVENTORY.";
            BlockNonButtonTapExit = true;
            popupbuttontype = PopUpButtonType.AscendStepOne;
        }
        public void SetUpPopUpForConfirmAscend()
        {
            // Unlike the first step, this one plays BTNup, uses the ReallyBig size, and does not
            // set BlockNonButtonTapExit.
            SoundEffectsManager.PlaySpecificSound(SoundEffectType.BTNup);
            Heading = "LANDSLIDE NOW!";
            TextBody_Words = "TAKING A LANDSLIDE VICTORY STARTS A NEW CAMPAIGN~YOUR UPGRADES AND VOTES WILL BE RESET TO ZERO, BUT YOUR VOTE COINS AND MULTIPLIER TOKENS WILL REMAIN~ARE YOU SURE?";
            popupsize = PopUpSize.ReallyBig;
            popupbuttontype = PopUpButtonType.ConfirmAscend;
        }
    }
}
