/*
 * Lays out, updates and draws the upgrades tab as two grids: one for upgrades not yet bought and
 * one for those already bought, each under a MiniHeadings title. RefreshOnOpen rebuilds both
 * grids, the drag handler and the headings, then runs SetPositionsOnRotate. That call measures the
 * grids and tells the drag handler how far the list may scroll. Each frame, SetOffsets places the
 * second grid below the first using the current drag offset, and a tap on either grid yields an
 * upgrade that is either bought at once or shown in a pop-up. The static SelectedGlow pulses and
 * is shared by every instance.
 */
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using Microsoft.Xna.Framework;
using CampaignClicker.UIWindow.UpgradesTab.UpgradeArray;
using CampaignClicker.UIWindow.Tabs;
using CampaignClicker.UIWindow.Buildings.BuildingData;
using CampaignClicker.Audio;
using CampaignClicker.GameWindow.UI.TextPopUp;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using CampaignClicker.GameWindow.TextPopUp;

namespace CampaignClicker.UIWindow.UpgradesTab
{
    class HolderForGrids
    {

        UpgradeArrayHolder upgradearrayholder_incomplete;
        UpgradeArrayHolder upgradearrayholderComplete;
        DragHandlerForUpgrades draghandlerforupgrades;
        float HeaddingPad; //this is a gap between building categories
        MiniHeadings miniheadings;

        /// <summary>
        /// Static, created once by MakeNew and pulsed by UpdateSelectedGlow; it uses the white
        /// pixel rectangle with a centred origin.
        /// </summary>
        public static GameObject SelectedGlow;

        /// <summary>
        /// True when the unbought grid is empty. That grid is then not drawn, and the first heading
        /// switches to its completed text.
        /// </summary>
        bool HasPurchaseAllUpgrades;

        public void RefreshOnOpen(Player player)
        {
            // Must run before anything calls UpdateSelectedGlow, which uses SelectedGlow without a
            // null check.
            MakeNew();

            // Visibility is refreshed before the two grids are built, so they are built from the
            // refreshed state.
            player.upgradestatus.CheckVisibility(player);

            upgradearrayholderComplete = new UpgradeArrayHolder(player, true);
            upgradearrayholder_incomplete = new UpgradeArrayHolder(player, false);

            // A new drag handler means the scroll offset returns to zero on every refresh,
            // including rebuilds triggered from UpdateHolderForGrids.
            draghandlerforupgrades = new DragHandlerForUpgrades();

            HeaddingPad = 0f;
            miniheadings = new MiniHeadings();

            // Runs last because it reads both grids and the headings created above.
            SetPositionsOnRotate();
        }

        //since it needs to be static
        internal static void MakeNew()
        {
            if (SelectedGlow == null)
            {
                SelectedGlow = new GameObject();
                SelectedGlow.DrawRect = (Game1.WHitePixelRect);
                SelectedGlow.SetDrawOriginToCentre();


            }

        }

        public HolderForGrids(Player player)
        {
            RefreshOnOpen(player);
        }

        Vector2 TopOffset;
        Vector2 BottomOffset;

        internal static void UpdateSelectedGlow(float DeltaTime)
        {
            SelectedGlow.AlphaCycle(1f, 0.7f, 0.3f);

            SelectedGlow.UpdateColours(DeltaTime);
        }

        public void UpdateHolderForGrids(Vector2 Offset, Player player, float DeltaTime)
        {
            UpdateSelectedGlow(DeltaTime);


            // Any change to upgrade status rebuilds the whole tab, which also resets the scroll as
            // described in RefreshOnOpen.
            if (player.upgradestatus.SomethingChangedRebuildArray == true)
            {
                RefreshOnOpen(player);
            }


            // RefreshOnOpen already lays out for the current orientation; this handles flips while
            // the tab stays open.
            if (GalvoVio.Orientation.RotationFlippedThisFrame == true)
                SetPositionsOnRotate();


            draghandlerforupgrades.UpdateDragHandlerForUpgrades(player, DeltaTime);

            BuildingType type = BuildingType.None;
            int level = -1;

            int clickedID = -1;
            // Offsets are set after the drag update so the grids use this frame's scroll position.
            SetOffsets(Offset);
            UpgradesTab.Upgrade_Data.UpgradeSet selectedUpgrade;


            Vector2 Offsets = Vector2.Zero;
            // Portrait only: the bought grid sits 24 units lower. The heading gap counts fully in
            // landscape and half in portrait. DrawHolderForGrids applies the same shifts so taps
            // and drawing line up.
            if (GalvoVio.Orientation.IsLandscape == false)
            {
                Offsets = new Vector2(0, 24);
            }

            //get selected upgrade, active state and do your thing

            selectedUpgrade = upgradearrayholder_incomplete.UpdateUpgradeArrayHolder
                (player, DeltaTime,
                        TopOffset + new Vector2(0, HeaddingPad * (GalvoVio.Orientation.IsLandscape ? 1f : 0.5f))
                        , ref type, ref level, ref clickedID, true);


            // The bought grid is checked only while its heading is shown. A selection from the
            // unbought grid takes priority; the bought grid's selection is used only when the
            // first call returned null. type, level and clickedID are shared by reference between
            // both calls.
            if (miniheadings.ShowingAlreadyPurchasedUpgrades == true)
                if (upgradearrayholderComplete != null)
                {
                    UpgradesTab.Upgrade_Data.UpgradeSet tempselectedUpgrade = upgradearrayholderComplete.UpdateUpgradeArrayHolder
                     (player, DeltaTime,
                             BottomOffset + Offsets + new Vector2(0, HeaddingPad * (GalvoVio.Orientation.IsLandscape ? 1f : 0.5f)), ref type, ref level, ref clickedID, false);

                    if (tempselectedUpgrade != null)
                        if (selectedUpgrade == null)
                            selectedUpgrade = tempselectedUpgrade;


                }



            if (selectedUpgrade != null)
            {
                PopUpData tooltip = new PopUpData();
                bool Purchased = false;


                // Above level 5 the pop-up is skipped and the purchase is tried directly at the
                // cost from GetCostForBuilding. If generation is blocked or TryToSpendThis fails,
                // Purchased stays false and the pop-up is shown instead.
                if (level > 5)
                {
                    //skip pop up and buy
                    ulong cost = player.upgradestatus.GetCostForBuilding(type, player.idlemathmanager, level);

                    if (player.livestats.BlockGeneration == false && player.idlemathmanager.TryToSpendThis(cost) == true)
                    {
                        Purchased = true;
                        SoundEffectsManager.PlaySpecificSound(SoundEffectType.BuyButton);

                        player.upgradestatus.BuyUpgrade(type, level, player,clickedID);

                    }

                }

                if (Purchased == false)
                {
                    tooltip.SetUpPoUpForUpgrade(selectedUpgrade, player, type, level, clickedID, false);
                    TextPopUpManager.ActivatePopUp(tooltip);
                }

            }





        }

        

