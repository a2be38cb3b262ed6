/*
 * Tracks the deadline that ends the current in-game day against the clock from
 * Game1.datetimemanager, reports time left and progress, and chooses which one-time purchase offer
 * is active. SetNewDayTarget sets the deadline to a midnight one or two days ahead. The update and
 * check methods compare the clock against that deadline, and UpdateTimeUntilEndOfDay and
 * LoadVtimer raise the global day-complete flag once it has passed. Purchase state lives in an
 * array indexed by offer type and in a short status string whose characters gate the Eagle
 * special. Each Load method reads fields in the same fixed order its Save method writes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalvoVio;
using Microsoft.Xna.Framework;
using CampaignClicker.GameWindow.UI.WhiteHouse;
using CampaignClicker.GameWindow.UI.Specials;

using PixelCharacter;
using PixelCharacter.BrokenHearts;
using PixelCharacter.Speech;
using PixelCharacter.SpeechBubble;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter.Settings;
using CampaignClicker.GameWindow.UI.Common;
using CampaignClicker.GameWindow.UI.CandidateSelect;
using CampaignClicker.GameWindow.UI.Map;

namespace CampaignClicker.PlayerDir
{
    class VoteTimer
    {
        DateTime timestarted;
        DateTime TimeOfEndOfNextDay;
        bool HasReadServer;
        string TimeLeftNow;
        int CurrentID;
        List<int> Cid;
        List<int> Cid_BU;
        public bool HasGullPurcahsed = true;
        public bool offerisActive;
        public Iap.IAPType thisiaptype;
        public bool ThisOfferWasPurchased_Dep;
        /// <summary>
        /// Indexed by (int)OneTimeOfferType and sized for two entries.
        /// </summary>
        bool[] OffserPurchased;
        /// <summary>
        /// Status string checked only by its characters. A first character other than 'N' marks a
        /// past Eagle purchase or use, and a second character 'e' marks the Eagle as usable. The
        /// values set in this class are NOPE, Ye and Yo.
        /// </summary>
        string HEegull;
        /// <summary>
        /// Static, so every VoteTimer instance shares it. Each constructor resets it, and so does
        /// each SetOffer call.
        /// </summary>
        internal static OneTimeOfferType offertype;
        public VoteTimer(Player player)
        {
            VoteTimer.offertype = OneTimeOfferType.None;
            HEegull = "NOPE";
            OffserPurchased = new bool[2];
            offerisActive = false;
            Cid = new List<int>();
            Cid_BU = new List<int>();
            TimeLeftNow = " ";
            // A deadline is fixed at construction, so the time queries work before any load.
            SetNewDayTarget(player,false);
        }

        public float GetPercentThroughDay()
        {
            DateTime now = Game1.datetimemanager.GetDateTimeNow(out HasReadServer);
            if (TimeOfEndOfNextDay > now)
            {
                TimeSpan timeLeft = TimeOfEndOfNextDay - now;

                // Only whole hours count. For example, 5 h 40 m left truncates to 5 and gives (24
                // - 5) / 24 ≈ 0.79. More than 24 hours left, as in the two-day case, clamps to 0.
                return  ((float)(24 - Math.Min(24, (int)timeLeft.TotalHours)))/24;
            }
            return 1;            
        }

        public void SetNewDayTarget(Player player, bool WasManualAscend)
        {
           timestarted = Game1.datetimemanager.GetDateTimeNow(out HasReadServer);
           // Dropping the time of day gives midnight of the start date; AddDays then moves the
           // deadline to a later midnight.
           TimeOfEndOfNextDay = new DateTime(timestarted.Year, timestarted.Month, timestarted.Day);
           int ea = 1;
           // Two days are granted in two cases. One is the very first day when play starts at
           // 20:00 or later; a start at 21:30 then ends two midnights later instead of in 2.5
           // hours. The other is a manual ascend with GetLS(false) above zero. Otherwise the
           // deadline is the next midnight.
           if (player.stats.GetDaysCompleted(true) == 0)
           {
               if (timestarted.Hour >= 20)
               {
                   ea = 2;
               }
           }
           else
           {
               if (WasManualAscend)
               {
                   if (player.stats.GetLS(false) >0)
                   {
                       ea = 2;
                   }
               }
           }
           TimeOfEndOfNextDay = TimeOfEndOfNextDay.AddDays(ea);
        }

        public DateTime GetEndOFNextDay()
        {
            return TimeOfEndOfNextDay;
        }

        public void PlayerMadePurchaseOfOffer(Player player)
        {
            offerisActive = false;
            this.ThisOfferWasPurchased_Dep = true;
            // SetOffer never selects a type whose flag here is set.
            OffserPurchased[(int)offertype] = true;
            if (offertype == OneTimeOfferType.Eagle)
            {
                HEegull = "Ye";
                // Buying the Eagle offer also grants the EagleReady special and revalidates the
                // player's specials.
                player.specials_active.AddSpecial(SpecialType.EagleReady, 10, player);
                player.specials_active.VallidateSpecials(player);
            }
            offertype = OneTimeOfferType.None;
        }

        public void Asceneded()
        {
            // Use is restored only if the Eagle has been bought or used before. With the initial
            // NOPE nothing changes; after DoGull's Yo the string returns to Ye, which makes
            // CanUseGull true again.
            if (HEegull[0] != 'N')
            {
                if (OffserPurchased[(int)OneTimeOfferType.Eagle])
                {
                    HEegull = "Ye";
                }
            }
        }
        public void DoGull()
        {
            // A second character of 'o' makes CanUseGull false until the next ascend or Eagle
            // purchase.
            HEegull = "Yo";
        }
        public bool CanUseGull()
        {
            // Both the 'e' marker and the purchase flag are required, so a loaded string alone
            // does not enable use.
            if (HEegull[1] == 'e')
            {
                if (OffserPurchased[(int)OneTimeOfferType.Eagle])
                {
                    return true;
                }
            }
            return false;
        }
        public void SetOffer(Player player, bool PlayerJustAscended = false)
        {
            if (PlayerJustAscended)
            {
                this.ThisOfferWasPurchased_Dep = false;
            }
            offerisActive = false;
            VoteTimer.offertype = OneTimeOfferType.None;
            // The offer is chosen by days completed. Day 0 offers only the NBP offer and day 1
            // only the Eagle (NBP2) offer. On later days, while neither is bought, they alternate
            // by parity: day 2 offers NBP and day 3 offers Eagle. Once one is bought, the other is
            // offered.
            int ea = player.stats.GetDaysCompleted(false);
            if (ea == 0)
            {
                if (!OffserPurchased[(int)OneTimeOfferType.Bill_And_Palin])
                {

                    offerisActive = true;
                    thisiaptype = Iap.IAPType.Offer_T10_NBP;
                    VoteTimer.offertype = OneTimeOfferType.Bill_And_Palin;
                }
            }
            if (ea == 1)
            {
                if (!OffserPurchased[(int)OneTimeOfferType.Eagle])
                {
                    offerisActive = true;
                    thisiaptype = Iap.IAPType.Offer_T10_NBP2;
                    VoteTimer.offertype = OneTimeOfferType.Eagle;
                }
            }
            if (ea > 1)
            {
                offerisActive = true;
                thisiaptype = Iap.IAPType.Offer_T10_NBP;
                VoteTimer.offertype = OneTimeOfferType.Bill_And_Palin;
                if (OffserPurchased[(int)OneTimeOfferType.Bill_And_Palin])
                {
                    VoteTimer.offertype = OneTimeOfferType.Eagle;
                    thisiaptype = Iap.IAPType.Offer_T10_NBP2;
                    if (OffserPurchased[((int)VoteTimer.offertype)])
                    {
                        VoteTimer.offertype = OneTimeOfferType.None;
                    }
                }
                if (VoteTimer.offertype == OneTimeOfferType.Bill_And_Palin && OffserPurchased[(int)OneTimeOfferType.Eagle] == false && (ea % 2) != 0)
                {
                    VoteTimer.offertype = OneTimeOfferType.Eagle;
                }

                if (VoteTimer.offertype == OneTimeOfferType.Eagle)
                {
                    // With the Eagle purchase turned off by this flag, an Eagle pick falls back to
                    // the NBP offer if it is unbought, or to none otherwise. This fallback runs
                    // only in the later-days branch.
                    if (!FlagSettings.UseEagleIAP)
                    {
                        if (!OffserPurchased[(int)OneTimeOfferType.Bill_And_Palin])
                        {
                            VoteTimer.offertype = OneTimeOfferType.Bill_And_Palin;
                        }
                        else
                        {
                            VoteTimer.offertype = OneTimeOfferType.None;
                        }
                    }
                }
            }
            // When the always-there flag is set, an empty slot is filled with the first unbought
            // offer, NBP before Eagle.
            if (FlagSettings.SetSpecialOfersAsAlwaysThere)
            {
                if (VoteTimer.offertype == OneTimeOfferType.None)
                {
                    if (OffserPurchased[(int)OneTimeOfferType.Bill_And_Palin] == false)
                    {
                        VoteTimer.offertype = OneTimeOfferType.Bill_And_Palin;
                        offerisActive = true;
                    }
                    else if (OffserPurchased[(int)OneTimeOfferType.Eagle] == false)
                    {
                        VoteTimer.offertype = OneTimeOfferType.Eagle;
                        offerisActive = true;
                    }
                }
            }
            // This final pass keeps offerisActive and thisiaptype consistent with whatever type
            // the branches above settled on.
            if (VoteTimer.offertype == OneTimeOfferType.None)
            {
                offerisActive = false;
            }
            else if (VoteTimer.offertype == OneTimeOfferType.Eagle)
            {
                thisiaptype = Iap.IAPType.Offer_T10_NBP2;
            }
            else if (VoteTimer.offertype == OneTimeOfferType.Bill_And_Palin)
            {
                thisiaptype = Iap.IAPType.Offer_T10_NBP;
            }
        }
        public void UpdateTimeUntilEndOfDay()
        {
            bool ea;
            DateTime now = Game1.datetimemanager.GetDateTimeNow(out ea);
            TimeLeftNow = TimeUtils.GetDifferenceInTimeAsString(TimeOfEndOfNextDay, now,@"hh\:mm\:ss");
            // The comparison is strict, so at the exact deadline the countdown string still shows.
            // After that, every call raises the global day-complete flag; nothing in this class
            // clears it.
            if (now > TimeOfEndOfNextDay)
            {
                TimeLeftNow = "TIME UP";

                Gameflags.DayIsCompleteTryingToShowResults = true;

            }
        }
        /// <summary>
        /// Same deadline test as UpdateTimeUntilEndOfDay, but it does not touch the global flag.
        /// CheckIDone copies the out value returned by the clock call.
        /// </summary>
        public bool HeavyCheack_IsDayOver(out bool CheckIDone)
        {
            CheckIDone = false;
            bool isover;
            bool neededcheck;
            DateTime now = Game1.datetimemanager.GetDateTimeNow(out neededcheck);
            if (neededcheck)
            {
                CheckIDone = true;
            }
            if (now > TimeOfEndOfNextDay)
            {
                isover = true;
            }
            else
            {
                isover = false;
            }
            return isover;
        }

        public int CheckHasLandslide(Player player)
        {
            UInt64 biggestnumberever = 0;
            // Returns how many whole multiples of the population the biggest number reaches, using
            // integer division: 2.5 times the population gives 2. When GetBiggestNumber succeeds
            // with a value below the population, the result is 0. When GetBiggestNumber returns
            // false, the division still runs on whatever value it wrote.
            if (!player.idlemathmanager.GetBiggestNumber(out biggestnumberever) || biggestnumberever >= Gameflags.GetPopulationOfAmerica())
            {
                UInt64 HighestIncome = biggestnumberever / Gameflags.GetPopulationOfAmerica();
                return (int)HighestIncome;

            }
            return 0;
        }

        public string GetTimeUntilEndOfDay()
        {
            return TimeLeftNow;
        }
        /// <summary>
        /// Reads in SaveVTimer's order: ID, list count and items, start ticks, deadline ticks,
        /// server flag, then offer flag. The day-complete flag is raised here if the loaded
        /// deadline has already passed.
        /// </summary>
        public void LoadVtimer(Reader reader)
        {
            reader.ReadInt("v", ref CurrentID);
            int ea = 0;
            reader.ReadInt("v", ref ea);
            Cid = new List<int>();
            for (int i = 0; i < ea; i++)
            {
                int stage = 0;
                reader.ReadInt("v", ref stage);
                Cid.Add(stage);
            }
            long ticks = 0;
            reader.ReadLong("v", ref ticks);
            // Only ticks are stored, so the DateTime Kind is not preserved and the loaded values
            // have Unspecified kind.
            timestarted = new DateTime(ticks);
            reader.ReadLong("v", ref ticks);
            TimeOfEndOfNextDay = new DateTime(ticks);
            reader.ReadBool("v", ref HasReadServer);
            bool qq;
            if (Game1.datetimemanager.GetDateTimeNow(out qq) > TimeOfEndOfNextDay)
            {
                Gameflags.DayIsCompleteTryingToShowResults = true;
            }
            
            reader.ReadBool("v", ref this.ThisOfferWasPurchased_Dep);

        }

        public void SaveVTimer(Writer writer)
        {
            writer.WriteInt("v", CurrentID);
            writer.WriteInt("v", Cid.Count);
            for (int i = 0; i < Cid.Count; i++)
            {
                writer.WriteInt("v", Cid[i]);
            }
            writer.WriteLong("v", timestarted.Ticks);
            writer.WriteLong("v", TimeOfEndOfNextDay.Ticks);
            writer.WriteBool("v", HasReadServer);
            writer.WriteBool("v", this.ThisOfferWasPurchased_Dep);
        }
        /// <summary>
        /// Separate save for the second list, paired with LoadVID: the count first, then each
        /// entry.
        /// </summary>
        public void SaavevID(Writer writer)
        {
            writer.WriteInt("v", Cid_BU.Count);
            for (int i = 0; i < Cid_BU.Count; i++)
            {
                writer.WriteInt("v", Cid_BU[i]);
            }
        }
        public void LoadVID(Reader reader)
        {
            int ea = 0;
            reader.ReadInt("v", ref ea);
            // A fresh list replaces the old one, so loading twice doesn't append duplicates.
            Cid_BU = new List<int>();
            for (int i = 0; i < ea; i++)
            {
                int stage = 0;
                reader.ReadInt("v", ref stage);
                Cid_BU.Add(stage);
            }


        }

        //v8
        public void SaveV8(Writer writer)
        {
            writer.WriteString("v", this.HEegull);
            writer.WriteInt("v", OffserPurchased.Length);
            for (int i =0; i < OffserPurchased.Length; i++)
            {
                writer.WriteBool("v", OffserPurchased[i]);
            }
        }
        /// <summary>
        /// Reads in SaveV8's order: the status string, a count, then that many purchase flags into
        /// the existing array.
        /// </summary>
        public void LoadV8(Reader reader)
        {
            reader.ReadString("v", ref this.HEegull);
            int ea= 0;
            reader.ReadInt("v", ref ea);
            for (int i= 0; i < ea; i++)
            {
                reader.ReadBool("v", ref OffserPurchased[i]);
            }

        }
    }
}
