/*
 * Tracks which candidates are unlocked and which one is selected for each of the two factions. It
 * also keeps per-candidate message counters and two locally held leaderboard scores. The unlock
 * array is paired with Csum, a running count of unlocks: ULThisCharacter checks Csum against the
 * real number of unlocked entries before unlocking, and LoadCandidateInfo checks it again after
 * loading. On a mismatch, init resets everything to the two starting candidates. The selection is
 * stored twice, in plain fields read by getCandidate and IsThisCandidateSelectedForWithParty, and
 * in Rep_numberobf and Dem_numberobf, which SetCandidate updates together and
 * GetCurrentlySelectedCandidate reads. Saving is split across SaveCandidateInfo, SaveVthree and
 * SaveVFive, and each has a loader that must read the same fields in the same order.
 */
using System;
using GalvoVio;
using GalvoVio.Objects;
using CampaignClicker.UIWindow.UpgradesTab.Upgrade_Data;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.UIWindow;
namespace CampaignClicker.PlayerDir
{
    class CandidateInfo
    {
        /// <summary>
        /// Republican selection stored as an int. init seeds it with 1 and the Democrat one with 0,
        /// and SetCandidate rewrites both with the chosen candidate's int.
        /// </summary>
        NumberObfiscatorV1 Rep_numberobf;
        NumberObfiscatorV1 Dem_numberobf;
        /// <summary>
        /// One flag per candidate, indexed by (int)Candidate and sized to Candidate.Last_Candidate;
        /// true means unlocked.
        /// </summary>
        bool[] DudesUnlocked;
        /// <summary>
        /// Running count of unlocked candidates, kept in step with DudesUnlocked. init sets it to 2
        /// to match the two starting unlocks, and each successful ULThisCharacter adds 1.
        /// </summary>
        NumberObfiscatorV1 Csum;

        /// <summary>
        /// One counter per candidate, indexed by (int)Candidate. GetCSVCount and DisplayCSVMessage
        /// read it, and SaveVthree and LoadVThree persist it.
        /// </summary>
        public int[] CSVMessagesShownForEachPerson = new int[(int)Candidate.Last_Candidate];
        
        Candidate Selected_Democrat_Candidate;
        Candidate Selected_Republican_Candidate;

        /// <summary>
        /// Local copies of the global faction scores, moved toward the server values by SetScores
        /// and persisted by SaveVFive.
        /// </summary>
        public ulong SpecialLocalScoreDemocrat;
        public ulong SpecialLocalScoreRepublican;


