/*
 * Static lookup tables that map each Candidate value to its display data: a social account handle,
 * a faction, a sprite, an icon crop, a name and description, and the rule that unlocks it.
 * getUnlockCriteria builds its unlock text by asking GetCandidateUnlock for a threshold stored as
 * two parts, adding them, and pairing the total with the player's current progress from Player
 * stats or life. Names and descriptions for candidates other than the two hard-coded ones come
 * from CameoData, indexed by the cameo each candidate maps to. GetDisplayOrderForCandidateSelect
 * rebuilds a shared static list on every call.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PixelCharacter;
using CampaignClicker.GameWindow.UI.TextPopUp.PopUpBits;
using GalvoVio;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.GameWindow.Characters.Cameos;
using CampaignClicker.GameWindow.UI.TextPopUp;
namespace CampaignClicker
{
    class CandidateData
    {
        static List<int> Republicans;
        static List<int> Democrats;
        /// <summary>
        /// Holds the list GetDisplayOrderForCandidateSelect returns; each call assigns a new list,
        /// so a list handed out earlier is not altered by a later call.
        /// </summary>
        static List<int> Neutral;
        /// <summary>
        /// Candidates with no case and those set explicitly to an empty handle both end with the
        /// initial empty string, so the result is never null.
        /// </summary>
        internal static string GetCondidateToTwitterID(Candidate candidate)
        {
            string twitteraccount = "";

            switch (candidate)
            {
                case Candidate.Hillary_Democrat: twitteraccount = "HillaryClinton"; break;
                case Candidate.Donald_republican: twitteraccount = "realDonaldTrump"; break;
                case Candidate.bernieSanders_Democrat: twitteraccount = "BernieSanders"; break;
                case Candidate.tedcruzbaconmachinegun_republican: twitteraccount = "tedcruz"; break;
                case Candidate.obama_Democrat: twitteraccount = "BarackObama"; break;
                case Candidate.marcorubio: twitteraccount = "marcorubio"; break;
                case Candidate.arnoldschwarzenegger_republican: twitteraccount = "Schwarzenegger"; break;
                case Candidate.BILLCLINTON_Democrat: twitteraccount = "billclinton"; break;
                case Candidate.georgebushsenior_republican: twitteraccount = "GeorgeHWBush"; break;
                case Candidate.sarahpalin_republican: twitteraccount = "SarahPalinUSA"; break;
                case Candidate.joebiden: twitteraccount = "VP"; break;
                case Candidate.kennedy_democrat: twitteraccount = ""; break; 
                case Candidate.Wizard: twitteraccount = "";break;
                case Candidate.Alien: twitteraccount = "";break;
                case Candidate.Eric: twitteraccount = ""; break;
                case Candidate.Computer: twitteraccount = ""; break;
                case Candidate.BenjaminFranklin: twitteraccount = ""; break;
                case Candidate.martinLutherKing: twitteraccount = ""; break;
            }
            return twitteraccount;
        }
        internal static Faction GetFactionForThisCandidate(Candidate candidate)
        {
            Faction faction = Faction.None;
            switch (candidate)
            {
                case Candidate.Hillary_Democrat: faction=Faction.Democrat_Clinton_Left; break;
                case Candidate.Donald_republican: faction = Faction.Republican_Trump_Right; break;
                case Candidate.bernieSanders_Democrat: faction = Faction.Democrat_Clinton_Left; break;
                case Candidate.tedcruzbaconmachinegun_republican: faction = Faction.Republican_Trump_Right; break;
                case Candidate.clintEastwood_republican: faction = Faction.Republican_Trump_Right; break;
                case Candidate.johnglenn_Democrat: faction = Faction.Democrat_Clinton_Left; break;
                case Candidate.obama_Democrat: faction = Faction.Democrat_Clinton_Left; break;
                case Candidate.abelincoln: faction = Faction.Republican_Trump_Right; break;
                case Candidate.charltonheston_republican: faction = Faction.Republican_Trump_Right; break;
                case Candidate.BILLCLINTON_Democrat: faction = Faction.Democrat_Clinton_Left; break;
                case Candidate.arnoldschwarzenegger_republican: faction = Faction.Republican_Trump_Right; break;
                case Candidate.sarahpalin_republican: faction = Faction.Republican_Trump_Right; break;
                case Candidate.richardnixon_republican: faction = Faction.Republican_Trump_Right; break;
                case Candidate.franklinroosevelt_republican: faction = Faction.Republican_Trump_Right; break;
                case Candidate.kennedy_democrat: faction = Faction.Democrat_Clinton_Left; break;
                case Candidate.Computer: faction = Faction.Neutral_SpecialCharacter; break;
                case Candidate.Alien: faction = Faction.Neutral_SpecialCharacter; break;
                case Candidate.Wizard: faction = Faction.Neutral_SpecialCharacter; break;
                case Candidate.Eric: faction = Faction.Neutral_SpecialCharacter; break;

                case Candidate.BenjaminFranklin: faction = Faction.Neutral_SpecialCharacter; break;
                case Candidate.teddyroosevelt: faction = Faction.Neutral_SpecialCharacter; break;
                case Candidate.martinLutherKing: faction = Faction.Neutral_SpecialCharacter; break;
                case Candidate.georgewashington: faction = Faction.Neutral_SpecialCharacter; break;
                // Candidates without a case here, for example Candidate.marcorubio,
                // Candidate.georgebushsenior_republican or Candidate.joebiden, reach this default
                // and throw, so any Candidate value that can be passed in needs its own case.
                default:
                    throw new Exception("NOT FOUND");
            }
            return faction;
        }
        /// <summary>
        /// Each call builds a new Character from the candidate's KingData rectangle and the shared
        /// Game1.Rnd, then points it at AssetContainer.PeopleSheet, so every caller gets its own
        /// instance rather than a shared one.
        /// </summary>
        internal static PixelCharacter.Character GetPixelCharacter(Candidate candidate)
        {
            PixelCharacter.Character politician = new PixelCharacter.Character(KingData.GetPoloiticianRect(candidate),
                Game1.Rnd, 3f, 150f, 1f, false, 4, 0.08f, null);
            politician.SetTextureToUse(AssetContainer.PeopleSheet);
            return politician;
        }

        /// <summary>
        /// Returns the pop-up text for how to unlock the candidate and may rewrite popupbtn. The
        /// threshold arrives from GetCandidateUnlock in two parts that are summed; for
        /// Candidate.kennedy_democrat that is 977 + 22 = 999 vote coins. popupbtn is assigned only
        /// in the UseVoteCoins branch, so every other branch leaves the caller's value as it was.
        /// Unlock types with no branch, such as None for a candidate GetCandidateUnlock does not
        /// list, return a single space.
        /// </summary>
        internal static string getUnlockCriteria(Candidate candidate, Player player, ref PopUpButtonType popupbtn)
        {
            string MyString = " ";
            // Both parts start at zero because GetCandidateUnlock writes them only for candidates
            // that have a numeric threshold.
            ulong imputint = 0;
            ulong importantnumbertwo = 0;
            CandidateUnlockType candidatetype = GetCandidateUnlock(candidate,ref imputint,ref importantnumbertwo);
            // The first part must be at least the second; every pair set in GetCandidateUnlock
            // keeps this order (for example 280 and 220), so the throw fires only if an entry
            // breaks it.
            if (imputint < importantnumbertwo)
            {
                throw new Exception("");
            }
            // From here imputint holds the full threshold, e.g. 9 + 1 = 10 vote coins for
            // Candidate.bernieSanders_Democrat, and the numeric messages below quote this total.
            imputint += importantnumbertwo;
            if (candidatetype == CandidateUnlockType.UnlockedAtStart)
            {
                MyString = "ALREADY UNLOCKED";
            }
            else if (candidatetype == CandidateUnlockType.Premium)
            {
                MyString = "THIS CANDIDATE CAN ONLY BE PURCHASED WITH HARD EARNED, INFLATION-FUELLED, HEAVILY TAXED REAL MONEY!";
            }
            else if (candidatetype == CandidateUnlockType.FirstTimeBuyerPack)
            {
                MyString = "ONLY AVAILABLE IN THE NEW BUYER PACK, THE BEST DEAL EVER! NO, REALLY IT IS... IF WE WERE POLITICIANS, WE COULD DO A BETTER JOB OF SELLING YOU THIS WITH HALF TRUTHS AND EMPTY PROMISES.";
            }
            else if (candidatetype == CandidateUnlockType.Explosion)
            {
                // The requirement and the player's progress are joined with "~~" here and in the
                // branches that follow.
                MyString = "GET A TOTAL OF " + imputint + " EXPLOSION POINTS!~~" 
                    + player.stats.ExplosionPoints.GetUnvallidatedValue() + " COLLECTED SO FAR";
            }
            else if (candidatetype == CandidateUnlockType.EagleScore)
            {
                MyString = "GET A TOTAL OF " + imputint + " EAGLE POINTS!~~"
                    + player.stats.EagleScore.GetUnvallidatedValue() + " COLLECTED SO FAR";
            }
            else if (candidatetype == CandidateUnlockType.BestCampaignScore)
            {
                ulong bestcampaign = player.stats.GetBestCampaignScore(true);
                // With no best score yet the progress part is left off and only the target is
                // shown.
                if (bestcampaign == 0)
                {
                    MyString = "GET A TOTAL OF " + imputint + " VOTES IN A SINGLE CAMPAIGN";
                }
                else
                {
                    MyString = "GET A TOTAL OF " + imputint + " VOTES IN A SINGLE CAMPAIGN"
                          +"~~ CURRENT BEST IS "+bestcampaign + " VOTES";
                }
            }
            else if (candidatetype == CandidateUnlockType.Days)
            {
                MyString = "PLAY ON A TOTAL OF " + imputint + " UNIQUE DAYS TO UNLOCK"
                    + "~~CURRENTLY YOU HAVE PLAYED ON "+player.stats.TotalDaysCheckedIn.GetUnvallidatedValue() + " UNIQUE DAYS";
            }
            else if (candidatetype == CandidateUnlockType.Landslides)
            {
                MyString = "GET A TOTAL OF " + imputint + " LANDSLIDE VICTORIES TO UNLOCK!" +
                    "~~CURRENTLY YOU HAVE EARNED " + player.stats.GetLS(true);
            }
            else if (candidatetype == CandidateUnlockType.TotalSilverCoins)
            {
                MyString = "EARN A TOTAL OF " + imputint + " VOTE COINS." +
                    "~~CURRENTLY AT "+player.life.TotalSilverCoinsCollected+" COLLECTED";
            }
            else if (candidatetype == CandidateUnlockType.UseVoteCoins)
            {
                // Compares the coins held with the total cast to int: needing 999 while holding
                // 500 asks for 499 more and keeps a plain OK button, while holding 999 or more
                // offers OK_SpendMultiplierCoins.
                int votecoins = player.life.GetVC(false);
                MyString = "USE " + imputint + " VOTE COINS TO UNLOCK THIS CANDIDATE." +
                    "~~";
                if (votecoins >= (int)imputint)
                {
                    MyString += " YOU CURRENTLY HAVE: " + votecoins;
                    popupbtn = PopUpButtonType.OK_SpendMultiplierCoins;
                }
                else
                {
                    MyString += " YOU DON'T HAVE ENOUGH, YOU NEED " + ((int)imputint - votecoins) + " MORE."+
                        "~~FINISH CAMPAIGNS TO EARN VOTE COINS! USING MULTIPLIERS SPEEDS UP YOUR PROGRESS.";
                    popupbtn = PopUpButtonType.OK;
                }


            }

            return MyString;
        }
        /// <summary>
        /// Reports the unlock type and, for threshold types, writes the threshold into ImpNu and
        /// ImpNuTwo, which callers add together. Candidates with no case return None and leave both
        /// refs as passed in, as do the UnlockedAtStart and Premium entries. In every case the
        /// first value is at least the second, which getUnlockCriteria checks.
        /// </summary>
        internal static CandidateUnlockType GetCandidateUnlock(Candidate candidate, ref ulong ImpNu, ref ulong ImpNuTwo,bool SkipException=false)
        {
            CandidateUnlockType unlocktype = CandidateUnlockType.None;

            switch (candidate)
            {
                
                case Candidate.Hillary_Democrat: unlocktype = CandidateUnlockType.UnlockedAtStart; break;
                case Candidate.Donald_republican: unlocktype = CandidateUnlockType.UnlockedAtStart; break;
                case Candidate.bernieSanders_Democrat: unlocktype = CandidateUnlockType.UseVoteCoins; ImpNu = 9; ImpNuTwo = 1; break;
                case Candidate.tedcruzbaconmachinegun_republican: unlocktype = CandidateUnlockType.UseVoteCoins; ImpNu = 8; ImpNuTwo = 2; break;
                case Candidate.clintEastwood_republican: unlocktype = CandidateUnlockType.UseVoteCoins; ImpNu = 77; ImpNuTwo = 23; break;
                case Candidate.Computer: unlocktype = CandidateUnlockType.Landslides; ImpNu = 4;ImpNuTwo = 1; break;
                case Candidate.Eric: unlocktype = CandidateUnlockType.Landslides; ImpNu = 9; ImpNuTwo = 1; break;
                case Candidate.Alien: unlocktype = CandidateUnlockType.Landslides; ImpNu = 19; ImpNuTwo = 1; break;
                case Candidate.Wizard: unlocktype = CandidateUnlockType.Landslides; ImpNu = 48; ImpNuTwo = 2; break;
                case Candidate.teddyroosevelt: unlocktype = CandidateUnlockType.Landslides; ImpNu = 78; ImpNuTwo = 2; break;
                case Candidate.BenjaminFranklin: unlocktype = CandidateUnlockType.Landslides; ImpNu = 122; ImpNuTwo = 3; break;
                case Candidate.martinLutherKing: unlocktype = CandidateUnlockType.Landslides; ImpNu = 174; ImpNuTwo = 1; break;
                case Candidate.abelincoln: unlocktype = CandidateUnlockType.Landslides; ImpNu = 244; ImpNuTwo = 6; break; 

                case Candidate.johnglenn_Democrat: unlocktype = CandidateUnlockType.Landslides; ImpNu = 280; ImpNuTwo = 220; break;
                case Candidate.obama_Democrat: unlocktype = CandidateUnlockType.UseVoteCoins; ImpNu = 66; ImpNuTwo = 34; break;
                // These parts sum to 9999999999, beyond the int range, so they rely on the ulong
                // refs; the BestCampaignScore message prints the sum without an int cast.
                case Candidate.richardnixon_republican: unlocktype = CandidateUnlockType.BestCampaignScore; ImpNu = 9876543210;ImpNuTwo = 123456789;
                    break;
                case Candidate.kennedy_democrat: unlocktype = CandidateUnlockType.UseVoteCoins; ImpNu = 977; ImpNuTwo = 22; break;
                case Candidate.BILLCLINTON_Democrat: unlocktype = CandidateUnlockType.Premium; break;
                // Sums to 99999999999 votes in a single campaign.
                case Candidate.arnoldschwarzenegger_republican: unlocktype = CandidateUnlockType.BestCampaignScore; ImpNu = 87654321087;
                    ImpNuTwo = 12345678912;
                    break;
                case Candidate.sarahpalin_republican: unlocktype = CandidateUnlockType.Premium;  break;
                case Candidate.georgewashington: unlocktype = CandidateUnlockType.Landslides; ImpNu = 380; ImpNuTwo = 220; break;
            }
            return unlocktype;
        }
        /// <summary>
        /// The two front-line candidates have fixed text; any other is looked up through
        /// CameoData.GetCandidateToCameo and the cameo's description is upper-cased. An index past
        /// the end of the cameo table returns a single space instead of throwing.
        /// </summary>
        internal static string GetCandidateDesciption(Candidate candidate)
        {
            if (candidate == Candidate.Hillary_Democrat)
            {
                return "HILLARY CLINTON, IS CURRENTLY RUNNING AS A CANDIDATE FOR THE DEMOCRATIC NOMINATION FOR PRESIDENT!";
            }
            if (candidate == Candidate.Donald_republican)
            {
                return "DONALD TRUMP, IS CURRENTLY RUNNING AS A CANDIDATE FOR THE REPUBLICAN NOMINATION FOR PRESIDENT!";
            }
            else
            {
                int index = (int)CameoData.GetCandidateToCameo(candidate);
                if (index < CameoData.cameoentries_AccessByCpecialCharacterCameo.Length)
                {
                    return CameoData.cameoentries_AccessByCpecialCharacterCameo[index].Description.ToUpper();

                }

            }
            return " ";
            
        }
        /// <summary>
        /// Same lookup as GetCandidateDesciption but returns the cameo's DisplayName as stored,
        /// without upper-casing; an index past the table's end gives a single space.
        /// </summary>
        internal static string GetCandidateToString(Candidate candidate)
        {
            if (candidate == Candidate.Hillary_Democrat)
            {
                return "HILLARY CLINTON";
            }
            if (candidate == Candidate.Donald_republican)
            {
                return "DONALD TRUMP";
            }
            else
            {
                int index = (int)CameoData.GetCandidateToCameo(candidate);
                if (index < CameoData.cameoentries_AccessByCpecialCharacterCameo.Length)
                {
                    return CameoData.cameoentries_AccessByCpecialCharacterCameo[index].DisplayName;

                }
            }
            return " ";
        }
        /// <summary>
        /// Keeps the sprite's X and Y but caps width and height at 16, so a 24 by 32 sprite yields
        /// its top-left 16 by 16 area while a 12 by 12 one is unchanged.
        /// </summary>
        internal static Rectangle GetCandidateIconRectangle(Candidate candidate)
        {
            Rectangle rect = KingData.GetPoloiticianRect(candidate);
            if (rect.Width > 16)
            {
                rect.Width = 16;
            }
            if (rect.Height > 16)
            {
                rect.Height = 16;
            }
            return rect;
        }
        /// <summary>
        /// Returns candidate enum values as ints. When the player's selected party is
        /// Faction.Republican_Trump_Right that party's six entries come first and the other six
        /// follow; for any other selection the two blocks are swapped. Eight special characters
        /// always close the list, giving 20 entries.
        /// </summary>
        internal static List<int> GetDisplayOrderForCandidateSelect(Player player, bool UseDynamicOrder)
        {
            Neutral = new List<int>();
            if (player.GetPartySelected(false) == Faction.Republican_Trump_Right)
            {
                Neutral.Add(1);//trump
                Neutral.Add(3);//ted
                Neutral.Add(4);// clint 
                Neutral.Add(11);// georgebush
                Neutral.Add(20);// regan 
                Neutral.Add(13);// silly sarah

                Neutral.Add(0); //hillary
                Neutral.Add(2);// bernie
                Neutral.Add(5); //glen
                Neutral.Add(6); //obama
                Neutral.Add(12); // hill
                Neutral.Add(22); // clin
            }
            else
            {
                Neutral.Add(0); //hillary
                Neutral.Add(2);// bernie
                Neutral.Add(5); //glen
                Neutral.Add(6); //obama
                Neutral.Add(12); // hill
                Neutral.Add(22); // clin

                Neutral.Add(1);//trump
                Neutral.Add(3);//ted
                Neutral.Add(4);// clint 
                Neutral.Add(11);// georgebush
                Neutral.Add(20);// regan 
                Neutral.Add(13);// silly sarah
                
            }
            // These use enum casts rather than literal numbers, so they follow the Candidate
            // values if those change.
            Neutral.Add((int)Candidate.Alien);
            Neutral.Add((int)Candidate.Eric);
            Neutral.Add((int)Candidate.Computer);
            Neutral.Add((int)Candidate.Wizard);
            Neutral.Add((int)Candidate.BenjaminFranklin);
            Neutral.Add((int)Candidate.teddyroosevelt);
            Neutral.Add((int)Candidate.martinLutherKing);
            Neutral.Add((int)Candidate.georgewashington);

            return Neutral;
        }
    }
}
