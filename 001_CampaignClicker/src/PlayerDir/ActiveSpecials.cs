/*
 * Tracks the player's running specials, such as tap multipliers, eagle specials and the two-hour
 * buildings multiplier, and decides which special to offer next. Every addition and removal also
 * pushes the special's UID onto UIDS_To_Add or UIDS_To_Delete, which other code can read to stay
 * in step with the list. UIDs come from one static counter that all instances share.
 * VallidateSpecials keeps a BuildingsX2CurrentlyExpired placeholder in the list whenever no
 * BuildingsX2 is present, and AddSpecial removes that placeholder when a real multiplier starts.
 * Only BuildingsX2 entries are saved. On load, the rebuilt list is revalidated, then the add queue
 * is refilled with every loaded UID.
 */
using System;
using System.Collections.Generic;
using CampaignClicker.GameWindow.UI.Specials;

using Microsoft.Xna.Framework;


namespace CampaignClicker.PlayerDir
{
    class ActiveSpecials
    {
        public List<ActiveSpecial> activespecials;
        /// <summary>
        /// Static, so every instance draws UIDs from one sequence and UIDs stay unique within a
        /// run.
        /// </summary>
        static int UID = 0;
        /// <summary>
        /// UIDs of removed specials, appended by RemoveSpecial.
        /// </summary>
        public List<int>  UIDS_To_Delete;
        /// <summary>
        /// UIDs of added specials. Loading and ForceSetX2ForWhenThereAreZeroInTheDisplayList also
        /// refill it.
        /// </summary>
        public List<int> UIDS_To_Add;
        public DateTime LastSpawn;
        float VallidateSpecialsNowTimer = 0;
        public static bool RacheckTimeOnAllActiveSpecialIcons = false;

        public static bool X2AllBuildingsActive_UseForDisplayOnly = false;
        public static bool X4Taps_UseForDisplayOnly = false;

        /// <summary>
        /// End time of the buildings multiplier found during Loadactivespecials. It remains at its
        /// default until a load finds one.
        /// </summary>
        DateTime EndTimeForX2SetOnLoad;
        

        public Vector2 Exo;
      
        
        public int SCnt;
        public bool BirdShower = false;

        /// <summary>
        /// Counts calls to GetPossibleNextSpecial since the last advert-type pick. Advert specials
        /// need it above 3.
        /// </summary>
        int SpecialCounter = 0;


        public ActiveSpecials()
        {

            activespecials = new List<ActiveSpecial>();
            UIDS_To_Delete = new List<int>();
            UIDS_To_Add = new List<int>();

            // The list is empty, so this only adds the expired-multiplier placeholder, and with a
            // null player no eagle is added.
            VallidateSpecials(null);

        }
        public void StartNewCampaign(Player player)
        {
            // Runs validation only after at least one day has been completed.
            if (player.stats.GetDaysCompleted(true) > 0)
            {
                VallidateSpecials(player);
            }
        }
        public bool CanSpawnNewBalloonAdvert()
        {
            for (int i = 0; i < activespecials.Count; i++)
            {
                // No balloon advert is offered while a click shower or x4 tap special is running.
                if (activespecials[i].specialtype == SpecialType.CLickShower || activespecials[i].specialtype == SpecialType.TapMultiplier_X4)
                {
                    return false;
                }
            }
            return true;
        }

        public DateTime GetEndTimeForMultiplier_CallAfterLoad()
        {
            return EndTimeForX2SetOnLoad;
        }

        public bool HasAC()
        {
            for (int i = 0; i < activespecials.Count; i++)
            {
                if (activespecials[i].specialtype == SpecialType.CLickShower)
                {
                    return true;
                }
            }
            return false;
        }

