/*
 * Holds the cursor upgrade value as a validated int that starts at 1. GetValue and
 * BuyCursorUpgrade both reset it to 1 when validation fails.
 */
using System;
using GalvoVio.Objects;
using GalvoVio;
using CampaignClicker.UIWindow.UpgradesTab.Upgrade_Data;

namespace CampaignClicker.PlayerDir
{
    class CursorVa
    {
        public NumberObfiscatorV1 obf;

        public CursorVa()
        {
            obf = new NumberObfiscatorV1(Game1.Rnd);
            obf.ForceSetNewValue(Game1.Rnd, 1);
        }
        /// <summary>
        /// QuickGet skips validation. Otherwise a failed check resets the value to 1 and returns 1.
        /// </summary>
        public int GetValue(bool QuickGet = false)
        {
            if (QuickGet)
            {
                return obf.GetUnvallidatedValue();
            }
            else
            {
                bool valid = false;
                int h = obf.GetvallidateValue(ref valid);
                if (valid)
                {
                    return obf.GetUnvallidatedValue();
                }
                else
                {
                    obf.ForceSetNewValue(Game1.Rnd, 1);
                    return 1;
                }
            }
        }
        /// <summary>
        /// Sets the value to ten times the upgrade's PercentageBoost, so a boost of 1.5 becomes 15.
        /// Math.Round uses banker's rounding, so 2.5 becomes 2. It also records the purchase in the
        /// player's stats flags.
        /// </summary>
        public void BuyCursorUpgrade(UpgradeEntry upgradeentry, Player player)
        {
            bool Valid = false;
            int v = obf.GetvallidateValue(ref Valid);
            if (Valid)
            {
                obf.SetNewValue((int)Math.Round(10 * UpgradeData.CursorUpgrades.upgrades[upgradeentry.UpgradeIndexFromStaticArray].PercentageBoost));
                player.stats.statsFlags[(int)BuildingStats.StatsFlags.BUY_A_CURSER_UPGRADE] = true;
            }
            else
            {
                obf.ForceSetNewValue(Game1.Rnd, 1);
            }

            // Compares against the reading taken before the write and resets to 1 when the new
            // value is more than one above it.
            int v2 = obf.GetvallidateValue(ref Valid);
            if (v2 > v+1)
            {
                obf.ForceSetNewValue(Game1.Rnd, 1);
            }
        }

        public void SaveCursorVa(Writer writer)
        {
            obf.SaveObfiscator(writer);
        }
        public void LoadCursorVa(Reader reader)
        {
            obf.LoadObfiscatorValuesFromFile(Game1.Rnd,reader);
        }
    }
}
