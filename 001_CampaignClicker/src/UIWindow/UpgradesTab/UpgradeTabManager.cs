/*
 * Thin wrapper that hands HolderForGrids the main screen offset from MobileUIHeightManager for
 * both update and draw, so input and drawing share one origin.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using CampaignClicker.UIWindow.Buildings;
using CampaignClicker.UIWindow.Buildings.BuildingData;

namespace CampaignClicker.UIWindow.UpgradesTab
{
    class UpgradeTabManager
    {

        HolderForGrids holderforgrids;

        public UpgradeTabManager(Player player)
        {
            SetUpUpgradesOffset();

            // HolderForGrids' constructor already runs RefreshOnOpen, and UIStateHandler calls
            // RefreshOnOpn right after creating this manager, so the first opening refreshes the
            // grids twice.
            holderforgrids = new HolderForGrids(player);
        }

        public void RefreshOnOpn(Player player)
        {

            SetUpUpgradesOffset();

            holderforgrids.RefreshOnOpen(player);

            // When the reminder arrow targets the upgrades tab, opening the tab clears the target
            // to None.
            if (Gameflags.ShowingArrowOnTab == true)
                if (Gameflags.tabtoshowremindertapOver == Tabs.TABTYPE.Upgrades)
                {
                    Gameflags.tabtoshowremindertapOver = Tabs.TABTYPE.None;
                    Gameflags.ShowingArrowOnTab = true;
                }
           
        }

        public void UpdateUpgradeTabManager(float DeltaTime, Player player)
        {
            holderforgrids.UpdateHolderForGrids(MobileUIHeightManager.MainScreenOffset, player, DeltaTime);
        }

        public void DrawUpgradeTabManager()
        {
            holderforgrids.DrawHolderForGrids(MobileUIHeightManager.MainScreenOffset);
        }


        internal static void SetUpUpgradesOffset()
        {

        }
    }
}