        public SpecialType HasEx()
        {
            // Reset on every call, so it is true only when the first matching special found is
            // EagleActive.
            BirdShower = false;
            // Returns the first of the four types in list order. For [Explosion_Debt,
            // EagleActive], it returns Explosion_Debt and leaves BirdShower false.
            for (int i = 0; i < activespecials.Count; i++)
            {
                if (activespecials[i].specialtype == SpecialType.Explosion_Debt)
                {
                    return activespecials[i].specialtype;
                }

                if (activespecials[i].specialtype == SpecialType.Destroy_Unemployment)
                {
                    return activespecials[i].specialtype;
                }

                if (activespecials[i].specialtype == SpecialType.InvestInEducation)
                {
                    return activespecials[i].specialtype;
                }

                if (activespecials[i].specialtype == SpecialType.EagleActive)
                {
                    BirdShower = true;
                    return activespecials[i].specialtype;
                }
            }
            return SpecialType.None;
        }

        public bool HasQClck()
        {
            for (int i = 0; i < activespecials.Count; i++)
            {
                if (activespecials[i].specialtype == SpecialType.TapMultiplier_X4)
                {
                    return true;
                }
            }
            return false;
        }

        public bool HasDui()
        {
            for (int i = 0; i < activespecials.Count; i++)
            {
                if (activespecials[i].specialtype == SpecialType.Destroy_Unemployment)
                {
                    return true;
                }
            }
            return false;
        }

        public ActiveSpecial GetSpecialByUID(int UID)
        {
            for (int i = 0; i < activespecials.Count; i++)
            {
                if (activespecials[i].UID == UID)
                {
                    return activespecials[i];
                }
            }
            return null;
        }

