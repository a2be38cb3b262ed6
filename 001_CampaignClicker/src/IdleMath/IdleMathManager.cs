/*
 * Tracks the player's currency in a BigNumberManager and exposes flags that say whether it changed
 * during the last update. Additions are skipped when their block flag is set, and spending only
 * happens when the subtraction succeeds. Writers set private flags when currency rises or falls,
 * and UpdateIdleMathManager copies them to the public fields and then clears them, so readers see
 * each change for one update. The value is drawn as the big number's string and persisted through
 * the load and save methods.
 */
using System;
using CampaignClicker.IdleMath.CurveHolder;
using CampaignClicker.IdleMath.BigNumberCounters;


namespace CampaignClicker.IdleMath
{
    class IdleMathManager
    {
        BigNumberManager bignumbers;

        /// <summary>
        /// Refreshed only by UpdateIdleMathManager, so these hold the changes made before its last
        /// call.
        /// </summary>
        public bool CurrencyJustUpdated;
        public bool CurrencyJustWentUp;
        public bool CurrencyJustWentDown;

        /// <summary>
        /// Set by AddValue and TryToSpendThis between updates, then latched into the public fields
        /// and cleared.
        /// </summary>
        bool Private_CurrencyJustUpdated;
        bool Private_CurrencyJustWentUp;
        bool Private_CurrencyJustWentDown;

        public CurveContainer curvecontainer;

        public IdleMathManager()
        {
            this.curvecontainer = new CurveContainer();

            this.bignumbers = new BigNumberManager();
        }

        public void AddNewClick(int ValueToAdd, bool BlockGeneration)
        {
            AddValue((ulong)ValueToAdd, BlockGeneration);
        }

        public void ResetAllCountersToZero()
        {
            // Replaces the counter with a new instance; the change flags are left as they are.
            bignumbers = new BigNumberManager();
        }

        public bool CanThisBeAfforded(ulong Price)
        {
            // Passes true where TryToSpendThis passes false and treats success as a real spend; no
            // change flags are raised here.
            if (bignumbers.SubtractNumber(Price, true))
            {
                return true;
            }
            return false;
        }

        void AddValue(ulong ValueToAdd, bool BlockGenerating)
        {
            // Zero amounts and blocked generation are ignored, so the flags stay unset.
            if (ValueToAdd > 0 && !BlockGenerating)
            {
                this.bignumbers.AddNumber(ValueToAdd);
                Private_CurrencyJustUpdated = true;
                Private_CurrencyJustWentUp = true;
            }
        }

        public bool TryToSpendThis(ulong Cost)
        {           
            // Flags are raised only when the subtraction succeeds; a failed spend leaves them
            // untouched.
            if (bignumbers.SubtractNumber(Cost, false))
            {
                Private_CurrencyJustUpdated = true;
                Private_CurrencyJustWentDown = true;
                return true;
            }

            
            return false;
        }

        public bool GetBiggestNumber(out ulong Value)
        {
            string Represenation = GetValueToDraw();

            // Text longer than 19 characters is treated as too big: the value is capped at
            // nineteen nines and false is returned. For example, "12345" parses to 12345 and
            // returns true.
            if (Represenation.Length > 19)
            {
                Value = 9999999999999999999;
                return false;
            }

            // Convert.ToUInt64 throws a FormatException for any text that is not a plain integer.
            Value = Convert.ToUInt64(Represenation);
            return true;
        }

        public void UpdateIdleMathManager()
        {
            // Latch then clear, so a change made before this call stays visible in the public
            // flags until the next call.
            CurrencyJustUpdated = Private_CurrencyJustUpdated;
            CurrencyJustWentUp = Private_CurrencyJustWentUp;
            CurrencyJustWentDown = Private_CurrencyJustWentDown;

            Private_CurrencyJustUpdated = false;
            Private_CurrencyJustWentUp = false;
            Private_CurrencyJustWentDown = false;
        }

        public void AddValueFromOtherSource(ulong NewGoldGenerated, bool BlockGeneration)
        {

            AddValue(NewGoldGenerated, BlockGeneration);
        }

        public void AddGeneratedValue(ulong NewGoldGenerated, bool BlockGenerating)
        {
            if (!BlockGenerating)
            {
                AddValue(NewGoldGenerated, BlockGenerating);
            }
        }
        
        public string GetValueToDraw()
        {
            return bignumbers.GetValueToDraw();
        }

        public void LoadIdleMathManager(GalvoVio.Reader reader)
        {
            this.bignumbers.LoadBigNumber(reader);
        }

        public void SaveIdleMathManager(GalvoVio.Writer writer)
        {
            this.bignumbers.SaveBigNumber(writer);
        }

        public void DrawIdleMathManager()
        {
          
        }
    }
}
