/*
 * Tracks how many buildings of each type the player owns, what the next one, ten or fifty cost,
 * and how much gold they produce, and turns those into one coins-per-second total. BuildingStatus
 * owns a list of BuildingStatusPair entries, one per building type of each added job; callers find
 * an entry by type, passing a cached list index by ref that CheckID rechecks. A purchase goes from
 * TryToBuyBuilding to the pair, which spends, raises its count and recomputes its own gold and
 * costs; PostBuildingPurchase then refreshes unlocks, totals, faction points and job progress.
 * Totals keep an integer part and a fraction below one, and the fraction is accumulated across
 * seconds. After LoadBuildingManager, CallAtEndOfLoad has to run to rebuild the totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GalvoVio;
using GalvoVio.Objects;

using CampaignClicker.IdleMath.CurveHolder;
using CampaignClicker.Audio;

namespace CampaignClicker.PlayerDir
{
    class BuildingStatus
    {
        /// <summary>
        /// One entry per building type of every job added so far, in the order the jobs were added;
        /// methods look entries up by building type, and where types repeat, some return the first
        /// match and others the last.
        /// </summary>
        public List<BuildingStatusPair> currentbuildingstatuses_NotARRAY;
        /// <summary>
        /// Job classes whose buildings are already in the list, so AddJob adds each job's buildings
        /// only once. It is not written by SaveBuildingManager.
        /// </summary>
        List<UIWindow.Jobs.JobData.JobType_Class> jobsset;
        /// <summary>
        /// Set to true when any entry's unlock state changes; nothing in this class sets it back to
        /// false.
        /// </summary>
        public bool ButtonStatusJustChanged;

        /// <summary>
        /// Whole coins per second across all buildings, already multiplied by the KMC factor in
        /// VallidateCoinsPerSecond.
        /// </summary>
        public ulong CoinsGeneratedPerSecond;
        /// <summary>
        /// Fractional coins per second; after VallidateCoinsPerSecond it is always below one,
        /// because whole units are moved into CoinsGeneratedPerSecond.
        /// </summary>
        public float DecimalBuildingsPerSecond;

        /// <summary>
        /// Raised by purchases and multiplier changes, and copied to BuildingJustPurchased by
        /// UpdateBuildingStatus so the public flag stays steady between those calls.
        /// </summary>
        bool PrivateBuildingJustPurchased;
        public bool BuildingJustPurchased;
        public bool FreebUildingsJustGotFromSpecial;
        /// <summary>
        /// Running sum of DecimalBuildingsPerSecond across calls to
        /// GetCoinsgeneratedThisSecond_CallOnlyOncePerSecond; it is paid out one whole coin at a
        /// time.
        /// </summary>
        float Decimal_Incrementor;
        
        public string GoldPerSecondForDrawing; // drawn by building button

        public BuildingStatus(Player player)
        {
            this.GoldPerSecondForDrawing = "0";
            this.CoinsGeneratedPerSecond = 0;

            //current building statuses
            currentbuildingstatuses_NotARRAY = new List<BuildingStatusPair>();
            // Only the current job's buildings are created here, but jobsset starts with
            // BaseCastle whatever that job is, so a later AddJob(BaseCastle) adds nothing.
            UIWindow.Jobs.JobData.JobType_Class jobclass = player.jobstatus.GetCurrentJob(true);
            for (int i = 0; i < UIWindow.Buildings.BuildingData.BuildingData.buildingdata_byJob[(int)jobclass].BuildinttypeInThisColection.Count; i++) {
                BuildingStatusPair pair = new BuildingStatusPair(UIWindow.Buildings.BuildingData.BuildingData.buildingdata_byJob[(int)jobclass].BuildinttypeInThisColection[i], player);
                currentbuildingstatuses_NotARRAY.Add(pair);
            }

            jobsset = new List<UIWindow.Jobs.JobData.JobType_Class>();
            jobsset.Add(UIWindow.Jobs.JobData.JobType_Class.BaseCastle);
        }

        /// <summary>
        /// Picks uniformly among the building types owned at least once: the first pass counts them
        /// and the second walks to the rand-th one. With no buildings owned, Next(0, 0) returns 0,
        /// nothing matches, and None is returned.
        /// </summary>
        public UIWindow.Buildings.BuildingData.BuildingType GetGuyToSpawn()
        {
            UIWindow.Buildings.BuildingData.BuildingType btype = UIWindow.Buildings.BuildingData.BuildingType.None;

            int count = 0;
            for (int i=0; i<currentbuildingstatuses_NotARRAY.Count; i++)
            {
                int numberpurchased = currentbuildingstatuses_NotARRAY[i].NumberPurchased.GetUnvallidatedValue();
                if (numberpurchased > 0) {
                    count += 1; 
                }
            }
            // Next excludes the upper bound, so rand is in 0..count-1. For example, with count 3
            // and rand 1, the second owned entry is chosen, because rand reaches 0 there.
            int rand = Game1.Rnd.Next(0, count);

            for (int i = 0; i < currentbuildingstatuses_NotARRAY.Count; i++)
            {
                int numberpurchased = currentbuildingstatuses_NotARRAY[i].NumberPurchased.GetUnvallidatedValue();
                if (numberpurchased > 0)
                {
                    if (rand == 0) {
                        btype = currentbuildingstatuses_NotARRAY[i].buildingtype;
                    }
                    rand -= 1;
                }
            }
            return btype;
        }

        /// <summary>
        /// Adds up the number of decimal digits of each entry's purchase count. Counts of 7 and 345
        /// give 1 + 3 = 4, since counter runs 1, 10, 100 and stops at 1000 &gt; 345. The validity
        /// flag from GetvallidateValue is ignored.
        /// </summary>
        public int GetCCount()
        {
            int coincount = 0;
            for (int i = 0; i < currentbuildingstatuses_NotARRAY.Count; i++)
            {
                bool isvallid = false;
                int value = currentbuildingstatuses_NotARRAY[i].NumberPurchased.GetvallidateValue(ref isvallid);
                if (value > 0)
                {
                    int counter = 1;
                    while (counter <= value)
                    {
                        coincount += 1;
                        counter *= 10;
                    }
                }
            }
            return coincount;
        }

        /// <summary>
        /// Tells whether the first entry of this type was flagged by GiveRandomBuildings. With
        /// Consume set, the flag is cleared, so the next query returns false.
        /// </summary>
        public bool GetWasJustGiveFreeBuilding(UIWindow.Buildings.BuildingData.BuildingType buildingtype, bool Consume)
        {
            for (int i = 0; i < currentbuildingstatuses_NotARRAY.Count; i++)
            {
                if (currentbuildingstatuses_NotARRAY[i].buildingtype == buildingtype)
                {
                    if (currentbuildingstatuses_NotARRAY[i].JustGotFreeFromSpecial == true)
                    {
                        if (Consume) {
                            currentbuildingstatuses_NotARRAY[i].JustGotFreeFromSpecial = false;
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Exposes whether a purchase or multiplier change happened since the previous call, then
        /// clears the private flag. GiveRandomBuildings also writes the public flag directly.
        /// </summary>
        public void UpdateBuildingStatus()
        {
            BuildingJustPurchased = PrivateBuildingJustPurchased;
            PrivateBuildingJustPurchased = false;
        }


        /// <summary>
        /// Keeps a caller's cached index if it is in range and points at this building type;
        /// otherwise it searches for the type, keeping the last match. If no entry has the type,
        /// the index becomes 0, so callers then read the first entry.
        /// </summary>
        public void CheckID(ref int ArrayIndex, UIWindow.Buildings.BuildingData.BuildingType buildingtype)
        {
            if (ArrayIndex > -1 && ArrayIndex < currentbuildingstatuses_NotARRAY.Count)
            {
                if (currentbuildingstatuses_NotARRAY[ArrayIndex].buildingtype != buildingtype)
                {
                    ArrayIndex = -1;
                }
            }
            else
            {
                ArrayIndex = -1;
            }
            if (ArrayIndex == -1) //If still invalid
            {
                for (int i = 0; i < currentbuildingstatuses_NotARRAY.Count; i++)
                {
                    if (currentbuildingstatuses_NotARRAY[i].buildingtype == buildingtype)
                    {
                        ArrayIndex = i;
                    }
                }
                if (ArrayIndex == -1)
                {
                    ArrayIndex = 0; //Risky.
                }
            }
        }

        /// <summary>
        /// Returns the count of the first entry of this type, or 0 when the type is not in the
        /// list, for example a building of a job not yet added.
        /// </summary>
        public int GetNumberBuilt(UIWindow.Buildings.BuildingData.BuildingType buildingtype)
        {
            for (int i = 0; i < currentbuildingstatuses_NotARRAY.Count; i++)
            {
                if (currentbuildingstatuses_NotARRAY[i].buildingtype == buildingtype)
                {
                    return currentbuildingstatuses_NotARRAY[i].NumberPurchased.GetUnvallidatedValue();
                }
            }
            return 0;
        }
        /// <summary>
        /// Does nothing when the value is unchanged. Otherwise it stores the value, recomputes that
        /// entry's gold, then the totals, and raises the purchase flag so listeners refresh as they
        /// would after a buy.
        /// </summary>
        public void SetMultiplier(UIWindow.Buildings.BuildingData.BuildingType buildingtype, float MultiplierValue, Player player){
            for (int i = 0; i < currentbuildingstatuses_NotARRAY.Count; i++)
            {
                if (currentbuildingstatuses_NotARRAY[i].buildingtype == buildingtype)
                {
                    if (currentbuildingstatuses_NotARRAY[i].MultiplierForGps != MultiplierValue)
                    { 
                        currentbuildingstatuses_NotARRAY[i].MultiplierForGps = MultiplierValue;
                        PrivateBuildingJustPurchased = true;
                        currentbuildingstatuses_NotARRAY[i].VallidateGoldPerSecond();
                        VallidateCoinsPerSecond(player);
                    }
                }
            }
        }

        /// <summary>
        /// Index and this class's list are not used; the result is the number of upgrades stored
        /// for this building type in player.upgradestatus.
        /// </summary>
        public int GetNumberOfUpgradesPurcased(UIWindow.Buildings.BuildingData.BuildingType buildingtype, ref int Index, Player player)
        {
            return player.upgradestatus.UpgradesPurchasedByBuilding[(int)buildingtype].upgradesInThisContainer.Count;
        }

        /// <summary>
        /// Returns 1 plus the entry's additive MultiplierForGps, so a stored 0.5 gives 1.5. A valid
        /// cached Index is used directly; otherwise a scan updates Index. With no match it returns
        /// 1 and leaves Index as passed.
        /// </summary>
        public float GetMultiplier(UIWindow.Buildings.BuildingData.BuildingType buildingtype, ref int Index)
        {
            float Multiplier = 1f;
            if (Index > -1 && Index < currentbuildingstatuses_NotARRAY.Count && (currentbuildingstatuses_NotARRAY[Index].buildingtype == buildingtype))
            {
                Multiplier += currentbuildingstatuses_NotARRAY[Index].MultiplierForGps;
                return Multiplier;
            }
            for (int i = 0; i < currentbuildingstatuses_NotARRAY.Count; i++)
            {
                if (currentbuildingstatuses_NotARRAY[i].buildingtype == buildingtype)
                {
                    Index = i;
                    Multiplier += currentbuildingstatuses_NotARRAY[Index].MultiplierForGps;
                }
            }
            return Multiplier;
        }

        /// <summary>
        /// Builds text such as GOOD: 3. EVIL: 2 from the localized labels, with the separator only
        /// when both are positive. If the points are non-zero but neither is positive, the result
        /// is an empty string instead of the no-affinity text.
        /// </summary>
        public string GetAffinityAsString(UIWindow.Buildings.BuildingData.BuildingType buildingtype)
        {
            string returnstring = Localization.Localization.GetText((int)TextID.NoAffinity).ToUpper();
            for (int i = 0; i < currentbuildingstatuses_NotARRAY.Count; i++)
            {
                if (currentbuildingstatuses_NotARRAY[i].buildingtype == buildingtype)
                {
                    int GoodPoints = currentbuildingstatuses_NotARRAY[i].GoodPoints;
                    int EvilPoints = currentbuildingstatuses_NotARRAY[i].EvilPoints;
                    if (GoodPoints != 0 || EvilPoints != 0)
                    {
                        returnstring = "";
                        if (GoodPoints > 0)
                        {
                            returnstring += Localization.Localization.GetText((int)TextID.GoodCapitalized).ToUpper()
                                    + ": " + GoodPoints;
                            if (EvilPoints > 0) {
                                returnstring += ". ";
                            }
                        }
                        if (EvilPoints > 0)
                        {
                            returnstring += Localization.Localization.GetText((int)TextID.EvilCapitalized).ToUpper()
                                + ": " + EvilPoints;
                        }
                    }
                }
            }
            return returnstring;
        }

        /// <summary>
        /// With UseBuildingButtonViewMultiplier, a global buy amount of 10 or 50 selects the bulk
        /// cost; any other amount, or the flag off, gives the single-building cost.
        /// </summary>
        public UInt64 GetBuildingCost(UIWindow.Buildings.BuildingData.BuildingType buildingtype, ref int ArrayIndex, Player player, bool UseBuildingButtonViewMultiplier)
        {
            CheckID(ref ArrayIndex, buildingtype);
            if (UseBuildingButtonViewMultiplier)
            {
                if (Gameflags.BuyThisManyBuildings == 10)
                {
                    return currentbuildingstatuses_NotARRAY[ArrayIndex].CostForNexTentBuildings;
                }
                else if(Gameflags.BuyThisManyBuildings == 50)
                {
                    return currentbuildingstatuses_NotARRAY[ArrayIndex].CostForNextFiftyBuildings;
                }
            }
            return currentbuildingstatuses_NotARRAY[ArrayIndex].CostForNextBuilding;
        }

        /// <summary>
        /// Player is not used; this returns the precomputed cost of the next ten buildings.
        /// </summary>
        public UInt64 GetBuildingCostTen(UIWindow.Buildings.BuildingData.BuildingType buildingtype, ref int ArrayIndex, Player player)
        {
            CheckID(ref ArrayIndex, buildingtype);
            return currentbuildingstatuses_NotARRAY[ArrayIndex].CostForNexTentBuildings;
        }
        /// <summary>
        /// Player is not used; this returns the precomputed cost of the next fifty buildings.
        /// </summary>
        public UInt64 GetBuildingFifty(UIWindow.Buildings.BuildingData.BuildingType buildingtype, ref int ArrayIndex, Player player)
        {
            CheckID(ref ArrayIndex, buildingtype);
            return currentbuildingstatuses_NotARRAY[ArrayIndex].CostForNextFiftyBuildings;
        }

        /// <summary>
        /// Gives Nmb free buildings, each to a type chosen at random among those already owned, in
        /// the same way as GetGuyToSpawn. Types with a count of zero never receive one.
        /// </summary>
        public void GiveRandomBuildings(int Nmb, Player player)
        {
            int count = 0;
            // Both flags are set as soon as Nmb is positive, even if no type is owned and so
            // nothing is given.
            if (Nmb > 0) {
                FreebUildingsJustGotFromSpecial = true;
                BuildingJustPurchased = true;
            }
            for (int i = 0; i < currentbuildingstatuses_NotARRAY.Count; i++)
            {
                int numberpurchased = currentbuildingstatuses_NotARRAY[i].NumberPurchased.GetUnvallidatedValue();
                if (numberpurchased > 0) {
                    count += 1;
                }
            }
            // count is taken once before the loop. It stays correct because a gift only raises
            // counts of entries that were already above zero.
            for (int j=0; j<Nmb; j++)
            {
                int rand = Game1.Rnd.Next(0, count);
                for (int i = 0; i < currentbuildingstatuses_NotARRAY.Count; i++)
                {
                    int numberpurchased = currentbuildingstatuses_NotARRAY[i].NumberPurchased.GetUnvallidatedValue();
                    if (numberpurchased > 0)
                    {
                        if (rand == 0)
                        {
                            currentbuildingstatuses_NotARRAY[i].GBld(player);
                            currentbuildingstatuses_NotARRAY[i].JustGotFreeFromSpecial = true;
                            // Each single gift runs the full post-purchase refresh, so Nmb gifts
                            // recompute the totals Nmb times.
                            PostBuildingPurchase(player, currentbuildingstatuses_NotARRAY[i].buildingtype, 1);
                        }
                        rand -= 1;
                    }
                }
            }
        }



        /// <summary>
        /// Returns false without setting BuyFailed and without a sound when the count has reached
        /// the cap; BuyFailed and the low sound mean the spend itself was refused.
        /// </summary>
        public bool TryToBuyBuilding(UIWindow.Buildings.BuildingData.BuildingType buildingtype, ref int ArrayIndex, Player player, int NumberToBuild, out bool BuyFailed)
        {
            BuyFailed = false;
            CheckID(ref ArrayIndex, buildingtype);

            // The cap check uses only the current count, so a bulk buy just below the cap still
            // goes through.
            if (currentbuildingstatuses_NotARRAY[ArrayIndex].NumberPurchased.GetUnvallidatedValue() >= CurveContainer.MaxBuildingsInCurve - 1)
            {
                return false;
            }

            bool success = currentbuildingstatuses_NotARRAY[ArrayIndex].TryToBuyThisBuilding(player, NumberToBuild);
            if (success)
            {
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.BTN_SmallX2);
                PostBuildingPurchase(player, buildingtype, NumberToBuild);
                return success;
            }
            else
            {
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.BTN_TinyDownPitched);
                BuyFailed = true;
                return success;
            }
        }

        /// <summary>
        /// Run after every purchase or gift. Unlocks are checked before the totals are rebuilt,
        /// then the purchase flag, faction points and job progress are updated, and the player is
        /// marked as waiting to save.
        /// </summary>
        void PostBuildingPurchase(Player player, UIWindow.Buildings.BuildingData.BuildingType buildingtype, int NumberToBuild)
        {
            player.WaitingToSave = true;
            VallidateWhichBuildingsAreUnlcked(player);
            VallidateCoinsPerSecond(player);
            PrivateBuildingJustPurchased = true;
            player.factionpoints.PlayerPurchasedBuilding(buildingtype, NumberToBuild);
            player.jobstatus.jobprogress.RevallidateJobProgress(player);
        }

        /// <summary>
        /// Formats the gold per second of one building type, optionally scaled by (1 + tokens). For
        /// example, 12 coins and 0.75 extra with one token give 24 and 1.5; the whole 1 moves over,
        /// giving 25 and 0.5, shown as 25.5. An unknown type gives an empty string.
        /// </summary>
        public string GetGoldPerSecondFromOneBuilding(UIWindow.Buildings.BuildingData.BuildingType buildingtype, int MultiplierTokensFactoredIn = 0)
        {
            string returnstring = "";
            for (int i = 0; i < currentbuildingstatuses_NotARRAY.Count; i++)
            {
                if (currentbuildingstatuses_NotARRAY[i].buildingtype == buildingtype)
                {
                    float Extra = 0f;
                    UInt64 buildingCoins = currentbuildingstatuses_NotARRAY[i].GetCoinsPerSecond(ref Extra);
                    if (MultiplierTokensFactoredIn > 0) {
                        buildingCoins *= (UInt64) (1 + MultiplierTokensFactoredIn);
                        Extra *= (1 + MultiplierTokensFactoredIn);
                        UInt64 floorextra = (UInt64) Extra;
                        Extra -= floorextra;
                        buildingCoins += floorextra;
                    }
                    returnstring = "" + buildingCoins;
                    if (Extra > 0f)
                    {
                        // F1 of a fraction below one gives text such as 0.5; copying characters 1
                        // to 3 appends the separator and the digit, without the leading zero.
                        string EString = Extra.ToString("F1") ?? "";
                        for (int j = 1; j < Math.Min(4, EString.Length); j++)
                        {
                            returnstring += EString[j];
                        }
                    }
                }
            }
            return returnstring;
        }

        /// <summary>
        /// Rebuilds the totals from every entry's cached gold and multiplies both parts by KMC + 1.
        /// For example, entries of 10 + 0.5 and 3 + 0.7 with KMC 1 give 26 and 2.4; the whole 2
        /// moves over, leaving 28 and 0.4, shown as 28.4.
        /// </summary>
        public void VallidateCoinsPerSecond(Player player)
        {
            // The first argument is true for one draw in thirty, because Next(0, 30) returns 0 to
            // 29.
            UInt64 KMC = (UInt64) player.life.GetKMC(Game1.Rnd.Next(0, 30) == 0, true);
            KMC += 1;

            CoinsGeneratedPerSecond = 0;
            DecimalBuildingsPerSecond = 0;
            for (int i = 0; i < currentbuildingstatuses_NotARRAY.Count; i++)
            {
                float pers = 0f;
                CoinsGeneratedPerSecond += currentbuildingstatuses_NotARRAY[i].GetCoinsPerSecond(ref pers);
                DecimalBuildingsPerSecond += pers;
            }
            DecimalBuildingsPerSecond *= KMC;
            CoinsGeneratedPerSecond *= KMC;

            if (DecimalBuildingsPerSecond >= 1f)
            {
                int WholeBits = (int)DecimalBuildingsPerSecond;
                DecimalBuildingsPerSecond -= WholeBits;
                CoinsGeneratedPerSecond += (ulong) WholeBits;
            }
            GoldPerSecondForDrawing = GetCoinsPerSecondAsString();
        }
        /// <summary>
        /// Same formatting as the single-building string: the whole part, then the separator and
        /// one decimal digit taken from the fraction.
        /// </summary>
        public string GetCoinsPerSecondAsString(){ //used by upgrade screen
            string GPSString = "" + CoinsGeneratedPerSecond;
            if (DecimalBuildingsPerSecond > 0f)
            {
                string DString = DecimalBuildingsPerSecond.ToString("F1") ?? "";
                for (int i = 1; i < DString.Length; i++)
                {
                    if (i < 4) {
                        GPSString += "" + DString[i];
                    }
                }
            }
            return GPSString;
        }

        /// <summary>
        /// Each call adds one second's fraction to the running sum and pays out any whole coins.
        /// With 0.4, calls return +0, +0, +1 and leave about 0.2, so calling more or less often
        /// than once per second changes the payout.
        /// </summary>
        public UInt64 GetCoinsgeneratedThisSecond_CallOnlyOncePerSecond(){ //Called once, grab coinsPerSecond and eat out the decimal buildings, they build up.
            Decimal_Incrementor += DecimalBuildingsPerSecond;
            int ints = 0;
            if (Decimal_Incrementor >= 1f) {
                ints = (int) Decimal_Incrementor;
                Decimal_Incrementor -= ints;
                return CoinsGeneratedPerSecond + (UInt64) ints;
            }
            return CoinsGeneratedPerSecond;
        }

        /// <summary>
        /// Asks each entry to re-check its unlock rules and raises ButtonStatusJustChanged if any
        /// entry reports a change.
        /// </summary>
        public void VallidateWhichBuildingsAreUnlcked(Player player)
        {
            for (int i = 0; i < currentbuildingstatuses_NotARRAY.Count; i++)
            {
                bool WasJustUnlocked = currentbuildingstatuses_NotARRAY[i].CheckUnlockStatus(player); //Called after every purchased building.
                if (WasJustUnlocked) {
                    ButtonStatusJustChanged = true;
                }
            }
        }

        /// <summary>
        /// Adds entries for every building type of the job the first time that job is seen; repeat
        /// calls for the same job do nothing.
        /// </summary>
        public void AddJob(UIWindow.Jobs.JobData.JobType_Class jobclass, Player player)
        {
            bool contained = false;
            for (int i = 0; i < jobsset.Count; i++)
            {
                if (jobclass == jobsset[i]) { contained = true; }
            }
            if (!contained)
            {
                jobsset.Add(jobclass);
                for (int i = 0; i < UIWindow.Buildings.BuildingData.BuildingData.buildingdata_byJob[(int)jobclass].BuildinttypeInThisColection.Count; i++)
                {
                    BuildingStatusPair pair = new BuildingStatusPair(UIWindow.Buildings.BuildingData.BuildingData.buildingdata_byJob[(int)jobclass].BuildinttypeInThisColection[i], player);
                    currentbuildingstatuses_NotARRAY.Add(pair);
                }
            }
        }


        /// <summary>
        /// Writes the entry count, then each entry's type and purchase count. Multipliers, unlock
        /// flags and costs are not written; they are rebuilt on load.
        /// </summary>
        public void SaveBuildingManager(Writer writer)
        {
            writer.WriteInt("bs", currentbuildingstatuses_NotARRAY.Count);
            for (int i = 0; i < currentbuildingstatuses_NotARRAY.Count; i++)
            {
                currentbuildingstatuses_NotARRAY[i].SaveBuildingStatusPair(writer);
            }
        }
        /// <summary>
        /// Replaces the list with the saved entries, rebuilds costs from the curve for each loaded
        /// count and re-checks unlocks. The totals are left as they were until CallAtEndOfLoad
        /// runs.
        /// </summary>
        public void LoadBuildingManager(Reader reader, Player player)
        {
            int COUNT = 0;
            reader.ReadInt("bs", ref COUNT);
            this.currentbuildingstatuses_NotARRAY = new List<BuildingStatusPair>();
            for (int i = 0; i < COUNT; i++)
            {
                BuildingStatusPair NEW = new BuildingStatusPair();
                NEW.LoadBuildingStatusPair(reader);
                // Has to come after loading, because the cost lookup needs the loaded building
                // type and count.
                NEW.SetCostForNextBuilding(player);
                currentbuildingstatuses_NotARRAY.Add(NEW);
            }
            VallidateWhichBuildingsAreUnlcked(player);
        }
        public void CallAtEndOfLoad(Player player)
        {
            VallidateCoinsPerSecond(player);
        }

    }

    /// <summary>
    /// State for one building type: the owned count, cached bulk costs, gold split into whole and
    /// fractional parts, unlock flags, affinity points and an additive gold multiplier.
    /// </summary>
    class BuildingStatusPair
    {
        public UIWindow.Buildings.BuildingData.BuildingType buildingtype;
        public NumberObfiscatorV1 NumberPurchased;

        /// <summary>
        /// Costs are cached by SetCostForNextBuilding and are only correct after it runs for the
        /// current count.
        /// </summary>
        public UInt64 CostForNextBuilding; //This is now used for drawing too. Changes when purchases are made.
        /// <summary>
        /// Sum of the curve costs for counts n to n+9, held at UInt64.MaxValue instead of wrapping
        /// on overflow.
        /// </summary>
        public UInt64 CostForNexTentBuildings;
        public UInt64 CostForNextFiftyBuildings;

        public UInt64 GoldPerSecond; // == This is what is ADDED to CoinsGeneratedPerSecond
        public float GoldPerSecond_ExtraDecimal;

        public bool ButtonIsUnlocked;
        public bool ButtonIsShown_ButMysterious;

        public int GoodPoints;
        public int EvilPoints;
        /// <summary>
        /// Additive bonus; the gold factor applied is 1 + MultiplierForGps, so 0 leaves gold
        /// unchanged.
        /// </summary>
        public float MultiplierForGps;

        public bool JustGotFreeFromSpecial;

        /// <summary>
        /// GoldPerSecond stays 0 here until VallidateGoldPerSecond runs, which a fresh entry does
        /// on its first purchase.
        /// </summary>
        public BuildingStatusPair(UIWindow.Buildings.BuildingData.BuildingType _buildingtype, Player player)
        {
            buildingtype = _buildingtype;
            NumberPurchased = new NumberObfiscatorV1(Game1.Rnd);
            SetCostForNextBuilding(player);
            MultiplierForGps = 0f;
        }
        /// <summary>
        /// Used by loading, which fills the fields through LoadBuildingStatusPair and then
        /// SetCostForNextBuilding.
        /// </summary>
        public BuildingStatusPair(){}

        /// <summary>
        /// Returns the cached values from the last VallidateGoldPerSecond; nothing is recomputed
        /// here.
        /// </summary>
        public UInt64 GetCoinsPerSecond(ref float ExtraDecimalPerSecond) //Used when calculating CoinsPerSecond, only called when purchases are made.
        {
            ExtraDecimalPerSecond = this.GoldPerSecond_ExtraDecimal;
            return GoldPerSecond;
        }

        /// <summary>
        /// Reads curve costs for the current count n and the following counts: n gives the single
        /// cost, n..n+9 are summed for ten, and n..n+49 for fifty.
        /// </summary>
        public void SetCostForNextBuilding(Player player)
        {
            int NumberPurch = NumberPurchased.GetUnvallidatedValue();
            CostForNextBuilding = player.idlemathmanager.curvecontainer.GetCost(NumberPurch, 
                UIWindow.Buildings.BuildingData.BuildingData.buildingentries[(int)buildingtype].BaseCurveValue,
                UIWindow.Buildings.BuildingData.BuildingData.buildingentries[(int)buildingtype].BaseCost);

            CostForNexTentBuildings = CostForNextBuilding;
            
            for (int i = 1; i < 10; i++)
            {
                UInt64 Cost = player.idlemathmanager.curvecontainer.GetCost(NumberPurch + i,
                UIWindow.Buildings.BuildingData.BuildingData.buildingentries[(int)buildingtype].BaseCurveValue,
                UIWindow.Buildings.BuildingData.BuildingData.buildingentries[(int)buildingtype].BaseCost);
                // The test asks whether adding Cost would pass UInt64.MaxValue. If so, the sum is
                // clamped; otherwise it adds normally.
                CostForNexTentBuildings = Cost > UInt64.MaxValue - CostForNexTentBuildings ? UInt64.MaxValue : CostForNexTentBuildings + Cost;
            }

            // The fifty-building sum starts from the ten-building sum and adds counts n+10 to
            // n+49, so the first ten costs are not looked up twice.
            CostForNextFiftyBuildings = CostForNexTentBuildings;
            for (int i = 10; i < 50; i++)
            {
                UInt64 Cost = player.idlemathmanager.curvecontainer.GetCost(NumberPurch + i,
                UIWindow.Buildings.BuildingData.BuildingData.buildingentries[(int)buildingtype].BaseCurveValue,
                UIWindow.Buildings.BuildingData.BuildingData.buildingentries[(int)buildingtype].BaseCost);
                CostForNextFiftyBuildings = Cost > UInt64.MaxValue - CostForNextFiftyBuildings ? UInt64.MaxValue : CostForNextFiftyBuildings + Cost;
            }
        }

        /// <summary>
        /// Refuses every buy while BlockGeneration is set. An amount other than 10 or 50 buys
        /// exactly one building at the single cost.
        /// </summary>
        public bool TryToBuyThisBuilding(Player player, int NumberToBuy)
        {
            if (player.livestats.BlockGeneration == false)
            {
                int Amount = 1;
                UInt64 Cost = CostForNextBuilding;
                if (NumberToBuy == 10)
                {
                    Cost = CostForNexTentBuildings;
                    Amount = NumberToBuy;
                }
                else if (NumberToBuy == 50)
                {
                    Cost = CostForNextFiftyBuildings;
                    Amount = NumberToBuy;
                }
                // Money is spent before the count changes. Gold is then recomputed, and costs
                // last, because they depend on the new count.
                if (player.idlemathmanager.TryToSpendThis(Cost))
                {
                    NumberPurchased.AddOrRemoveValue(Amount);
                    VallidateGoldPerSecond();
                    SetCostForNextBuilding(player);
                    return true;
                }
                else { return false; }
            }
            return false;
        }
        /// <summary>
        /// Adds one building without spending anything, then refreshes gold and costs in the same
        /// order as a purchase.
        /// </summary>
        public void GBld(Player player)
        {
            NumberPurchased.AddOrRemoveValue(1);
            VallidateGoldPerSecond();
            SetCostForNextBuilding(player);
        }

        /// <summary>
        /// Gold is per-building gold times count times (1 + MultiplierForGps). For example, 5 per
        /// building, 3 owned and a multiplier of 0.5 give 22.5, stored as 22 and 0.5. If the count
        /// is not reported valid, the previous values are kept.
        /// </summary>
        public void VallidateGoldPerSecond()
        {
            bool isvallid = false;
            int NumberPurch = NumberPurchased.GetvallidateValue(ref isvallid);
            if (isvallid)
            {
                double Amount = ((double)UIWindow.Buildings.BuildingData.BuildingData.buildingentries[(int)buildingtype].GoldPerSecondPerBuilding) * ((double)NumberPurch);
                Amount *= MultiplierForGps + 1;
                this.GoldPerSecond = (UInt64)Amount;
                this.GoldPerSecond_ExtraDecimal = (float) (Amount - Math.Floor(Amount));
            }
        }

        public bool CheckUnlockStatus(Player player)
        {
            bool WasJustUnlocked = false;

            // Once both flags are true the handler is no longer asked, so this returns false from
            // then on.
            if (!ButtonIsUnlocked || !ButtonIsShown_ButMysterious) //If Either isn't done
            {
                WasJustUnlocked = UIWindow.Buildings.BuildingData.BuildingData.buildingentries[(int)this.buildingtype].buildingunlockhandler.CheckBuyButtonStatus(player, ref ButtonIsUnlocked, ref ButtonIsShown_ButMysterious);
            }
            return WasJustUnlocked;
        }


        /// <summary>
        /// Reads the type, then the count, in the order SaveBuildingStatusPair writes them. Gold is
        /// computed with MultiplierForGps at its default of 0.
        /// </summary>
        public void LoadBuildingStatusPair(Reader reader) //used when loading
        {
            int NumberType = 0;
            reader.ReadInt("bs", ref NumberType);
            buildingtype = (UIWindow.Buildings.BuildingData.BuildingType)NumberType;

            NumberPurchased = new GalvoVio.Objects.NumberObfiscatorV1(Game1.Rnd);
            NumberPurchased.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            VallidateGoldPerSecond();
        }
        /// <summary>
        /// The field order here must match LoadBuildingStatusPair.
        /// </summary>
        public void SaveBuildingStatusPair(Writer writer)
        {
            writer.WriteInt("bs", (int)buildingtype);
            NumberPurchased.SaveObfiscator(writer);
        }
    }
}