        //This is only every called once per generation. no need for optimaztion
        public SpecialType GetPossibleNextSpecial(out int Seconds, Player player)
        {
            Seconds = 60;

            // The base pick is 0, 1 or 2, and the steps below can override it.
            int R = Game1.Rnd.Next(0, 3);

            
            // Advert-type specials need more than 3 adverts viewed and more than 3 calls since the
            // counter was last reset. The Steam build skips both conditions.
            bool CanCash_For_Advert = player.stats.TotalAddsViewed.GetUnvallidatedValue() > 3 && SpecialCounter > 3;
            if (FlagSettings.IsSteamVersion)
            {
                CanCash_For_Advert = true;
            }

            if (CanCash_For_Advert && Game1.Rnd.Next(0, 5) == 0)
            {
                // For r from 0 to 4: 0 and 1 give 9, 2 and 3 give 10, and 4 gives 11. Each resets
                // SpecialCounter.
                int r = Game1.Rnd.Next(0,5);
                if(r <=1)
                {
                    SpecialCounter = 0;
                    R = 9;
                }
                else if(r <= 3)
                {
                    SpecialCounter = 0;
                    R = 10;
                }
                else
                {
                    R = 11;
                    SpecialCounter = 0;
                }
            }

            // One-off picks are checked in order and only the first eligible one applies. Setting
            // its stats flag makes sure it is chosen once only.
            if (player.stats.NumberOfDaysCompleted.GetUnvallidatedValue() >= 2 && player.stats.statsFlags[5] == false && !FlagSettings.IsSteamVersion)
            {
                R = 14;
                player.stats.statsFlags[5] = true;
            }
            else if (player.stats.statsFlags[7] == false 
                && !player.candidateinfo.IsThisCharacterLocked(Candidate.Eric) 
                && !FlagSettings.IsSteamVersion)
            {
                player.stats.statsFlags[7] = true;
                R = 15;
            }
            else if (player.stats.statsFlags[8] == false && !player.candidateinfo.IsThisCharacterLocked(Candidate.Wizard) && !FlagSettings.IsSteamVersion)
            {
                player.stats.statsFlags[8] = true;
                R = 16;
            }
            else if (player.stats.statsFlags[9] == false
                && player.buildingstatuses.GetNumberBuilt(UIWindow.Buildings.BuildingData.BuildingType.TVInterviews_CC) > 0
                && player.stats.NumberOfDaysCompleted.GetUnvallidatedValue() > 0 
                && !FlagSettings.IsSteamVersion 
                && !FlagSettings.BlockConnectingToFaceBookOniOS)
            {
                player.stats.statsFlags[9] = true;
                R = 17;
            }
            

            // Sets the duration for the chosen value. R 1 halves 60 to 30, R 0 keeps 60, and any
            // value not listed becomes 2 with 5 seconds.
            if (R == 1)
            {
                Seconds = Seconds / 2;
            }
            else if (R == 8)
            {
                if (player.buildingstatuses.CoinsGeneratedPerSecond > 100000)
                {
                    Seconds = 6000000; //send further than needed to make sure it is enough on late joins
                }
                else
                {
                    Seconds = (int)player.buildingstatuses.CoinsGeneratedPerSecond * 60; //One minute of gen
                }
            }
            else if (R == 6 || R == 0)
            {
            }
            else if (R == 10)
            {
                Seconds = 34;
            }
            else if (R == 9)//Debt orbs
            {
                Seconds = 33;
            }
            else if (R == 11)
            {
                Seconds = 55;
            }
            else if (R == 2)
            {
                Seconds = 5;
            }
            else if (R == 14)
            {
                Seconds = 5;
            }
            else if (R == 15)
            {
                Seconds = 5;
            }
            else if (R == 16)
            {
                Seconds = 5;
            }
            else if (R == 17)
            {
                Seconds = 5;
            }
            else
            {
                R = 2; //Default to More TIMEEEE
                Seconds = 5;
            }

            //cash for complete setting
            bool CanCash = false;

            bool tmp;
            DateTime Now = Game1.datetimemanager.GetDateTimeNow(out tmp);
            // CanCash is always false here, so the bonus needs a different day of the year from
            // the last grant, the out flag from the clock set, and a 1-in-20 roll.
            if ((player.stats.DayOfLastCoinGet.DayOfYear != Now.DayOfYear || CanCash)
                && (tmp == true || CanCash) && (Game1.Rnd.Next(0, 20) == 0 || CanCash))
            {
                // Stamped before the threshold check, so a day that passes the roll uses up its
                // chance even when nothing is granted.
                player.stats.DayOfLastCoinGet = Game1.datetimemanager.GetDateTimeNow(out tmp);
                int target = player.life.GetNextThreshold(player);
                int now = player.life.GetVC(true);

                // The grant amount grows with days worked: 2, then 5 above 5 days, then 10 above
                // 10. For example, 7 days gives 5.
                int DaysCompleted = 2;
                int workedtoodays = player.stats.GetDaysCompleted(false);
                if (workedtoodays > 5)
                {
                    DaysCompleted = 5;
                    if (workedtoodays > 10)
                    {
                        DaysCompleted = 10;
                    }
                    
                }

                // Granted only if it stays below the next threshold. With now 20, target 30 and
                // amount 5, 25 < 30, so R becomes 5 and Seconds holds the amount rather than a
                // duration.
                if (now + DaysCompleted < target)
                {
                    Seconds = DaysCompleted;
                    R = 5; // vc
                }
            }
            

            SpecialCounter++;
            return (SpecialType)R;
        }

        /// <summary>
        /// Queues the UID for deletion and removes the entry. UIDs are unique, so at most one entry
        /// matches.
        /// </summary>
        void RemoveSpecial(int UID, Player player)
        {
            for (int i = 0; i < activespecials.Count; i++)
            {
                if (activespecials[i].UID == UID)
                {
                    UIDS_To_Delete.Add(activespecials[i].UID);
                    // Removing one of these types also saves the player.
                    if (activespecials[i].specialtype == SpecialType.EagleActive ||
                        activespecials[i].specialtype == SpecialType.Destroy_Unemployment ||
                        activespecials[i].specialtype == SpecialType.CLickShower ||
                        activespecials[i].specialtype == SpecialType.Explosion_Debt ||
                         activespecials[i].specialtype == SpecialType.InvestInEducation)
                    {
                        player.SaveThisPlayer();
                    }

                    activespecials.RemoveAt(i);
                }
            }
        }

