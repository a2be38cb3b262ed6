/*
 * Tracks, for each building type and for the cursor, which upgrades the player has bought, which
 * are on offer and which are still hidden, and turns the bought ones into building production
 * multipliers. Upgrades start hidden in static-data order. FilterResults strips out the ones
 * already bought and moves the next hidden one onto the offer. BuyUpgrade moves an offered upgrade
 * to bought, drops its paired alternative when it carries good or evil points, and reveals the
 * next hidden one. Only the bought lists are saved; FullyRevallidateAllUpgrades_OnlyCallOnce
 * rebuilds the other lists once from static data, and every purchase or rebuild ends by
 * recomputing multipliers through SetMultipliersForAllCurrentBuildings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CampaignClicker;
using CampaignClicker.UIWindow.UpgradesTab.Upgrade_Data;
using CampaignClicker.UIWindow.Jobs.JobData;
using CampaignClicker.UIWindow.Buildings.BuildingData;
using CampaignClicker.IdleMath;

namespace CampaignClicker.PlayerDir
{
    /// <summary>
    /// Holds three parallel arrays of 125 UpgradeSetHolder, indexed by (int)BuildingType, and three
    /// separate cursor holders. A given upgrade should sit in exactly one of the hidden, available
    /// and purchased lists for its building, and the methods here only move entries between those
    /// lists.
    /// </summary>
    class Upgrades
    {
       /// <summary>
       /// Bought upgrades for each building type. These are the only building lists written by
       /// SaveUpgrades, and VallidateUpgradesForThisJob sums their boosts.
       /// </summary>
       public UpgradeSetHolder[] UpgradesPurchasedByBuilding;
       /// <summary>
       /// Upgrades currently offered for each building type. IsVisible and MaxCanBeVisible on these
       /// holders decide whether the offer is shown.
       /// </summary>
       public UpgradeSetHolder[] UpgradesAvailableByBuilding;
       /// <summary>
       /// Not-yet-revealed upgrades in static-data order. Index 0 is always the next one to be
       /// promoted to available.
       /// </summary>
       UpgradeSetHolder[] UpgradesHiddenBuilding;
        
       public UpgradeSetHolder CursorUpgradesPurchased;
       /// <summary>
       /// Cursor upgrades that are offered but not bought. The constructor marks this holder
       /// visible from the start.
       /// </summary>
       public UpgradeSetHolder CursorUpgradesUnlocked_NotBought;       
       UpgradeSetHolder CursorUpgradesHidden;

       /// <summary>
       /// Set by purchases and copied to the public flag on the next UpdateUpgrades, so several
       /// purchases between updates produce a single rebuild signal.
       /// </summary>
       bool private_SomethingChangedRebuildArray;
       /// <summary>
       /// True for exactly one UpdateUpgrades cycle after a purchase, then false again unless
       /// another purchase happened in the meantime.
       /// </summary>
       public bool SomethingChangedRebuildArray;
                
        //the bonus multiplication
       float[] PurcentageBoosByBuilding;               //this is the bonus for each building type

       /// <summary>
       /// Slot i of every array is tagged with (BuildingType)i, so the array index and the enum
       /// value stay interchangeable everywhere else in this class.
       /// </summary>
       public Upgrades()
        {
            UpgradesPurchasedByBuilding = new UpgradeSetHolder[125];
            UpgradesAvailableByBuilding = new UpgradeSetHolder[125];
            UpgradesHiddenBuilding = new UpgradeSetHolder[125];

            for (int i = 0; i < 125; i++)
            {
                UpgradesPurchasedByBuilding[i] = new UpgradeSetHolder((BuildingType)i);
                UpgradesAvailableByBuilding[i] = new UpgradeSetHolder((BuildingType)i);
                UpgradesHiddenBuilding[i] = new UpgradeSetHolder((BuildingType)i);

            }

            CursorUpgradesPurchased = new UpgradeSetHolder(BuildingType.Cursor);
            CursorUpgradesUnlocked_NotBought = new UpgradeSetHolder(BuildingType.Cursor); CursorUpgradesUnlocked_NotBought.IsVisible = true;
            CursorUpgradesHidden = new UpgradeSetHolder(BuildingType.Cursor);

            


            PurcentageBoosByBuilding = new float[125];
                       

        }

        /// <summary>
        /// Latches the change flag: it publishes whatever purchases set since the last call, then
        /// clears the private copy. For example, a purchase followed by two updates gives true and
        /// then false.
        /// </summary>
        public void UpdateUpgrades()
        {
            SomethingChangedRebuildArray = private_SomethingChangedRebuildArray;
            private_SomethingChangedRebuildArray = false;
        }

        /// <summary>
        /// IndexFromStaticDataArrayx points into the static upgrade data, and
        /// Probable_IndexFromPlayerDataArray points into the player's available list. The two are
        /// cross-checked by UID, because the player-side list can shift as entries are removed and
        /// promoted.
        /// </summary>
        public void BuyUpgrade(BuildingType buildingtype, int IndexFromStaticDataArrayx, Player player, int Probable_IndexFromPlayerDataArray)
        {
            player.WaitingToSave = true;

            if (buildingtype == BuildingType.Cursor)
            {

                // An out-of-range player index falls back to 0, so the indexing below stays inside
                // the unlocked list.
                if (Probable_IndexFromPlayerDataArray >= CursorUpgradesUnlocked_NotBought.upgradesInThisContainer.Count)
                {
                    Probable_IndexFromPlayerDataArray = 0; //4/19/13 hotfix, this stops the crashing


                }



                if (CursorUpgradesUnlocked_NotBought.upgradesInThisContainer.Count > 0)
                {

                    // On a UID mismatch, the loop below scans CursorUpgradesPurchased for the
                    // static upgrade's UID and keeps the last matching position as the new index.
                    if (CursorUpgradesUnlocked_NotBought.upgradesInThisContainer[Probable_IndexFromPlayerDataArray].UID != UpgradeData.CursorUpgrades.upgrades[IndexFromStaticDataArrayx].UID)
                    {
                        //the index probably from player data shifted. Find the correct tuff then      

                        for (int i = 0; i < CursorUpgradesPurchased.upgradesInThisContainer.Count; i++)
                        {

                            if (CursorUpgradesPurchased.upgradesInThisContainer[i].UID == UpgradeData.CursorUpgrades.upgrades[IndexFromStaticDataArrayx].UID)
                            {
                                Probable_IndexFromPlayerDataArray = i;
                            }

                        }


                    }


                    // Checked again because the scan above can set an index taken from the
                    // purchased list, which is a different length.
                    if (Probable_IndexFromPlayerDataArray < CursorUpgradesUnlocked_NotBought.upgradesInThisContainer.Count)
                    {

                        // The entry is added to purchased and marked new before it is removed from
                        // unlocked, because the same index is still read for BuyCursorUpgrade.
                        CursorUpgradesPurchased.upgradesInThisContainer.Add(CursorUpgradesUnlocked_NotBought.upgradesInThisContainer[Probable_IndexFromPlayerDataArray]);
                        CursorUpgradesPurchased.upgradesInThisContainer[CursorUpgradesPurchased.upgradesInThisContainer.Count - 1].WasJustPurchased_IsNew = true;

                        player.cursor.BuyCursorUpgrade(CursorUpgradesUnlocked_NotBought.upgradesInThisContainer[Probable_IndexFromPlayerDataArray], player);




                        CursorUpgradesUnlocked_NotBought.upgradesInThisContainer.RemoveAt(Probable_IndexFromPlayerDataArray);
                        private_SomethingChangedRebuildArray = true;

                        // Each cursor purchase reveals at most one hidden cursor upgrade, always
                        // the front one, and flags it as newly unlocked.
                        if (CursorUpgradesHidden.upgradesInThisContainer.Count > 0)
                        {
                            CursorUpgradesHidden.upgradesInThisContainer[0].WasJustUnlocked_IsNew = true;
                            CursorUpgradesUnlocked_NotBought.upgradesInThisContainer.Add(CursorUpgradesHidden.upgradesInThisContainer[0]);
                            CursorUpgradesHidden.upgradesInThisContainer.RemoveAt(0);
                        }
                    } //end probable if
                }
            }
            else
            {
                int BuildingArrayID = (int)buildingtype;
                // Building types whose index falls outside the 125-slot arrays are ignored.
                // Multipliers are still recomputed and the save flag is still set below.
                if (BuildingArrayID < UpgradesAvailableByBuilding.Length)
                {

                    int ArrayIndexFromUpgrade = UpgradesAvailableByBuilding[BuildingArrayID].upgradesInThisContainer[Probable_IndexFromPlayerDataArray].UpgradeIndexFromStaticArray;
                   
                    
                    //make sure the player is not pushing a button they did not really push.
                    //--but this is from the old menue, now the menue is simply read only

                    if (UpgradesAvailableByBuilding[BuildingArrayID].upgradesInThisContainer[Probable_IndexFromPlayerDataArray].UID != UpgradeData.upgrades_arrayByBuilding[BuildingArrayID].upgrades[IndexFromStaticDataArrayx].UID)
                    {
                        // When UIDs disagree, this finds the available entry whose UID matches the
                        // static upgrade. If several match, the last one wins.
                        for (int i = 0; i < UpgradesAvailableByBuilding[BuildingArrayID].upgradesInThisContainer.Count; i++)
                        {

                            if (UpgradesAvailableByBuilding[BuildingArrayID].upgradesInThisContainer[i].UID ==  UpgradeData.upgrades_arrayByBuilding[BuildingArrayID].upgrades[IndexFromStaticDataArrayx].UID)
                            {
                                Probable_IndexFromPlayerDataArray = i;
                            }

                        }
                    }

             
                    // Accumulates the raw percentage boost per building. The multipliers actually
                    // applied are recomputed from the purchased lists in
                    // VallidateUpgradesForThisJob.
                    PurcentageBoosByBuilding[BuildingArrayID] += UpgradeData.upgrades_arrayByBuilding[BuildingArrayID].upgrades[ArrayIndexFromUpgrade].PercentageBoost;

             
                    int PairedIndex = -1;
                    // Upgrades that give good or evil faction points come in pairs that share a
                    // PairID. Buying one awards its points, and the other member of the pair is
                    // then searched for so it can be withdrawn.
                    if (UpgradeData.upgrades_arrayByBuilding[BuildingArrayID].upgrades[ArrayIndexFromUpgrade].GoodPoints > 0 || UpgradeData.upgrades_arrayByBuilding[BuildingArrayID].upgrades[ArrayIndexFromUpgrade].EvilPoints > 0)
                    {
                        player.factionpoints.AddPointsFromUpgrade(
                            UpgradeData.upgrades_arrayByBuilding[BuildingArrayID].upgrades[ArrayIndexFromUpgrade].GoodPoints,
                            UpgradeData.upgrades_arrayByBuilding[BuildingArrayID].upgrades[ArrayIndexFromUpgrade].EvilPoints);

                        for (int i = 0; i < UpgradesAvailableByBuilding[BuildingArrayID].upgradesInThisContainer.Count; i++) 
                        {

                            // The bought entry itself is skipped. If more than one other entry
                            // shares the PairID, the last one found is the one removed.
                            if (i != Probable_IndexFromPlayerDataArray && UpgradeData.upgrades_arrayByBuilding[BuildingArrayID].upgrades[ArrayIndexFromUpgrade].PairID == UpgradesAvailableByBuilding[BuildingArrayID].upgradesInThisContainer[i].PairID)
                            {
                                PairedIndex = i;
                            }
                        }


                    }


                    UpgradesPurchasedByBuilding[BuildingArrayID].upgradesInThisContainer.Add(
                        UpgradesAvailableByBuilding[BuildingArrayID].upgradesInThisContainer[Probable_IndexFromPlayerDataArray]);


                    //always remove the second one first, or else a second one will be deleted, as the lsit gets bigger
                    if (PairedIndex != -1)
                    {
                        // Removing the higher index first keeps the lower index valid. For
                        // example, with the bought entry at 4 and its pair at 2, index 4 goes
                        // first and then 2. With the bought entry at 1 and its pair at 3, index 3
                        // goes first and then 1.
                        if (PairedIndex < Probable_IndexFromPlayerDataArray)
                        {
                            UpgradesAvailableByBuilding[BuildingArrayID].upgradesInThisContainer.RemoveAt(Probable_IndexFromPlayerDataArray);
                            UpgradesAvailableByBuilding[BuildingArrayID].upgradesInThisContainer.RemoveAt(PairedIndex);
                        }
                        else
                        {
                            UpgradesAvailableByBuilding[BuildingArrayID].upgradesInThisContainer.RemoveAt(PairedIndex);
                            UpgradesAvailableByBuilding[BuildingArrayID].upgradesInThisContainer.RemoveAt(Probable_IndexFromPlayerDataArray);

                        }
                    }
                    else
                    {
                        UpgradesAvailableByBuilding[BuildingArrayID].upgradesInThisContainer.RemoveAt(Probable_IndexFromPlayerDataArray);
                    }
        
                    private_SomethingChangedRebuildArray = true;



                    // Refills the offer from the hidden list. A point-bearing front entry whose
                    // PairID matches the second hidden entry is revealed together with it, so both
                    // choices of a pair appear at once. Otherwise only the front entry is
                    // revealed.
                    if (UpgradesHiddenBuilding[BuildingArrayID].upgradesInThisContainer.Count > 0)
                    {
                        bool Did2Great = false; ;
                        if (UpgradesHiddenBuilding[BuildingArrayID].upgradesInThisContainer[0].GoodPoints > 0 || UpgradesHiddenBuilding[BuildingArrayID].upgradesInThisContainer[0].EvilPoints > 0)
                        {
                            if (UpgradesHiddenBuilding[BuildingArrayID].upgradesInThisContainer[0].PairID == UpgradesHiddenBuilding[BuildingArrayID].upgradesInThisContainer[1].PairID)
                            {
                                UpgradesAvailableByBuilding[BuildingArrayID].upgradesInThisContainer.Add(UpgradesHiddenBuilding[BuildingArrayID].upgradesInThisContainer[0]);
                                UpgradesAvailableByBuilding[BuildingArrayID].upgradesInThisContainer.Add(UpgradesHiddenBuilding[BuildingArrayID].upgradesInThisContainer[1]);
                                // Index 1 is removed before index 0 so the second removal still
                                // hits the right element.
                                UpgradesHiddenBuilding[BuildingArrayID].upgradesInThisContainer.RemoveAt(1);
                                UpgradesHiddenBuilding[BuildingArrayID].upgradesInThisContainer.RemoveAt(0);
                                Did2Great = true;
                            }
                        }

                        if (!Did2Great)
                        {
                            UpgradesAvailableByBuilding[BuildingArrayID].upgradesInThisContainer.Add(UpgradesHiddenBuilding[BuildingArrayID].upgradesInThisContainer[0]);
                            UpgradesHiddenBuilding[BuildingArrayID].upgradesInThisContainer.RemoveAt(0);
                        }
                    }
                }


                // Recomputes every base-job and current-job building multiplier from the purchased
                // lists, so the boost of the new upgrade takes effect.
                SetMultipliersForAllCurrentBuildings(player);

                player.WaitingToSave = true;
            }
        }


        /// <summary>
        /// Recomputes IsVisible for the available sets of the base job (index 0) and of the current
        /// job. Cursor sets are not touched.
        /// </summary>
        public void CheckVisibility(Player player)
        {
            //check if it should or should not be visible


            //make sure the ones we can buy are visible 
            for (int i = 0; i < BuildingData.buildingdata_byJob[0].BuildinttypeInThisColection.Count; i++)
            {
                int id = (int)BuildingData.buildingdata_byJob[0].BuildinttypeInThisColection[i];

                if (player.buildingstatuses.GetNumberBuilt(BuildingData.buildingdata_byJob[0].BuildinttypeInThisColection[i]) > 0)
                {
                    // A base building that has been built shows its offer only while its purchased
                    // count is below MaxCanBeVisible. When MaxCanBeVisible is 0, IsVisible keeps
                    // whatever value it already had.
                    if (UpgradesAvailableByBuilding[id].MaxCanBeVisible > 0)
                    {
                        if (UpgradesPurchasedByBuilding[id].upgradesInThisContainer.Count < UpgradesAvailableByBuilding[id].MaxCanBeVisible)
                        {
                            UpgradesAvailableByBuilding[id].IsVisible = true;
                        }
                        else
                        {
                            UpgradesAvailableByBuilding[id].IsVisible = false;

                        }
                    }
                }
                else
                {
                    UpgradesAvailableByBuilding[id].IsVisible = false;

                }





            }


            JobType_Class CurrentJob = player.jobstatus.GetCurrentJob(true);
            // Current-job buildings have no MaxCanBeVisible limit: their offer is visible whenever
            // at least one is built.
            if ((int)CurrentJob != 0)
            {

                for (int i = 0; i < BuildingData.buildingdata_byJob[(int)CurrentJob].BuildinttypeInThisColection.Count; i++)
                {
                    int id = (int)BuildingData.buildingdata_byJob[(int)CurrentJob].BuildinttypeInThisColection[i];

                    if (player.buildingstatuses.GetNumberBuilt(BuildingData.buildingdata_byJob[(int)CurrentJob].BuildinttypeInThisColection[i]) > 0)
                    {
                            UpgradesAvailableByBuilding[id].IsVisible = true;                      
                    }
                    else
                    {
                        UpgradesAvailableByBuilding[id].IsVisible = false;

                    }
                }


            }
        }

        /// <summary>
        /// Shows the offer for a building type as soon as it is bought for the first time, without
        /// waiting for CheckVisibility.
        /// </summary>
        public void PurchasedNewBuidlingType(BuildingType newbuildingtypejustPurchased)
        {
            UpgradesAvailableByBuilding[(int)newbuildingtypejustPurchased].IsVisible = true;

        }

        /// <summary>
        /// Runs VallidateArrayID on every loaded purchased entry, cursor entries first and then
        /// each building's entries. Only purchased lists are covered, because only they come from
        /// the save.
        /// </summary>
        public void AssignDataAfterLoading()
        {
            //take the upgrde from the player and validate them, or else crashes
            for (int i = 0; i < CursorUpgradesPurchased.upgradesInThisContainer.Count; i++)
            {
                CursorUpgradesPurchased.upgradesInThisContainer[i].VallidateArrayID();
            }

            for (int i = 0; i < UpgradesPurchasedByBuilding.Length; i++)
            {

                for (int j = 0; j < UpgradesPurchasedByBuilding[i].upgradesInThisContainer.Count; j++)
                {
                    UpgradesPurchasedByBuilding[i].upgradesInThisContainer[j].VallidateArrayID();
                }
            }

        }

        /// <summary>
        /// Builds the hidden lists by appending the whole static upgrade data and then filters out
        /// what is already bought. The lists are appended to, not cleared, so a second call would
        /// add every static upgrade again.
        /// </summary>
        public void FullyRevallidateAllUpgrades_OnlyCallOnce(Player player)
        {

            //put all the upgrades into the main container
            for (int i = 0; i < UpgradeData.CursorUpgrades.upgrades.Count; i++)
            {
                CursorUpgradesHidden.AddUpgradeFromUpgradeSet(UpgradeData.CursorUpgrades.upgrades[i], i, BuildingType.Cursor);
            }
        
            // Strips bought cursor upgrades out of the hidden list and reveals the first remaining
            // one into the unlocked list.
            FilterResults(CursorUpgradesPurchased, CursorUpgradesUnlocked_NotBought, CursorUpgradesHidden);





            // Every one of the 125 building slots gets its static upgrades, but only base-job and
            // current-job buildings are filtered below.
            for (int i = 0; i < UpgradesHiddenBuilding.Length; i++)
            {
                for (int j = 0; j < UpgradeData.upgrades_arrayByBuilding[i].upgrades.Count; j++)
                {
                    UpgradesHiddenBuilding[i].AddUpgradeFromUpgradeSet(UpgradeData.upgrades_arrayByBuilding[i].upgrades[j], j, (BuildingType)i);
                }



            }






//====     Loop through and find upgrde results





           
            //first check ones that are done, then that can be found

            for (int i = 0; i < BuildingData.buildingdata_byJob[0].BuildinttypeInThisColection.Count; i++)
            {
                int id = (int)BuildingData.buildingdata_byJob[0].BuildinttypeInThisColection[i];
                // Each base building gets one filter pass, which reveals one upgrade. A building
                // that is already built has its MaxCanBeVisible reset to 0 here, so the loop
                // further down sets the limit from scratch.
                FilterResults(UpgradesPurchasedByBuilding[id], UpgradesAvailableByBuilding[id], UpgradesHiddenBuilding[id]);
                if (player.buildingstatuses.GetNumberBuilt(BuildingData.buildingdata_byJob[0].BuildinttypeInThisColection[i]) > 0)
                {
                    UpgradesAvailableByBuilding[id].MaxCanBeVisible = 0;
                    UpgradesAvailableByBuilding[id].IsVisible = false;
                }
                else
                {
                    UpgradesAvailableByBuilding[id].IsVisible = false;
                }



            }


            JobType_Class CurrentJob = player.jobstatus.GetCurrentJob(true);
            if ((int)CurrentJob != 0)
            {

                for (int i = 0; i < BuildingData.buildingdata_byJob[(int)CurrentJob].BuildinttypeInThisColection.Count; i++)
                {
                    int id = (int)BuildingData.buildingdata_byJob[(int)CurrentJob].BuildinttypeInThisColection[i];
                    FilterResults(UpgradesPurchasedByBuilding[id], UpgradesAvailableByBuilding[id], UpgradesHiddenBuilding[id]);
                    if (player.buildingstatuses.GetNumberBuilt(BuildingData.buildingdata_byJob[(int)CurrentJob].BuildinttypeInThisColection[i]) > 0)
                    {
                        // Both branches hide the set; CheckVisibility later decides what is shown.
                        UpgradesAvailableByBuilding[id].IsVisible = false;
                    }
                    else
                    {
                        UpgradesAvailableByBuilding[id].IsVisible = false;
                    }
                }


            }


            //then the ones the ipayer can get 
            for (int j = player.stats.GetLS(false); j > 0; j--)
            {
                for (int i = 0; i < BuildingData.buildingdata_byJob[0].BuildinttypeInThisColection.Count; i++)
                {
                    if (j > 0)
                    {

                        int NumberBuilt = player.buildingstatuses.GetNumberBuilt(BuildingData.buildingdata_byJob[0].BuildinttypeInThisColection[i]);
                        int id = (int)BuildingData.buildingdata_byJob[0].BuildinttypeInThisColection[i];
                        
                        if (NumberBuilt > 0)
                        {

                            // A repeated FilterResults finds no bought entries left in the hidden
                            // list, so its only effect is to reveal one more hidden upgrade to a
                            // built building.
                            FilterResults(UpgradesPurchasedByBuilding[id], UpgradesAvailableByBuilding[id], UpgradesHiddenBuilding[id]);

                            if (player.buildingstatuses.GetNumberBuilt(BuildingData.buildingdata_byJob[0].BuildinttypeInThisColection[i]) > 0)
                            {
                                 UpgradesAvailableByBuilding[id].IsVisible = false;                                
                            }
                        }

                        // The limit grows even for buildings that are not built yet, so they start
                        // with slots once built.
                        UpgradesAvailableByBuilding[id].MaxCanBeVisible++;
                        j--;




                    }
                }
            }

          

            SetMultipliersForAllCurrentBuildings(player);
        }


        /// <summary>
        /// Turns the GetLS(true) count into the building type whose upgrade slot was just earned,
        /// using the same round-robin order as the revalidation loop. For example, GetLS 8 with 5
        /// base buildings gives total 7, type (BuildingType)2 and 2 makeable.
        /// </summary>
        internal static BuildingType GetNewUpgradeUnlocked_CallOnStartingGameAFterLandslideToShowNewUnlocks(out int NumberThatCanBeMade, Player player)
        {

            BuildingType buildingtypeunlocked = BuildingType.None;
            int total_upgrades = player.stats.GetLS(true);

            total_upgrades--; //really weird, but should work

            NumberThatCanBeMade = 0;
            // A GetLS of 0 leaves the result as None with 0 makeable.
            if (total_upgrades >= 0)
            {               
                int TotalNumberTypesAvailable = BuildingData.buildingdata_byJob[0].BuildinttypeInThisColection.Count;

                buildingtypeunlocked = (BuildingType)(total_upgrades % TotalNumberTypesAvailable);
                
                NumberThatCanBeMade = (total_upgrades / TotalNumberTypesAvailable) + 1;

                // More than 20 rounds count as nothing new to show.
                if (NumberThatCanBeMade > 20)
                {
                    NumberThatCanBeMade = 0;
                    buildingtypeunlocked = BuildingType.None;
                }
            
            }

            return buildingtypeunlocked;
        }



        /// <summary>
        /// The base castle's buildings are always processed. The current job's buildings are
        /// processed as well unless the current job is index 0.
        /// </summary>
        public void SetMultipliersForAllCurrentBuildings(Player player)
        {

            VallidateUpgradesForThisJob(JobType_Class.BaseCastle, player);

            JobType_Class CurrentJob = player.jobstatus.GetCurrentJob(true);
            if ((int)CurrentJob != 0)
                VallidateUpgradesForThisJob(CurrentJob, player);
            
        }

        /// <summary>
        /// For each building of the job, the percentage boosts of all its purchased upgrades are
        /// looked up in the static data and summed, then passed as a fraction. For example, boosts
        /// of 10 and 25 give 0.35.
        /// </summary>
        void VallidateUpgradesForThisJob(JobType_Class job, Player player)
        {
            for (int i = 0; i < BuildingData.buildingdata_byJob[(int)job].BuildinttypeInThisColection.Count; i++)
            {
                float PercentageBoostSum = 0;
                BuildingType Probable_buildingtype = BuildingData.buildingdata_byJob[(int)job].BuildinttypeInThisColection[i];
                
                int BuildingCountIndex = (int)Probable_buildingtype;

                
                for (int j = 0; j < UpgradesPurchasedByBuilding[BuildingCountIndex].upgradesInThisContainer.Count; j++)
                {
                    // The purchased entry only provides UpgradeIndexFromStaticArray. The boost
                    // value always comes from the static data, which is why AssignDataAfterLoading
                    // validates those indexes.
                    PercentageBoostSum += UpgradeData.upgrades_arrayByBuilding[(int)Probable_buildingtype].upgrades[UpgradesPurchasedByBuilding[BuildingCountIndex].upgradesInThisContainer[j].UpgradeIndexFromStaticArray].PercentageBoost;
                }

                player.buildingstatuses.SetMultiplier(Probable_buildingtype, PercentageBoostSum / 100f, player); 
                //need to use a function call to ensure that the expected building multipliers are correct.
                //resolves a bug where the display was unreliable due to new interface needing it.
            }
        }




        /// <summary>
        /// Removes from the third set every upgrade listed as purchased, then moves the first
        /// leftover into Visible. The scan position is never reset between purchased entries, so
        /// the purchased list must follow the same order as the third set.
        /// </summary>
        public void FilterResults( UpgradeSetHolder Purchased, UpgradeSetHolder Visible, UpgradeSetHolder WholeSet_Unknown)
        {

            int CurrentAvailable = 0;
            for (int i = 0; i < Purchased.upgradesInThisContainer.Count; i++)
            {

                bool Found = false;
                while (Found == false)
                {
                    // Running off the end ends the search for this purchased entry. Every later
                    // purchased entry then also stops immediately.
                    if (CurrentAvailable >= WholeSet_Unknown.upgradesInThisContainer.Count)
                    {
                        Found = true;
                    }
                    else if (WholeSet_Unknown.upgradesInThisContainer[CurrentAvailable].UID == Purchased.upgradesInThisContainer[i].UID)
                    {
                        Found = true;

                        // A point-bearing upgrade also takes out its neighbour when that neighbour
                        // has the same PairID. Pairs are expected to sit next to each other, and
                        // the following neighbour wins if both sides match.
                        if (WholeSet_Unknown.upgradesInThisContainer[CurrentAvailable].GoodPoints > 0 || WholeSet_Unknown.upgradesInThisContainer[CurrentAvailable].EvilPoints > 0)
                        {
                            //we need to run a foul check pair check to see if we need to take the other point gain thing out
                            int ExtraToRemove = -1;
                            if (CurrentAvailable > 0)
                            {
                                if (WholeSet_Unknown.upgradesInThisContainer[CurrentAvailable].PairID == WholeSet_Unknown.upgradesInThisContainer[CurrentAvailable - 1].PairID)
                                {
                                    ExtraToRemove = CurrentAvailable - 1;
                                }
                            }

                            if (CurrentAvailable + 1 < WholeSet_Unknown.upgradesInThisContainer.Count)
                            {
                                if (WholeSet_Unknown.upgradesInThisContainer[CurrentAvailable].PairID == WholeSet_Unknown.upgradesInThisContainer[CurrentAvailable + 1].PairID)
                                {
                                    ExtraToRemove = CurrentAvailable + 1;
                                }
                            }

                            // The higher index is removed first. In the else case the neighbour is
                            // the lower one, so it keeps its index after the current entry is
                            // removed.
                            if(ExtraToRemove > CurrentAvailable)
                            {
                                WholeSet_Unknown.upgradesInThisContainer.RemoveAt(ExtraToRemove);
                                WholeSet_Unknown.upgradesInThisContainer.RemoveAt(CurrentAvailable);
                            }
                            else
                            {
                                WholeSet_Unknown.upgradesInThisContainer.RemoveAt(CurrentAvailable);
                                WholeSet_Unknown.upgradesInThisContainer.RemoveAt(ExtraToRemove);
                            }
                                




                        }
                        else
                        {
                            WholeSet_Unknown.upgradesInThisContainer.RemoveAt(CurrentAvailable);  
                        }

                        

                    }
                    else
                    {
                        // CurrentAvailable does not advance after a removal, because the next
                        // element shifts into the same slot.
                        CurrentAvailable++;
                    }

                }






            }


            // Exactly one upgrade is revealed per call, the front of what remains.
            if (WholeSet_Unknown.upgradesInThisContainer.Count > 0)
            {
                Visible.upgradesInThisContainer.Add(WholeSet_Unknown.upgradesInThisContainer[0]);
                WholeSet_Unknown.upgradesInThisContainer.RemoveAt(0);
            }

        }



        /// <summary>
        /// The cost position ID is 1 plus the number already bought plus AdditionalUpgrades, and it
        /// is passed with a curve number and a base cost to the curve container. The default curve
        /// of 118 is replaced in both branches.
        /// </summary>
        public ulong GetCostForBuilding(BuildingType building, IdleMathManager idlemathmanager, int IndexFromArray)
        {


            int ID = 0;
            int curve = 118;

            if (building == BuildingType.Cursor)
            {
                ID = 1 + CursorUpgradesPurchased.upgradesInThisContainer.Count;

                curve = UpgradeData.CursorUpgrades.upgrades[IndexFromArray].Curve;
                // Cursor upgrades end up on curve 109 whatever their static Curve value is.
                curve = 109;

                ID += CursorUpgradesPurchased.AdditionalUpgrades;
            }
            else
            {
                ID = 1 + UpgradesPurchasedByBuilding[(int)building].upgradesInThisContainer.Count;                
                curve = UpgradeData.upgrades_arrayByBuilding[(int)building].upgrades[IndexFromArray].Curve;

                ID += UpgradesPurchasedByBuilding[(int)building].AdditionalUpgrades;
            }



            ulong BaseCost = 0;

            if (building == BuildingType.Cursor)
            {
                // The cursor base cost rises by 5 per position and stops after position 5. For
                // example, ID 3 gives 30, and any ID of 5 or more gives 40.
                BaseCost = (ulong)(15 + 5 * Math.Min(5, ID));
            }
            else
            {
                // Building upgrades start at twice the building's own base cost.
                BaseCost = BuildingData.buildingentries[(int)building].BaseCost * 2;
            }


            return idlemathmanager.curvecontainer.GetCost(ID, curve, BaseCost);
        }


        


        public void BuldingPurchased_FirstOfThisType()
        {
            throw new Exception("BNO");
        }



        /// <summary>
        /// Saves only purchased lists: the building array length, then for each slot its count and
        /// entries, then the cursor count and entries. LoadUpgrades reads in this same order.
        /// </summary>
        public void SaveUpgrades(GalvoVio.Writer writer)
        {
            writer.WriteInt("U", UpgradesPurchasedByBuilding.Length);



            for (int i = 0; i < UpgradesPurchasedByBuilding.Length; i++)
            {
                writer.WriteInt("U", UpgradesPurchasedByBuilding[i].upgradesInThisContainer.Count);

                for (int j = 0; j < UpgradesPurchasedByBuilding[i].upgradesInThisContainer.Count; j++)
                {
                    UpgradesPurchasedByBuilding[i].upgradesInThisContainer[j].SaveUpgrade(writer);
                }

            }

            writer.WriteInt("U", CursorUpgradesPurchased.upgradesInThisContainer.Count);
            for (int i = 0; i < CursorUpgradesPurchased.upgradesInThisContainer.Count; i++)
            {
                CursorUpgradesPurchased.upgradesInThisContainer[i].SaveUpgrade(writer);
            }
        }

        /// <summary>
        /// Each purchased list is replaced rather than appended to. The stored count is used as an
        /// array index, so it must not exceed the 125 slots.
        /// </summary>
        public void LoadUpgrades(GalvoVio.Reader reader)
        {
            int count = 0;
            reader.ReadInt("U", ref count);
                        



            for (int i = 0; i < count; i++)
            {
                int count2 = 0;
                UpgradesPurchasedByBuilding[i].upgradesInThisContainer = new List<UpgradeEntry>();

                reader.ReadInt("U", ref count2);
                for (int j = 0; j < count2; j++)
                {
                    UpgradeEntry upgradeentry = new UpgradeEntry();
                    upgradeentry.LoadUpgrade(reader);
                    UpgradesPurchasedByBuilding[i].upgradesInThisContainer.Add(upgradeentry);
                }
            }

            reader.ReadInt("U", ref count);
            // Cursor entries follow all building slots in the stream.
            CursorUpgradesPurchased.upgradesInThisContainer = new List<UpgradeEntry>();
            for (int i = 0; i < count; i++)
            {
                UpgradeEntry upgradeentry = new UpgradeEntry();
                upgradeentry.LoadUpgrade(reader);
                CursorUpgradesPurchased.upgradesInThisContainer.Add(upgradeentry);
            }
        }

    }

    class UpgradeSetByJob
    {

    }



    /// <summary>
    /// One list of upgrade entries plus display state. The same type serves as the purchased,
    /// available or hidden container, and its role depends only on which field of Upgrades holds
    /// it.
    /// </summary>
    class UpgradeSetHolder
    {
        public List<UpgradeEntry> upgradesInThisContainer;
        //one for purchased, one for available
        public CampaignClicker.UIWindow.Buildings.BuildingData.BuildingType buildingtype;
        /// <summary>
        /// Added to the purchased count when GetCostForBuilding computes the cost position.
        /// </summary>
        public int AdditionalUpgrades;
        public bool IsVisible;
        /// <summary>
        /// Upper bound on purchased upgrades while the offer is still shown, used by
        /// CheckVisibility. It is raised by the revalidation loop.
        /// </summary>
        public int MaxCanBeVisible;

        public UpgradeSetHolder(BuildingType _buildingtype)
        {
            IsVisible = false;
            buildingtype = _buildingtype;
            upgradesInThisContainer = new List<UpgradeEntry>();
        }

        /// <summary>
        /// Wraps a static UpgradeSet into a new UpgradeEntry that remembers its static index and
        /// building type, and appends it to the list.
        /// </summary>
        public void AddUpgradeFromUpgradeSet(UpgradeSet upgradeset, int IndexFromArray, CampaignClicker.UIWindow.Buildings.BuildingData.BuildingType buildingtype)
        {
            UpgradeEntry upgradeentry = new UpgradeEntry(upgradeset, IndexFromArray, buildingtype);
            upgradesInThisContainer.Add(upgradeentry);
        }

        public void AddUpgradeEntryFromLoad(UpgradeEntry upgradeentry)
        {
            upgradesInThisContainer.Add(upgradeentry);
        }
    }
}
