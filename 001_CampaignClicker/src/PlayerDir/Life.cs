/*
 * Holds the player's vote currency (vc), the two multiplier amounts pcx and xpcx, and running
 * totals, each as a NumberObfiscatorV1. AddVC adds votes; in capped mode, reaching
 * GetNextThreshold turns into one more pcx. AddFrompurchase turns a negative purchase amount into
 * xpcx. Checked reads go through getV, which zeroes any value that fails validation.
 * SaveLife/LoadLife and SaveLifeTwo/LoadLifeTwo must be called in matching pairs, with the fields
 * in the same order.
 */
using GalvoVio;
using GalvoVio.Objects;

using CampaignClicker.GameWindow.Time;
using CampaignClicker.UIWindow.Purchaseables.PurchaseEngine;
using CampaignClicker.GameWindow.UI.TextPopUp;
using CampaignClicker.Steam;
using CampaignClicker.OpenGL;

namespace CampaignClicker.PlayerDir
{
    class Life
    {
        NumberObfiscatorV1 vc;// vote currency "votes"
        NumberObfiscatorV1 pcx; // pure multiplier power currency pure
        NumberObfiscatorV1 xpcx; // pit multiplier power currency ex

        //values for checking for cheating 
        public NumberObfiscatorV1 TotalSilverCoinsCollected;
        //value to check if the value of the fake number was changed
        public NumberObfiscatorV1 TotalMultiplierCoinsSpent;

        /// <summary>
        /// Set by AddVC and AddFrompurchase; nothing in this class clears it after construction.
        /// </summary>
        public bool LifeChange;

        public Life()
        {
            LifeChange = false;
            vc = new NumberObfiscatorV1( Game1.Rnd );
            pcx = new NumberObfiscatorV1( Game1.Rnd );
            xpcx = new NumberObfiscatorV1( Game1.Rnd );
            TotalMultiplierCoinsSpent = new NumberObfiscatorV1(Game1.Rnd);
            TotalSilverCoinsCollected = new NumberObfiscatorV1(Game1.Rnd);

        }

        public void AddFrompurchase(int Nmbr)
        {
            LifeChange = true;

            // Positive amounts become zero, so only negative amounts ever add to xpcx.
            if ( Nmbr > 0)//we are gifting ont cash
            {
                Nmbr = 0;
            }

            Nmbr *= -1;

            // Example: Nmbr -7 becomes 7, then 3 after integer division, so xpcx grows by 3.
            Nmbr /= 2;

            // The update flag is raised even when the amount has been reduced to zero.
            Gameflags.UpdateMultiplierStuff = true;
            xpcx.AddOrRemoveValue( Nmbr);
        }

        public int GetVC(bool QuickGet)
        {
            return getV(QuickGet, vc);
        }


        public bool SpendV( int SpendThis )
        {
            bool returnbool = false;
            bool validate = false;
            int tv = vc.GetvallidateValue(ref validate);
            // Spends only when the checked balance covers the cost and returns AddOrRemoveValue's
            // result. Otherwise it returns false and the balance is unchanged.
            if (validate && tv >= SpendThis)
            {
                returnbool = vc.AddOrRemoveValue(-SpendThis);
            }
            return returnbool;
        }

        public bool SpendMC_DoesNotSeemToWork(int SpendThis)
        {
            bool returnbool = false;
            if ( GetKMC(false, true) >= SpendThis)
            {
                returnbool = true;
                int p = pcx.GetUnvallidatedValue();
                // Takes from pcx first, then the rest from xpcx. Example: spending 10 with pcx 4
                // and xpcx 9 leaves pcx 0 and xpcx 3.
                if ( SpendThis <= p )
                {
                    pcx.AddOrRemoveValue(-SpendThis);
                }
                else
                {
                    SpendThis -= p;
                    pcx.ForceSetNewValue(Game1.Rnd, 0);

                    int x = xpcx.GetUnvallidatedValue();
                    if ( SpendThis <= x)
                    {
                        xpcx.AddOrRemoveValue(-SpendThis);
                    }
                    else
                    {
                        // When the remainder is more than xpcx, xpcx is set to zero and the method
                        // still returns true.
                        xpcx.ForceSetNewValue(Game1.Rnd, 0);
                    }
                }
            }

            return returnbool;
        }

        public int GetKMC(bool QuickGet, bool IncludePurchasedC)
        {
            // IncludePurchasedC adds the purchased amount xpcx to pcx.
            if (IncludePurchasedC)
            {
                 int pcxj =  getV(QuickGet, xpcx);
                 return (getV(QuickGet, pcx) + pcxj);
            }
            return getV(QuickGet,pcx);
        }