        public void AddSpecial(SpecialType specialtype, int Seconds, Player player)
        {

           
            // Only one buildings multiplier exists at a time. A second one extends the first, and
            // any expired placeholder is cleared.
            if (specialtype == SpecialType.BuildingsX2)
            {
                int ExistingBuildingsNemberToGrtIfIsThere = -1;
                for (int i = 0; i < activespecials.Count; i++)
                {
                    if (activespecials[i].specialtype == SpecialType.BuildingsX2CurrentlyExpired)
                    {
                        RemoveSpecial(activespecials[i].UID, player);
                    }
                    else if (activespecials[i].specialtype == SpecialType.BuildingsX2)
                    {
                        ExistingBuildingsNemberToGrtIfIsThere = i;
                    }
                }
                if (ExistingBuildingsNemberToGrtIfIsThere == -1)
                {
                    ActiveSpecial a = new ActiveSpecial(specialtype, Seconds, ref UID);

                    activespecials.Add(a);
                    UIDS_To_Add.Add(a.UID);
                }
                else
                {
                    // Passes 120, which AddTime turns into 2 more hours.
                    activespecials[ExistingBuildingsNemberToGrtIfIsThere].AddTime(activespecials[ExistingBuildingsNemberToGrtIfIsThere].ValueForBuldings * -2);
                }
                // Saves straight away, because only this special type is persisted.
                player.SaveThisPlayer();
            }
            else if (specialtype == SpecialType.BuildingsX2CurrentlyExpired)
            {
                bool X2 = false;
                for (int i = 0; i < activespecials.Count; i++)
                {
                    if (activespecials[i].specialtype == SpecialType.BuildingsX2)
                    {
                        X2 = true;
                    }
                }
                // The placeholder is added only while no real multiplier runs, so the two types
                // exclude each other.
                if (!X2)
                {


                    ActiveSpecial a = new ActiveSpecial(specialtype, Seconds, ref UID);

                    activespecials.Add(a);
                    UIDS_To_Add.Add(a.UID);

                }
            }
            else if (specialtype == SpecialType.EagleActive)
            {
                // An EagleActive replaces any EagleReady and is never duplicated. It always lasts
                // 60 seconds, whatever Seconds was passed.
                bool an_old_eagle_is_still_on = false;
                int index_Of_Old_Eagle = 0;
                bool there_is_already_an_active_eagle = false;
                for (int i = 0; i < activespecials.Count; i++)
                {
                    if (activespecials[i].specialtype == SpecialType.EagleReady)
                    {
                        an_old_eagle_is_still_on = true;
                        index_Of_Old_Eagle = i;
                    }
                    else if(activespecials[i].specialtype == SpecialType.EagleActive)
                    {
                        there_is_already_an_active_eagle = true;
                    }

                    
                }
                if (an_old_eagle_is_still_on)
                {
                    RemoveSpecial(activespecials[index_Of_Old_Eagle].UID, player);
                }

                if (!there_is_already_an_active_eagle)
                {
                    ActiveSpecial a = new ActiveSpecial(specialtype, 60, ref UID);

                    activespecials.Add(a);
                    UIDS_To_Add.Add(a.UID);
                    BirdShower = true;
                }
            }
            else
            {
                if (SpecialsData.ThisIsAnActiveSpecial(specialtype))
                {
                    // Queued before construction because the constructor takes the current counter
                    // value as its UID and then increments it, so both hold the same number.
                    UIDS_To_Add.Add(UID);

                    ActiveSpecial a = new ActiveSpecial(specialtype, Seconds, ref UID);

                    activespecials.Add(a);

                   
                }
                else if (specialtype == SpecialType.VoteCoins)
                {
                    //VoteCounts
                    player.life.AddVC(Seconds, player, true);
                }
                else if (specialtype == SpecialType.InstantCash_Depricated_NoDecentCalculation)
                {
                    //coins
                    if (!player.livestats.BlockGeneration)
                    {
                        player.idlemathmanager.AddValueFromOtherSource((ulong)Seconds, player.livestats.BlockGeneration);

                    }
                }
                else if (specialtype == SpecialType.FreeBuildings)
                {
                    // Caps the number of free buildings given at 10.
                    if(Seconds >10)
                    {
                        Seconds = 10;
                    }
                    player.buildingstatuses.GiveRandomBuildings(Seconds, player);
                }
                else if(specialtype == SpecialType.Explosion_Debt)
                {
                    ActiveSpecial a = new ActiveSpecial(specialtype, Seconds, ref UID);

                    activespecials.Add(a);
                    UIDS_To_Add.Add(a.UID);

                }

                else if (specialtype == SpecialType.Destroy_Unemployment)
                {
                    ActiveSpecial a = new ActiveSpecial(specialtype, Seconds, ref UID);

                    activespecials.Add(a);
                    UIDS_To_Add.Add(a.UID);

                }
                else if (specialtype == SpecialType.InvestInEducation)
                {
                    ActiveSpecial a = new ActiveSpecial(specialtype, Seconds, ref UID);

                    activespecials.Add(a);
                    UIDS_To_Add.Add(a.UID);

                }
                else if (specialtype == SpecialType.EagleReady)
                {
                    
                        // EagleReady always gets 60 seconds, but UpdateActiveSpecial never expires
                        // it.
                        ActiveSpecial a = new ActiveSpecial(specialtype, 60, ref UID);

                        activespecials.Add(a);
                        UIDS_To_Add.Add(a.UID);

                }
            }
        }

