/*
 * Holds the player's long-lived progress counters, such as landslides, days completed, tokens, the
 * daily free grant, scores and special-character picks, with many kept in NumberObfiscatorV1
 * wrappers. Those wrappers are read either quickly or through a checked read, and the checked
 * getters reset a counter to 0 when its check fails. JustCompletedDay is the end-of-day entry: it
 * refills tokens, reopens the free grant and raises the tallies that GetSpecialCharacter and
 * GetCoinsThisRun read later. Saving is split into paired Save/Load methods, each reading its
 * fields back in the order its partner wrote them.
 */
using System;

using GalvoVio;
using GalvoVio.Text;

using CampaignClicker.GameWindow.Characters;
namespace CampaignClicker.PlayerDir
{
    //This is stuff that people are not allowed to cheat
    class Stats
    {
        /// <summary>
        /// Thirteen flags, saved with their count by SaveStats and restored by LoadFlag; the
        /// meaning of each index is set by callers.
        /// </summary>
        public bool[] statsFlags;
        /// <summary>
        /// Landslide count, read through GetLS or unchecked by GetSpecialCharacter, and raised by
        /// one per landslide in JustCompletedDay.
        /// </summary>
        GalvoVio.Objects.NumberObfiscatorV1 NumberOfLandSlideVictories;
        public GalvoVio.Objects.NumberObfiscatorV1 NumberOfDaysCompleted;
        /// <summary>
        /// Free-grant state: JustCompletedDay sets it to 0, meaning a grant is available, and
        /// GiveFree moves it to 1.
        /// </summary>
        public GalvoVio.Objects.NumberObfiscatorV1 DayDrop;

        public DateTime DateOfLastAscencion;

        public int NumberOfTimesGameHasBeenBooted;


        public Commits commits;

        public bool cooper;

        public int Landslides;
        public int Wins, Losses;
        public int QuotesSinceSpecialGuy;

        /// <summary>
        /// Purchase counts indexed by purchase id; IAPMade with an id outside the array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public int[] IAPPurchases;

        /// <summary>
        /// Times each special character id was picked; its 40 slots match the cap of 40 in
        /// GetSpecialCharacter, so drawn ids stay in range.
        /// </summary>
        int[] SpecialCharactersSeen;

        public GalvoVio.Objects.NumberObfiscatorV1 TotalAddsViewed;
        public GalvoVio.Objects.NumberObfiscatorV1 TotalDaysCheckedIn;
        public GalvoVio.Objects.NumberObfiscatorV1 ExplosionPoints;
        public GalvoVio.Objects.NumberObfiscatorV1 EagleScore;
        public DateTime DayOfLastcheckin;
        public DateTime DayOfLastCoinGet;
        public GalvoVio.Objects.NumberObfiscatorV1 EduScore;
        public GalvoVio.Objects.NumberObfiscatorV1 UnempScore;

        public GalvoVio.Objects.NumberObfiscatorV1 Tokens;
        /// <summary>
        /// Any positive value means unlimited tokens: UseBoostToken, HasToken, HasEndlessTokens and
        /// the display methods all test it before Tokens.
        /// </summary>
        public GalvoVio.Objects.NumberObfiscatorV1 Tk;

        /// <summary>
        /// Best campaign score as a number; BestScore holds its decimal text and BSCS the same
        /// digits reversed, and DoScore rebuilds all three together.
        /// </summary>
        ulong bestscoreasulong;

        string BestScore;
        string BSCS;

        public GalvoVio.Objects.NumberObfiscatorV1 AC;


        public int CurrentObjective, HighestObjectiveReached;
        public bool HasShownGlobalVotesIntro;