        public CandidateInfo()
        {
            init();
        }
        /// <summary>
        /// For each locked candidate, GetCandidateUnlock fills TargetDate and SenateBoost, and
        /// their sum is the threshold. Depending on the unlock type, the threshold is compared with
        /// the best campaign score or with the landslide count. For example, TargetDate 1000 and
        /// SenateBoost 200 unlock the candidate once the score reaches 1200.
        /// </summary>
        public void CheckUnlockOnOpenCharacterTab_ForTargetScores(Player player)
        {
            // Passed by ref into GetCandidateUnlock and reused for every candidate in the loop.
            ulong TargetDate = 0;
            ulong SenateBoost = 0;

            ulong PlayerScore1 = player.stats.GetBestCampaignScore(false);
            // The landslide count is an int, so it is widened through long to ulong before the
            // comparison below.
            int playerscorelandslide = player.stats.GetLS(false);

            for (int i = 0; i < DudesUnlocked.Length; i++)
            {
                if (!DudesUnlocked[i])
                {
                    CandidateUnlockType unlocktype = CandidateData.GetCandidateUnlock((Candidate)i, ref TargetDate, ref SenateBoost, true);
                    if (unlocktype == CandidateUnlockType.BestCampaignScore)
                    {
                        if (PlayerScore1 >= TargetDate + SenateBoost)
                        {
                            //Just unlock it already.
                            ULThisCharacter((Candidate)i, player, true);
                            // Announces the new candidate with a popup and raises
                            // newCharacterJustUnlocked for other screens to react.
                            PopUpData popup = new PopUpData();
                            popup.SetForNewCandidatePurchased((Candidate)i);
                            TextPopUpManager.ActivatePopUp(popup);

                            Gameflags.newCharacterJustUnlocked = true;

                        }
                    }
                    if (unlocktype == CandidateUnlockType.Landslides)
                    {
                        if ((ulong)(long)playerscorelandslide >= TargetDate + SenateBoost)
                        {
                            //Just unlock it already.
                            ULThisCharacter((Candidate)i, player, true);
                            PopUpData popup = new PopUpData();
                            popup.SetForNewCandidatePurchased((Candidate)i);
                            TextPopUpManager.ActivatePopUp(popup);

                            Gameflags.newCharacterJustUnlocked = true;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Any faction other than the Democrat one, Neutral included, gets the Republican score.
        /// </summary>
        public ulong GetScore(MainCandidateSelect.Faction faction)
        {
            if (faction == MainCandidateSelect.Faction.Democrat_Clinton_Left)
            {
                return SpecialLocalScoreDemocrat;
            }
            return SpecialLocalScoreRepublican;
        }
        /// <summary>
        /// For each global entry, the local score is raised whenever the server value is higher. It
        /// is lowered only when it exceeds the server value by more than 20. For example, local 105
        /// against server 100 stays 105, while local 125 against server 100 drops to 100. Entries
        /// whose faction is not Democrat update the Republican score.
        /// </summary>
        public void SetScores()
        {
            if (LiveStats.Globalscores != null)
            {
                for (int i = 0; i < LiveStats.Globalscores.Length; i++)
                {
                    if (LiveStats.Globalscores[i].faction == MainCandidateSelect.Faction.Democrat_Clinton_Left)
                    {
                        if ((ulong)LiveStats.Globalscores[i].score > SpecialLocalScoreDemocrat)
                        {
                            SpecialLocalScoreDemocrat = (ulong)LiveStats.Globalscores[i].score;
                        }
                        else if (SpecialLocalScoreDemocrat > (ulong)(LiveStats.Globalscores[i].score + 20))
                        {
                            SpecialLocalScoreDemocrat = (ulong)LiveStats.Globalscores[i].score;
                        }

                    }
                    else
                    {
                        if ((ulong)LiveStats.Globalscores[i].score > SpecialLocalScoreRepublican)
                        {
                            SpecialLocalScoreRepublican = (ulong)LiveStats.Globalscores[i].score;
                        }
                        else if (SpecialLocalScoreRepublican > (ulong)(LiveStats.Globalscores[i].score + 20))
                        {
                            SpecialLocalScoreRepublican = (ulong)LiveStats.Globalscores[i].score;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Checks the plain selection fields, not the stored ints that
        /// GetCurrentlySelectedCandidate reads.
        /// </summary>
        public bool IsThisCandidateSelectedForWithParty(Candidate candidate)
        {
            if (candidate == Selected_Republican_Candidate || candidate == Selected_Democrat_Candidate)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Casts the candidate to an index, so a value at or beyond Last_Candidate throws
        /// IndexOutOfRangeException.
        /// </summary>
        public int GetCSVCount(Candidate candidate)
        {
            return CSVMessagesShownForEachPerson[(int)candidate];
        }

        public int DisplayCSVMessage(Candidate candidate)
        {
            return CSVMessagesShownForEachPerson[(int)candidate];
        }
        /// <summary>
        /// Returns true only when a locked candidate is newly unlocked, and false for a candidate
        /// that is already unlocked. Before unlocking, Csum must validate and equal the current
        /// count of unlocked entries. On success it also adds 1 to Csum, keeping the two equal. If
        /// the check fails, init wipes all unlocks and selections back to the two starting
        /// candidates.
        /// </summary>
        public bool ULThisCharacter(Candidate Candid,Player player,bool SetSave = true)
        {
            bool u = false;

            if (!DudesUnlocked[(int)Candid])
            {
                int Numberofdates = getNumberOfDates();
                bool isvalid = false;
                int cv = Csum.GetvallidateValue(ref isvalid);
                if (isvalid && cv == Numberofdates)
                {
                    DudesUnlocked[(int)Candid] = true;
                    u = true;
                    player.WaitingToSave = SetSave;
                    // Must follow the flag change so that Csum keeps matching getNumberOfDates on
                    // the next unlock and on load.
                    Csum.AddOrRemoveValue(1);
                    if (SetSave)
                    {
                        player.SaveThisPlayer();
                    }
                }
                else
                {
                    init();
                }
            }
            return u;
        }
        /// <summary>
        /// Counts the true entries in DudesUnlocked; this is the value Csum must equal.
        /// </summary>
        int getNumberOfDates()
        {
            int DateCount = 0;
            for (int i = 0; i < DudesUnlocked.Length; i++)
            {
                if (DudesUnlocked[i])
                {
                    DateCount++;
                }
            }
            return DateCount;
        }
        public Candidate getCandidate(MainCandidateSelect.Faction faction)
        {
            if (faction == MainCandidateSelect.Faction.Democrat_Clinton_Left)
            {
                return Selected_Democrat_Candidate;
            }

            return Selected_Republican_Candidate;
        }
        
        /// <summary>
        /// Restores the starting state: both default selections, the two stored selection ints, a
        /// fresh unlock array with only the two default candidates set, and Csum at 2. It does not
        /// touch the CSV counters or the special scores.
        /// </summary>
        void init()
        {
            Selected_Democrat_Candidate = Candidate.Hillary_Democrat;
            Selected_Republican_Candidate = Candidate.Donald_republican;

            Rep_numberobf = new NumberObfiscatorV1(Game1.Rnd);
            Dem_numberobf = new NumberObfiscatorV1(Game1.Rnd);
            Rep_numberobf.ForceSetNewValue(Game1.Rnd, 1);
            Dem_numberobf.ForceSetNewValue(Game1.Rnd, 0);

            // Allocates a new array, so any earlier unlocks are discarded here.
            DudesUnlocked = new bool[(int)Candidate.Last_Candidate];
            Csum = new NumberObfiscatorV1(Game1.Rnd);
            DudesUnlocked[(int)Candidate.Hillary_Democrat] = true;
            DudesUnlocked[(int)Candidate.Donald_republican] = true;
            Csum.ForceSetNewValue(Game1.Rnd, 2);

        }

        /// <summary>
        /// Indices past the end of the array count as locked instead of throwing.
        /// </summary>
        public bool IsThisCharacterLocked(Candidate candidate)
        {
            int Index = (int)candidate;
            if (Index >= DudesUnlocked.Length)
            {
                return true;
            }
            return !DudesUnlocked[Index];
        }

        /// <summary>
        /// With QuicjGet set, the stored int is returned unchecked. Otherwise it is validated, and
        /// a failed check resets the stored value to 0 and returns Hillary_Democrat. A faction that
        /// is neither Democrat nor Republican also gets Hillary_Democrat.
        /// </summary>
        public Candidate GetCurrentlySelectedCandidate(MainCandidateSelect.Faction faction,bool QuicjGet)
        {
            if (faction == MainCandidateSelect.Faction.Democrat_Clinton_Left)
            {
                if (QuicjGet)
                {
                    return (Candidate)Dem_numberobf.GetUnvallidatedValue();
                }
                else
                {
                    bool valid = false;
                    int c = Dem_numberobf.GetvallidateValue(ref valid);
                    if (!valid)
                    {
                        Dem_numberobf.ForceSetNewValue(Game1.Rnd, 0);
                        return Candidate.Hillary_Democrat;
                    }
                    else
                    {
                        return (Candidate)c;
                    }
                }
            }
            else if (faction == MainCandidateSelect.Faction.Republican_Trump_Right)
            {
                if (QuicjGet)
                {
                    return (Candidate)Rep_numberobf.GetUnvallidatedValue();
                }
                else
                {
                    bool valid = false;
                    int c = Rep_numberobf.GetvallidateValue(ref valid);
                    if (!valid)
                    {
                        Rep_numberobf.ForceSetNewValue(Game1.Rnd, 0);
                        return Candidate.Hillary_Democrat;
                    }
                    else
                    {
                        return (Candidate)c;
                    }
                }
            }

            return Candidate.Hillary_Democrat;
        }

        /// <summary>
        /// Neutral is first mapped to the faction currently on screen, and every non-Democrat
        /// faction then takes the Republican branch. Nothing happens when the candidate is already
        /// selected. Otherwise it updates the field, forces an on-screen reset if that faction is
        /// showing, requests a save, flags the switch, and rewrites the matching stored int.
        /// </summary>
        public void SetCandidate(Candidate SelectedCandidate, MainCandidateSelect.Faction faction, Player player)
        {
            if (faction == MainCandidateSelect.Faction.Neutral_SpecialCharacter)
            {
                //Set the right for what we've got open.
                faction = Gameflags.GetCurrentlyOnScreenFaction();
            }

            if (faction == MainCandidateSelect.Faction.Democrat_Clinton_Left)
            {
                if (Selected_Democrat_Candidate != SelectedCandidate)
                {
                    Selected_Democrat_Candidate = SelectedCandidate;
                    if (Gameflags.GetCurrentlyOnScreenFaction() == MainCandidateSelect.Faction.Democrat_Clinton_Left)
                    {
                        Gameflags.ForceResetOnSCreenCandidateNow = true;
                    }
                    player.WaitingToSave = true;
                    Gameflags.CharacterSelectJustHappened_SwitchTicks = true;

                    Dem_numberobf.ForceSetNewValue(Game1.Rnd, (int)Selected_Democrat_Candidate);
                }
            }
            else
            {

                if (Selected_Republican_Candidate != SelectedCandidate)
                {
                    Selected_Republican_Candidate = SelectedCandidate;
                    if (Gameflags.GetCurrentlyOnScreenFaction() == MainCandidateSelect.Faction.Republican_Trump_Right)
                    {
                        Gameflags.ForceResetOnSCreenCandidateNow = true;
                    }
                    player.WaitingToSave = true;
                    Gameflags.CharacterSelectJustHappened_SwitchTicks = true;
                    Rep_numberobf.ForceSetNewValue(Game1.Rnd, (int)Selected_Republican_Candidate);
                }
            }
            

           
        }

        /// <summary>
        /// Write order is the three stored ints, then a length-prefixed run of unlock flags, then
        /// the Democrat and Republican selections; LoadCandidateInfo reads the same order.
        /// </summary>
        public void SaveCandidateInfo(Writer writer)
        {
            Rep_numberobf.SaveObfiscator(writer);
            Dem_numberobf.SaveObfiscator(writer);
            Csum.SaveObfiscator(writer);

            //DudesUnlocked save.
            writer.WriteInt("c", DudesUnlocked.Length);
            for (int i = 0; i < DudesUnlocked.Length; i++)
            {
                writer.WriteBool("c", DudesUnlocked[i]);
            }
            writer.WriteInt("c", (int)Selected_Democrat_Candidate);
            writer.WriteInt("c", (int)Selected_Republican_Candidate);
            
        }
        /// <summary>
        /// Reads into the existing DudesUnlocked, so the saved length must not exceed
        /// Candidate.Last_Candidate or the indexing throws. A shorter saved array leaves the
        /// remaining flags as they were.
        /// </summary>
        public void LoadCandidateInfo(Reader reader)
        {
            Rep_numberobf.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            Dem_numberobf.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            Csum.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            int Length = 0;
            reader.ReadInt("c",ref Length);
            int NumberOfUnlock = 0;
            for (int i = 0; i < Length; i++)
            {
                reader.ReadBool("c", ref DudesUnlocked[i]);
                if (DudesUnlocked[i])
                {
                    NumberOfUnlock++;
                }
            }
            int j = 0;
            reader.ReadInt("c", ref j);
            Selected_Democrat_Candidate = (Candidate)j;
            reader.ReadInt("c", ref j);
            Selected_Republican_Candidate = (Candidate)j;
            // If the count of loaded unlocks differs from Csum, init discards the loaded unlocks
            // and selections.
            int calcedsum = Csum.GetUnvallidatedValue();
            if (NumberOfUnlock != calcedsum)
            {
                init();
            }
        }

        /// <summary>
        /// Length-prefixed list of CSV counters, read back by LoadVThree.
        /// </summary>
        public void SaveVthree(Writer writer)
        {
            writer.WriteInt("c", CSVMessagesShownForEachPerson.Length);
            for (int i = 0; i < CSVMessagesShownForEachPerson.Length; i++)
            {
                writer.WriteInt("c", CSVMessagesShownForEachPerson[i]);
            }
        }
        /// <summary>
        /// Like LoadCandidateInfo, this fills the existing array, so the saved length must not
        /// exceed the array size.
        /// </summary>
        public void LoadVThree(Reader reader)
        {
            int Length = 0;
            reader.ReadInt("c", ref Length);
            for (int i = 0; i < Length; i++)
            {
                reader.ReadInt("c", ref CSVMessagesShownForEachPerson[i]);
            }
        }

        /// <summary>
        /// Two ulongs in Democrat then Republican order, matching LoadVFive.
        /// </summary>
        public void SaveVFive(Writer writer)
        {
            writer.WriteULong("c", SpecialLocalScoreDemocrat);
            writer.WriteULong("c", SpecialLocalScoreRepublican);
        }
        public void LoadVFive(Reader reader)
        {
            reader.ReadULong("c", ref SpecialLocalScoreDemocrat);
            reader.ReadULong("c", ref SpecialLocalScoreRepublican);
        }
    }
}