        /// <summary>
        /// Clears the post-load freeze so that loaded specials resume counting down and can expire.
        /// </summary>
        public void JustApplieReturnTimer()
        {
            for (int i = 0; i < activespecials.Count; i++)
            {
                activespecials[i].ApplyRemainderNow = false;
               
            }
        }

        /// <summary>
        /// Resets both static display flags, then sets each one again only if its special is in the
        /// list.
        /// </summary>
        void VallidateSpecialsFlags()
        {
            ActiveSpecials.X2AllBuildingsActive_UseForDisplayOnly = false;
            ActiveSpecials.X4Taps_UseForDisplayOnly = false;

            for (int i = 0; i < this.activespecials.Count; i++)
            {

                if (activespecials[i].specialtype == SpecialType.BuildingsX2)
                {
                    ActiveSpecials.X2AllBuildingsActive_UseForDisplayOnly = true;
                }
                else if (activespecials[i].specialtype == SpecialType.TapMultiplier_X4)
                {
                    ActiveSpecials.X4Taps_UseForDisplayOnly = true;
                }
            }
           
        }

        /// <summary>
        /// An empty list is validated first, so that at least the placeholder exists. Then every
        /// current UID is queued for adding, without duplicates.
        /// </summary>
        public void ForceSetX2ForWhenThereAreZeroInTheDisplayList(Player player)
        {
            if (activespecials.Count == 0)
            {
                VallidateSpecials(player);
            }
            for (int i = activespecials.Count-1; i > -1; i--)
            {
                bool Found = false;
                for (int j = 0; j < UIDS_To_Add.Count; j++)
                {
                    if(UIDS_To_Add[j]== activespecials[i].UID)
                    {
                        Found = true;
                    }
                }
                if(!Found) 
                {
                    UIDS_To_Add.Add(activespecials[i].UID);
                }


            }
        }