        public Stats()
        {
            DayDrop = new GalvoVio.Objects.NumberObfiscatorV1(Game1.Rnd);
            Tokens = new GalvoVio.Objects.NumberObfiscatorV1(Game1.Rnd);
            // A new player starts with 10 tokens.
            Tokens.ForceSetNewValue(Game1.Rnd, 10);
            Tk = new GalvoVio.Objects.NumberObfiscatorV1(Game1.Rnd);

            CurrentObjective = 0;

            BSCS = "";


            BSCS = "";
            SpecialCharactersSeen = new int[40];
            IAPPurchases = new int[7];
            commits = new Commits();
            statsFlags = new bool[13];
            NumberOfLandSlideVictories = new GalvoVio.Objects.NumberObfiscatorV1(Game1.Rnd);
            NumberOfDaysCompleted = new GalvoVio.Objects.NumberObfiscatorV1(Game1.Rnd);
            TotalAddsViewed = new GalvoVio.Objects.NumberObfiscatorV1(Game1.Rnd);
            TotalDaysCheckedIn = new GalvoVio.Objects.NumberObfiscatorV1(Game1.Rnd);
            DayOfLastcheckin = new DateTime();
            DayOfLastCoinGet = new DateTime();
            EagleScore = new GalvoVio.Objects.NumberObfiscatorV1(Game1.Rnd);
            ExplosionPoints = new GalvoVio.Objects.NumberObfiscatorV1(Game1.Rnd);
            EduScore = new GalvoVio.Objects.NumberObfiscatorV1(Game1.Rnd);
            UnempScore = new GalvoVio.Objects.NumberObfiscatorV1(Game1.Rnd);
            AC = new GalvoVio.Objects.NumberObfiscatorV1(Game1.Rnd);
        }
        public void IAPMade(int IAP)
        {
            IAPPurchases[IAP]++;
        }
        public void DoToggleBoggle()
        {
            // Setting Tk to 1 turns on unlimited tokens for every Tk > 0 test in this class.
            Tk.ForceSetNewValue(Game1.Rnd, 1);
        }
        /// <summary>
        /// QuickGet returns the stored value without the check. Otherwise a failed check resets the
        /// count to 0 and returns 0, so later quick reads also see 0.
        /// </summary>
        public int GetLS(bool QuickGet = false)
        {
            if (QuickGet)
                return NumberOfLandSlideVictories.GetUnvallidatedValue();
            else
            {
                bool Vall = false;
                int numberoflandslides = NumberOfLandSlideVictories.GetvallidateValue(ref Vall);
                if (!Vall)
                {
                    NumberOfLandSlideVictories.ForceSetNewValue(Game1.Rnd, 0);
                    return 0;
                }
                else
                    return numberoflandslides;
            }
        }

        /// <summary>
        /// Unchecked read for display: Inf is true when Tk is positive, and the token count is
        /// returned either way, so the caller picks what to show.
        /// </summary>
        public int GetTokensQuick(out bool Inf)
        {
            if(Tk.GetUnvallidatedValue()>0 )
            {
                Inf = true;
            }
            else
            {
                Inf = false;
            }
            return Tokens.GetUnvallidatedValue();
        }