        public int GetNextThreshold(Player player)
        {
            // After the xpcx subtraction below, num is effectively pcx when xpcx passes its check.
            int num = GetKMC(false,true);
            bool validate = false;
            int badpurch = xpcx.GetvallidateValue(ref validate);
            if (validate)
            {
                num -= badpurch;
            }

            //primative counter 
            //count the number of threashold you must pass ot get the next multipleier
            ulong count = 0;
            // Sums one cost per step from 0 to num. Examples: num 0 gives 10; num 1 gives
            // 10+30=40; num 2 gives 40 plus GetCost(2,120,30).
            for (int i = 0; i < num + 1; i++)
            {
                if (i == 0)
                {
                    count += 10;
                }
                else if ( i == 1)
                {
                    count += 30;
                }
                else if (num > 1)
                {
                    // Each term is clipped to int.MaxValue. The running total is a ulong, so it
                    // can pass int.MaxValue; the check below then caps the result.
                    count += System.Math.Min(player.idlemathmanager.curvecontainer.GetCost(i, 120, 30), int.MaxValue);
                }

                if (count > int.MaxValue)
                {
                    return int.MaxValue;
                }
            }

            return (int)count;
        }


        /// <summary>
        /// QuickGet returns the raw value with no check. Otherwise a value that fails its check is
        /// reset to zero, so the stored amount is lost rather than returned.
        /// </summary>
        int getV( bool QuickGet ,NumberObfiscatorV1 NO )
        {
            if (QuickGet == true)
                return NO.GetUnvallidatedValue();
            bool validate = false;
            int amount = NO.GetvallidateValue(ref validate);
            if (validate)
            {
                return amount;
            } else
            {
                NO.ForceSetNewValue(Game1.Rnd, 0);
                return 0;
            }
        }


        /// <returns> returns the number of times the multiplier increases </returns>
        public int AddVC( int Val, Player player, bool CapAtNextMult = false)
        {
            LifeChange = true;

            int ReturnVal = 0;
            bool validate = false;
            // If vc fails its check, nothing is added and 0 is returned, but LifeChange is already
            // true.
            int val = vc.GetvallidateValue(ref validate);

            if (validate)
            {
                int threshold = GetNextThreshold(player);

                
                // Example: val 35, Val 10, threshold 40. vc is set to 40, pcx goes up by one, 1 is
                // returned, and Val is trimmed to 5 before it is counted in the total.
                if (CapAtNextMult)
                {
                    if ( (val + Val) >= threshold)
                    {//increase silver money multiplier
                        ReturnVal = 1;

                        vc.ForceSetNewValue(Game1.Rnd, threshold);
                        pcx.AddOrRemoveValue(1);

                        if ((val + Val) > threshold)
                        {
                            Val = threshold - val;
                        }
                        // If adding to the total fails, the total is reset to zero.
                        if (!TotalSilverCoinsCollected.AddOrRemoveValue(Val))
                        {
                            TotalSilverCoinsCollected.ForceSetNewValue(Game1.Rnd, 0);
                        }
                    }
                    else
                    {
                        vc.AddOrRemoveValue(Val);
                        if (!TotalSilverCoinsCollected.AddOrRemoveValue(Val))
                        {
                            TotalSilverCoinsCollected.ForceSetNewValue(Game1.Rnd, 0);
                        }

                    
                        // The player is saved only in this capped branch, when the threshold is
                        // not reached.
                        player.SaveThisPlayer();
                    }
                }
                else
                {
                    // Uncapped adds ignore the threshold entirely: pcx is unchanged and 0 is
                    // returned.
                    if (!vc.AddOrRemoveValue(Val))
                    {
                        vc.ForceSetNewValue(Game1.Rnd, 0);
                    }
                    if (!TotalSilverCoinsCollected.AddOrRemoveValue(Val))
                    {
                        TotalSilverCoinsCollected.ForceSetNewValue(Game1.Rnd, 0);
                    }
                }


            }
            return ReturnVal;
        }


        public void SaveLife(Writer writer)
        {
            // The order vc, pcx, xpcx must match LoadLife.
            vc.SaveObfiscator(writer);
            pcx.SaveObfiscator(writer);
            xpcx.SaveObfiscator(writer);
        }
        public void LoadLife(Reader reader)
        {
            vc.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            pcx.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            xpcx.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
        }


        /// <summary>
        /// TotalMultiplierCoinsSpent is saved here, but nothing in this class changes it.
        /// </summary>
        public void SaveLifeTwo(Writer writer)
        {
            TotalSilverCoinsCollected.SaveObfiscator(writer);
            TotalMultiplierCoinsSpent.SaveObfiscator(writer);
        }
        public void LoadLifeTwo(Reader reader)
        {
            TotalSilverCoinsCollected.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            TotalMultiplierCoinsSpent.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
        }

    }
}