        /// <summary>
        /// Removes specials whose start time is ahead of the clock, tops up the ready eagle, and
        /// makes sure a buildings multiplier or its placeholder exists. A null player skips the
        /// eagle step.
        /// </summary>
        public void VallidateSpecials(Player player)
        {
            bool SetNow = false;


            bool tmp;
            DateTime Now = Game1.datetimemanager.GetDateTimeNow(out tmp);
            bool HasEagle = false;
            // Runs backwards so that removing an entry does not shift the entries still to be
            // visited.
            for (int i = activespecials.Count - 1; i > -1; i--)
            {
                if (activespecials[i].specialtype == SpecialType.EagleReady)
                {
                    HasEagle = true;
                }
                // The placeholder is checked first, so it is never removed for a future start
                // time.
                if (activespecials[i].specialtype == SpecialType.BuildingsX2CurrentlyExpired)
                {
                    SetNow = true;
                }
                else if (activespecials[i].TimeStarted > Now)
                {
                    RemoveSpecial(activespecials[i].UID, player);
                }
                else if (activespecials[i].specialtype == SpecialType.BuildingsX2)
                {
                    SetNow = true;
                }

            }

            if (player == null) { }
            else
            {
                // Adds a ready eagle when none exists and the eagle purchase can be used now. A
                // short 10-second value is used, but EagleReady never expires through its
                // countdown.
                if (!HasEagle && player.vtimer.HasGullPurcahsed && player.vtimer.CanUseGull())
                {

                    ActiveSpecial a = new ActiveSpecial(SpecialType.EagleReady, 10, ref UID);

                    activespecials.Add(a);

                }
            }
            if (!SetNow)
            {
                // A null player is enough here because this branch never uses the player.
                this.AddSpecial(SpecialType.BuildingsX2CurrentlyExpired, 0, null);
            }
            
           
        }

        public void UpdateActiveSpecials(float DeltaTime, Player player)
        {
           
            // Iterates backwards so that removing during the loop does not skip the next entry.
            for (int i = activespecials.Count - 1; i > -1; i--)
            {
                if (activespecials[i].UpdateActiveSpecial(DeltaTime))
                {
                    RemoveSpecial(activespecials[i].UID, player);
                }
            }
        }

        public void Loadactivespecials(GalvoVio.Reader reader)
        {
            int num = 0;
            reader.ReadInt("s", ref num);

            activespecials = new List<ActiveSpecial>();
            for (int i = 0; i < num; i++)
            {
                // Each loaded entry takes a fresh UID from the shared counter before its saved
                // fields overwrite the rest.
                ActiveSpecial a = new ActiveSpecial(SpecialType.None, 0, ref UID);
                if (a.LoadSaveActiveSpecial(reader))
                {
                    // Kept only if it was started on server time, and these short-lived or instant
                    // types are always dropped.
                    if (a.specialtype == SpecialType.TapMultiplier_X4 || a.specialtype == SpecialType.CLickShower || a.specialtype == SpecialType.FreeBuildings || a.specialtype == SpecialType.InstantCash_Depricated_NoDecentCalculation)
                    {
                        a.ApplyRemainderNow = false;
                    }
                    else
                    {
                        activespecials.Add(a);
                    }
                }
            }

            for (int i = 0; i < activespecials.Count; i++)
            {
                if (activespecials[i].specialtype == SpecialType.BuildingsX2)
                {
                    // Records the multiplier's end time for callers that need it after loading.
                    EndTimeForX2SetOnLoad = activespecials[i].TimeWillEnd;
                }
            }
            VallidateSpecials(null);

            // Rebuilt after validation, so it lists every surviving special, including the
            // placeholder if one was added.
            UIDS_To_Add = new List<int>();

            for (int i = 0; i < activespecials.Count; i++)
            {
                UIDS_To_Add.Add(activespecials[i].UID);
            }

        }

        public void Saveactivespecials(GalvoVio.Writer writer)
        {

            //we only save the buildings multiplier special, as the rest may not be reloaded safely
            int saved = 0;

            // Counted first so that the count written matches the entries written by the same
            // filter below.
            for (int i = 0; i < activespecials.Count; i++)
            {
                if (activespecials[i].specialtype == SpecialType.BuildingsX2)
                {
                    saved++;
                }
            }

            writer.WriteInt("s", saved);
            

            for (int i = 0; i < activespecials.Count; i++)
            {
                if (activespecials[i].specialtype == SpecialType.BuildingsX2)
                {
                    activespecials[i].SaveActiveSpecial(writer);
                }
            }
        }
    }
}