        /// <summary>
        /// Returns false only when DayDrop passes its check and is 0; a failed check counts as
        /// already granted, and GiveFree then pays nothing.
        /// </summary>
        public bool HasGotFree()
        {
            bool Validated = false;
            int FreeDayCheck = DayDrop.GetvallidateValue(ref Validated);
            if (Validated && FreeDayCheck == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Pays 2 tokens once per completed day by moving DayDrop from 0 to 1; only
        /// JustCompletedDay puts it back to 0.
        /// </summary>
        public void GiveFree()
        {
            bool Validated = false;
            int FreeDayCheck = DayDrop.GetvallidateValue(ref Validated);
            if (Validated && FreeDayCheck == 0)
            {
                DayDrop.AddOrRemoveValue(1);
                Tokens.AddOrRemoveValue(2);
            }
        }
        /// <summary>
        /// Validated is reused: the Tk read sets it first and the Tokens read overwrites it. With
        /// unlimited tokens CountLeft stays 0 and the result is true; otherwise CountLeft is the
        /// checked count even when that count fails its check.
        /// </summary>
        public bool HasToken(ref int CountLeft)
        {
            CountLeft = 0;
            bool Validated = false;
            if(Tk.GetvallidateValue(ref Validated)>0 && Validated)
            {
                return true;
            }
            CountLeft = Tokens.GetvallidateValue(ref Validated);
            if (CountLeft > 0 && Validated)
            {
                return true;
            }
            return false;
        }

        public bool HasEndlessTokens()
        {
            bool Validated = false;
            if (Tk.GetvallidateValue(ref Validated) > 0 && Validated)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Built from unchecked reads: Tk 0 and Tokens 7 give "TOKENS: 7", while a positive Tk
        /// gives "TOKENS: Inf".
        /// </summary>
        public string GetTokenString()
        {
            string ret = "TOKENS:";
            if(Tk.GetUnvallidatedValue()>0)
            {
                ret = "TOKENS: Inf";
            }
            else
            {
                int SensorToken = Tokens.GetUnvallidatedValue();
                ret = "TOKENS: " + SensorToken;
            }

            return ret;
        }


        /// <summary>
        /// Unlimited tokens succeed without spending. Otherwise one token is taken when the checked
        /// count is positive; when it is 0 or fails its check, Tokens is forced to 0 and false is
        /// returned.
        /// </summary>
        public bool UseBoostToken()
        {
            bool Validated = false;
            if (Tk.GetvallidateValue(ref Validated) > 0 && Validated)
            {
                return true;
            }
            if (Tokens.GetvallidateValue(ref Validated) > 0 && Validated)
            {
                Tokens.AddOrRemoveValue(-1);
                return true;
            }
            Tokens.ForceSetNewValue(Game1.Rnd, 0);
            return false;
        }
        /// <summary>
        /// Picks a special character id and counts the pick in SpecialCharactersSeen. With no
        /// landslides but at least one completed day, id 0 comes back until it has been seen 3
        /// times, then GetBernieBacon chooses between 1 and 2. Both counts are unchecked reads.
        /// </summary>
        public int GetSpecialCharacter(Player player)
        {
            int numId = -1;
            int Cheater = GetDaysCompleted(true);
            int Cheater2 = NumberOfLandSlideVictories.GetUnvallidatedValue();
            if(Cheater2 == 0 && Cheater>0)
            {
                numId = 0;
                if(SpecialCharactersSeen[0]<3)
                {
                    numId = 0;
                }
                else
                {
                    numId = GetBernieBacon();
                }
            }
            else
            {
                // The draw limit grows by one per landslide up to 3, then half as fast: 7
                // landslides give getmax 8, then 3 + 5 / 2 = 5, so ids 0 to 4. With no landslides
                // and no days it is 1, giving id 0.
                int getmax = Cheater2 + 1;
                if(getmax>3)
                {
                    getmax = 3 + (getmax - 3) / 2;
                }
                if(getmax>=(40))
                {
                    getmax = (40);
                }

                numId = Game1.Rnd.Next(0, getmax);
            }

            SpecialCharactersSeen[numId]++;
            return numId;
        }
        /// <summary>
        /// Returns whichever of ids 1 and 2 has been seen fewer times, or one of them at random
        /// when their counts are equal.
        /// </summary>
        int GetBernieBacon()
        {
            int retValue = -1;
            if(SpecialCharactersSeen[1]!=SpecialCharactersSeen[2])
            {
                if(SpecialCharactersSeen[1]>SpecialCharactersSeen[2])
                {
                    retValue = 2;
                }
                else
                {
                    retValue = 1;
                }
            }
            else
            {
                if(Game1.Rnd.Next(0,2)==0)
                {
                    retValue = 2;
                }
                else
                {
                    retValue = 1;
                }
            }
            return retValue;
        }

        /// <summary>
        /// Keeps the highest value of the player's biggest number. When it improves, BestScore
        /// becomes its decimal text and BSCS that text reversed, e.g. 1203 gives "1203" and "3021".
        /// </summary>
        public void DoScore(Player player)
        {
            if (BestScore == "")
                BestScore = "0";

            ulong ado;
            player.idlemathmanager.GetBiggestNumber(out ado);

            if (bestscoreasulong < ado)
            {
                bestscoreasulong = ado;
                BestScore = bestscoreasulong + "";
                BSCS ="";
                for (int p = BestScore.Length - 1; p > -1; p--)
                {
                    BSCS += BestScore[p];
                }
            }
        }
        /// <summary>
        /// Tokens is replaced, not topped up, by the live stats' auto-boost amount, and DayDrop
        /// returns to 0 so GiveFree can pay again. A landslide is not counted as a loss even when
        /// WasWin is false. If adding a day fails, the day count is set to 0. The day's objective
        /// is folded into the highest reached and then cleared.
        /// </summary>
        public void JustCompletedDay(bool WasLandslide, bool WasWin, Player player)
        {
            Tokens.ForceSetNewValue(Game1.Rnd, player.livestats.GetBoostAuto());
            DayDrop.ForceSetNewValue(Game1.Rnd, 0);

            if (WasLandslide)
            {
                Landslides++;
                NumberOfLandSlideVictories.AddOrRemoveValue(1);
                Gameflags.PlayerJustEarnedLandSlide = true;
            }
            if (WasWin)
                Wins++;
            if (!WasWin && !WasLandslide)
                Losses++;
            if(!NumberOfDaysCompleted.AddOrRemoveValue(1))
            {
                NumberOfDaysCompleted.SetNewValue(0);
            }


            if(CurrentObjective>HighestObjectiveReached)
            {
                HighestObjectiveReached = CurrentObjective;
            }
            CurrentObjective = 0;

            
        }
        /// <summary>
        /// Same pattern as GetLS: QuickGet skips the check, and a failed check resets the count to
        /// 0 and returns 0.
        /// </summary>
        public int GetDaysCompleted(bool QuickGet = false)
        {
            if (QuickGet)
                return NumberOfDaysCompleted.GetUnvallidatedValue();
            else
            {
                bool Valid = false;
                int getVall = NumberOfDaysCompleted.GetvallidateValue(ref Valid);
                if (!Valid)
                {
                    getVall = 0;
                    NumberOfDaysCompleted.ForceSetNewValue(Game1.Rnd, 0);
                }
                return getVall;
            }
        }
        public ulong GetBestCampaignScore(bool QuickGet)
        {
            return bestscoreasulong;
        }

        public void Addsc(MainCandidateSelect.Faction faction, VoteTimer vtimer)
        {
            commits.Set(faction, vtimer);
        }

        /// <summary>
        /// Total is the landslide reward plus the building count, which is also returned in
        /// buidingcoins. The first payout is 10 and each later one 5, at counts 1, 6, 31, 156 as
        /// the gap is multiplied by 5. E.g. countc 6: i=0 adds 10, then itterator counts down 4, 3,
        /// 2, 1, 0 and adds 5 at i=5, giving 15.
        /// </summary>
        public int GetCoinsThisRun(Player player, out int buidingcoins)
        {
            int countc = player.vtimer.CheckHasLandslide(player);
            bool Valid = false;
            NumberOfDaysCompleted.GetvallidateValue(ref Valid);
            int limit = player.buildingstatuses.GetCCount();
            int Count = 0;
            if(countc>0)
            {
                if (countc == 1)
                {
                    Count = 10;
                }
                else
                {
                    int currentr = 10;
                    int itterator = 1;
                    int stepLength = 1;
                    for (int i = 0; i < countc; i++)
                    {
                        itterator--;
                        if (itterator == 0)
                        {
                            stepLength *= 5;
                            itterator = stepLength;

                            Count += currentr;
                            currentr = 5;
                        }

                    }
                }
            }
            buidingcoins = limit;
            return Count + limit;
        }

        /// <summary>
        /// Writes flags with their count, the two counters, the three tallies, commits and purchase
        /// counts; LoadFlag reads them back in this order.
        /// </summary>
        public void SaveStats(Writer writer)
        {
            writer.WriteInt("s", statsFlags.Length);
            for (int p = 0; p < statsFlags.Length; p++)
            {
                writer.WriteBool("s", statsFlags[p]);
            }

            NumberOfLandSlideVictories.SaveObfiscator(writer);
            NumberOfDaysCompleted.SaveObfiscator(writer);

            writer.WriteInt("s", Landslides);
            writer.WriteInt("s", Wins);
            writer.WriteInt("s", Losses);

            commits.SaveCommits(writer);

            writer.Write("s", IAPPurchases.Length);
            for (int p = 0; p < IAPPurchases.Length; p++)
            {
                writer.WriteInt("s", IAPPurchases[p]);
            }

        }
        /// <summary>
        /// Reads into a fresh array of 40, looping over the length that SaveStatsV1 wrote before
        /// the entries.
        /// </summary>
        public void LoadStatsV1(Reader reader)
        {
            reader.ReadInt("s", ref QuotesSinceSpecialGuy);
            int size = 0;
            reader.ReadInt("s", ref size);
            SpecialCharactersSeen = new int[40];
            for (int p = 0; p < size; p++)
            {
                reader.ReadInt("s", ref SpecialCharactersSeen[p]);
            }
        }
        public void SaveStatsV1(Writer writer)
        {
            writer.WriteInt("s", QuotesSinceSpecialGuy);
            writer.WriteInt("s", SpecialCharactersSeen.Length);
            for (int p = 0; p < SpecialCharactersSeen.Length; p++)
            {
                writer.WriteInt("s", SpecialCharactersSeen[p]);
            }
        }


        /// <summary>
        /// Pairs with LoadTwo; the check-in date is stored as its Ticks and rebuilt with new
        /// DateTime(Ticks).
        /// </summary>
        public void SaveTwo(Writer writer)
        {
            TotalAddsViewed.SaveObfiscator(writer);
            TotalDaysCheckedIn.SaveObfiscator(writer);
            EagleScore.SaveObfiscator(writer);
            ExplosionPoints.SaveObfiscator(writer);
            writer.WriteLong("s", DayOfLastcheckin.Ticks);
        }
        public void LoadTwo(Reader reader)
        {
            TotalAddsViewed.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            TotalDaysCheckedIn.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            EagleScore.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            ExplosionPoints.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            long Ticks = 0;
            reader.ReadLong("s", ref Ticks);
            DayOfLastcheckin = new DateTime(Ticks);
        }

        /// <summary>
        /// Pairs with LoadSeven. It stores the best-score texts; the numeric best is kept by
        /// SaveNine.
        /// </summary>
        public void SaveSeven(Writer writer)
        {
            EduScore.SaveObfiscator(writer);
            writer.WriteString("s", BestScore);
            writer.WriteString("s", BSCS);
        }
        public void LoadSeven(Reader reader)
        {
            EduScore.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            reader.ReadString("s", ref BestScore);
            reader.ReadString("s", ref BSCS);
        }

        public void SaveNine(Writer writer)
        {
            writer.WriteULong("s", bestscoreasulong);
        }
        public void LoadNine(Reader reader)
        {
            reader.ReadULong("s", ref bestscoreasulong);
        }
        public void SaveEleven(Writer writer)
        {
            AC.SaveObfiscator(writer);
        }
        /// <summary>
        /// If AC fails to load, it is set to 10.
        /// </summary>
        public void LoadEleven(Reader reader)
        {
            if(!AC.LoadObfiscatorValuesFromFile(Game1.Rnd, reader))
            {
                AC.ForceSetNewValue(Game1.Rnd, 10);
            }
        }

        /// <summary>
        /// Mirrors SaveStats. Saved flags beyond the 13 in memory are still read into temp, so the
        /// reader stays aligned for the fields after them. The purchase array grows for a larger
        /// saved count, and a smaller count leaves the later entries as they were.
        /// </summary>
        public void LoadFlag(Reader reader)
        {
            int size = 0;
            reader.ReadInt("s", ref size);
            for (int p = 0; p < size; p++)
            {
                if (p < statsFlags.Length)
                {
                    reader.ReadBool("s", ref statsFlags[p]);
                }
                else
                {
                    bool temp = false;
                    reader.ReadBool("s", ref temp);
                }
            }


            NumberOfLandSlideVictories.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            NumberOfDaysCompleted.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);


            reader.ReadInt("s", ref Landslides);
            reader.ReadInt("s", ref Wins);
            reader.ReadInt("s", ref Losses);

            commits.LoadCommits( reader);

            reader.ReadInt("s", ref size);
            if (size > IAPPurchases.Length)
            {
                IAPPurchases = new int[size];
            }
            for (int p = 0; p < size; p++)
            {
                int temp = 0;
                reader.ReadInt("s", ref temp);
                IAPPurchases[p] = temp;
            }
        }

        /// <summary>
        /// Pairs with LoadV14, in the same order: highest objective, current objective, then the
        /// intro flag.
        /// </summary>
        public void SaveV14(Writer writer)
        {
            writer.WriteInt("s", HighestObjectiveReached);
            writer.WriteInt("s", CurrentObjective);
            writer.WriteBool("s", HasShownGlobalVotesIntro);
        }
        public void LoadV14(Reader reader)
        {
            reader.ReadInt("s", ref HighestObjectiveReached);
            reader.ReadInt("s", ref CurrentObjective);
            reader.ReadBool("s", ref HasShownGlobalVotesIntro);
        }

        public void SaveV15(Writer writer)
        {
            UnempScore.SaveObfiscator(writer);
        }
        public void LoadV15(Reader reader)
        {
            UnempScore.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
        }

        public void SaveV16(Writer writer)
        {
            writer.WriteLong("s", DayOfLastCoinGet.Ticks);
        }
        /// <summary>
        /// Rebuilds the last coin date from the ticks that SaveV16 wrote.
        /// </summary>
        public void LoadV16(Reader reader)
        {
            long dayOfLastCoinGetTicks = 0;
            reader.ReadLong("s", ref dayOfLastCoinGetTicks);
            DayOfLastCoinGet = new DateTime(dayOfLastCoinGetTicks);
        }

        /// <summary>
        /// Pairs with Save18. Each value has its own default when its load fails: Tokens 10, Tk 10
        /// and DayDrop 1, and DayDrop 1 means no free grant until the next completed day.
        /// </summary>
        public void Load18(Reader reader)
        {
            if (!Tokens.LoadObfiscatorValuesFromFile(Game1.Rnd, reader))
            {
                Tokens.ForceSetNewValue(Game1.Rnd, 10);
            }

            if (!Tk.LoadObfiscatorValuesFromFile(Game1.Rnd, reader))
            {
                Tk.ForceSetNewValue(Game1.Rnd, 10);
            }

            if (!DayDrop.LoadObfiscatorValuesFromFile(Game1.Rnd, reader))
            {
                DayDrop.ForceSetNewValue(Game1.Rnd, 1);
            }
        }

        public void Save18(Writer writer)
        {
            Tokens.SaveObfiscator(writer);
            Tk.SaveObfiscator(writer);
            DayDrop.SaveObfiscator(writer);
        }
    }
}