        public void DrawHolderForGrids(Vector2 Offset)
        {
            SetOffsets(Offset);


            float shrinkthis = 1f;
            if(GalvoVio.Orientation.IsLandscape==false)
            {
                shrinkthis = 0.5f;

            }

            // When everything is bought the unbought grid is not drawn, though
            // UpdateHolderForGrids still updates it.
            if (HasPurchaseAllUpgrades == false)
                upgradearrayholder_incomplete.DrawUpgradeArrayHolder(TopOffset + new Vector2(0, HeaddingPad * shrinkthis));

            Vector2 Offsets = Vector2.Zero;
            if (GalvoVio.Orientation.IsLandscape == false)
            {
                Offsets = new Vector2(0, 24);
            }

            if (miniheadings.ShowingAlreadyPurchasedUpgrades == true)
                upgradearrayholderComplete.DrawUpgradeArrayHolder(BottomOffset + Offsets + new Vector2(0, HeaddingPad * shrinkthis));

            // Headings are raised by half the portrait shift, 12 units, relative to their grids;
            // in landscape Offsets is zero and this has no effect.
            Offsets *= 0.5f;

            miniheadings.DrawMiniHeadings(TopOffset - Offsets, BottomOffset - Offsets, 
                new Vector2(0, HeaddingPad * shrinkthis), HasPurchaseAllUpgrades );



        }

        public void SetOffsets(Vector2 Offset)
        {
            // The bottom grid starts one unbought-grid height plus the heading gap below the top.
            // For example, Highest 600 and a gap of 100 put it 700 below TopOffset.
            TopOffset = Offset + draghandlerforupgrades.CurrentDragOffset;

            BottomOffset = TopOffset + new Vector2(0, upgradearrayholder_incomplete.Highest + HeaddingPad);


            if (GalvoVio.Orientation.IsLandscape == true)
            {
                float EstimatedIconSize = 50f;

                BottomOffset.Y -= EstimatedIconSize;//so it can swap to the other movement spot when off screen

                // Net change is 50 × (ratio - 1): a ratio of 1.2 moves the bottom grid down 10,
                // and a ratio of 1.0 leaves it in place.
                BottomOffset.Y += (EstimatedIconSize) * Galvovio.ScreenRatioUpwardsMultiplier.Y;

            }




        }

        /// <summary>
        /// call on init and when screen switches from one layout to another
        /// </summary>
        public void SetPositionsOnRotate()
        {
            HasPurchaseAllUpgrades = false;

            if (upgradearrayholder_incomplete.HasNothing == true)
            {
                HasPurchaseAllUpgrades = true;
            }


            UpgradeTabManager.SetUpUpgradesOffset();

            // The unbought grid is laid out first because its Highest feeds TotalHighest below.
            upgradearrayholder_incomplete.SetPositionsOnRotate();
            // In portrait the grid's origin starts below the tab bar height; in landscape it
            // starts at zero.
            if(GalvoVio.Orientation.IsLandscape==false)
                upgradearrayholder_incomplete.Origin = new Vector2(0f, TabMask.HeightOfBar );
            else
                upgradearrayholder_incomplete.Origin = new Vector2(0f, 00f);


            //added the little pad in-between upgrade heading builidng categories
            HeaddingPad = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(100f, false);

            if (GalvoVio.Orientation.IsLandscape == false)
            {
                // Portrait shrinks the gap further by the screen reduction ratio, on top of the
                // half factor applied when drawing.
                HeaddingPad *= Galvovio.ScreenRationReductionMultiplier.Y;
            }



            upgradearrayholderComplete.SetPositionsOnRotate();
            // Total scrollable height is each shown grid plus one heading gap. In landscape, 600 +
            // 100 for the unbought grid and 400 + 100 for the bought one give 1200, which the drag
            // handler turns into a maximum scroll of 500.
            float TotalHighest = upgradearrayholder_incomplete.Highest + HeaddingPad;

            if (miniheadings.ShowingAlreadyPurchasedUpgrades == true)
                TotalHighest += upgradearrayholderComplete.Highest + HeaddingPad;


            //add a little extra padding for spring drag style, so the bottom grid doesnt get covered by bar
            if (GalvoVio.Orientation.IsLandscape == false)
                TotalHighest += MobileUIHeightManager.UpgradesPos.Y;





            draghandlerforupgrades.SetPositionOnRotate(TotalHighest);
            //allow drag on landscape, when the highest is big enough to show lots of headings, so the rest can be dragged over



            miniheadings.SetPositionsOnRotate();
        }
    }
}
