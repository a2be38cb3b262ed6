/*
 * Builds and runs the grid of upgrade icons for the upgrades tab in one of two modes: upgrades
 * already purchased, or upgrades currently available to buy. SetUpArray fills the list from the
 * player's upgrade status, SetPositionsOnRotate re-lays the icons out and records how far the grid
 * extends, UpdateUpgradeArrayHolder reports the first icon tapped this frame, and
 * DrawUpgradeArrayHolder draws them. Update and draw both add Origin to the offset, so tap areas
 * line up with the drawn icons.
 */
using CampaignClicker.UIWindow.Buildings;
using CampaignClicker.UIWindow.Buildings.BuildingData;
using CampaignClicker.UIWindow.UpgradesTab.Upgrade_Data;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using GalvoVio.Lerp;
using GalvoVio.Rendering;
using System;
using System.Collections.Generic;
using System.Linq;
using static GalvoVio.Lerp.PopLerper;

namespace CampaignClicker.UIWindow.UpgradesTab.UpgradeArray
{
    class UpgradeArrayHolder
    {
        List<UpgradeIcon> upgradeicons;

        public Vector2 Height;

        /// <summary>
        /// Added to every offset handed to the icons, in both update and draw.
        /// </summary>
        public Vector2 Origin;

        /// <summary>
        /// Y of the last icon, recomputed by SetPositionsOnRotate; in portrait it is reduced by
        /// ReferenceScreenRes.Y to cancel the shift that UpgradeIcon applies there.
        /// </summary>
        public float Highest;

        /// <summary>
        /// Set only in available-upgrades mode, when the list would otherwise be empty; purchased
        /// mode leaves it as it was.
        /// </summary>
        public bool HasNothing;
        public UpgradeArrayHolder(Player player, bool IsForAlreadyClaimed)
        {
            upgradeicons = new List<UpgradeIcon>();
            SetUpArray(player, IsForAlreadyClaimed);
        }

        public void SetUpArray(Player player, bool CompletedUpgradesOnly)
        {
            // Replaces the list, so each call rebuilds every icon; each new icon positions itself
            // from its grid index in its own constructor.
            upgradeicons = new List<UpgradeIcon>();

            if (CompletedUpgradesOnly)
            {
                for (int i = 0; i < player.upgradestatus.CursorUpgradesPurchased.upgradesInThisContainer.Count; i++)
                {
                    // The second argument is the grid position across all containers, the third
                    // the index inside this container; for example, if the first building
                    // container holds three items after five cursor items, its third item gets
                    // position 7 and index 2.
                    UpgradeIcon upgradeicon = new UpgradeIcon(player.upgradestatus.CursorUpgradesPurchased.upgradesInThisContainer[i], upgradeicons.Count, i,   false);
                    upgradeicons.Add(upgradeicon);
                }

                for (int i = 0; i < player.upgradestatus.UpgradesPurchasedByBuilding.Length; i++)
                {
                    for (int k = 0; k < player.upgradestatus.UpgradesPurchasedByBuilding[i].upgradesInThisContainer.Count; k++)
                    {
                        UpgradeIcon upgradeicon = new UpgradeIcon(player.upgradestatus.UpgradesPurchasedByBuilding[i].upgradesInThisContainer[k], upgradeicons.Count, k,  false);
                        upgradeicons.Add(upgradeicon);
                    }

                }

                return;
            }

            HasNothing = false ;
            for (int i = 0; i < player.upgradestatus.CursorUpgradesUnlocked_NotBought.upgradesInThisContainer.Count; i++)
            {
                UpgradeIcon upgradeicon = new UpgradeIcon(player.upgradestatus.CursorUpgradesUnlocked_NotBought.upgradesInThisContainer[i], upgradeicons.Count, i, false);
                upgradeicons.Add(upgradeicon);
            }

            for (int i = 0; i < player.upgradestatus.UpgradesAvailableByBuilding.Length; i++)
            {
                if (player.upgradestatus.UpgradesAvailableByBuilding[i].IsVisible)
                {
                    for (int k = 0; k < player.upgradestatus.UpgradesAvailableByBuilding[i].upgradesInThisContainer.Count; k++)
                    {
                        // Only the first upgrade of each visible building container is offered, so
                        // each building shows at most one available upgrade.
                        if (k == 0)
                        {
                            UpgradeIcon upgradeicon2 = new UpgradeIcon(player.upgradestatus.UpgradesAvailableByBuilding[i].upgradesInThisContainer[k], upgradeicons.Count, k, false);
                            upgradeicons.Add(upgradeicon2);
                        }
                    }
                }
            }

            // With nothing to show, a single placeholder icon with no entry is added so the grid
            // is never empty.
            if (upgradeicons.Count == 0)
            {
                HasNothing = true;
                UpgradeIcon upgradeicon2 = new UpgradeIcon(null, 0, 0, true);
                upgradeicons.Add(upgradeicon2);

            }
        }


        public UpgradeSet UpdateUpgradeArrayHolder(Player player, float DeltaTime, Vector2 Offset, ref BuildingType _buildingtype, ref int IndexFromArray,ref int Probable_IndexFromPlayerDataArray,   bool CanTap   )
        {
            UpgradeSet upgradeset_tobuy = null;
            bool SetBuilding = false;
            // Every icon is updated even after one was tapped, so all hover states stay current;
            // only the first icon tapped sets the outputs.
            for (int i = 0; i < upgradeicons.Count; i++)
            {

                if (upgradeicons[i].UpdateUpgradeIcon(player, Offset + Origin, DeltaTime, CanTap))
                {

                    // Tapping the already selected icon while a text pop-up is open closes the
                    // pop-up and clears the selection instead of choosing it again.
                    if (GameWindow.TextPopUp.TextPopUpManager.GetPopUpIsActive() == true && upgradeicons[i].IsLastSelected == true)
                    {
                        GameWindow.TextPopUp.TextPopUpManager.ClosePopUpWindow();
                        upgradeicons[i].IsLastSelected = false;
                        continue;


                    }




                    // The ref outputs are written only when an icon is selected; otherwise they
                    // keep the caller's values and the method returns null.
                    if (SetBuilding == false)
                    {
                        SetBuilding = true;
                        _buildingtype = upgradeicons[i].buildingtype;
                        IndexFromArray = upgradeicons[i].UpgradeIndexFromStaticArray;
                        Probable_IndexFromPlayerDataArray = upgradeicons[i].ProbableIntFromPlayerDataArray;
                        upgradeset_tobuy = upgradeicons[i].GetUpgradeSet();
                        upgradeicons[i].IsLastSelected = true;

                        // Exactly one icon keeps IsLastSelected, which DrawUpgradeIcon uses to
                        // draw the selection glow.
                        for (int k = 0; k < upgradeicons.Count; k++)
                        {
                            if (k != i)
                            {
                                upgradeicons[k].IsLastSelected = false;
                            }
                        }

                    }




                }
            }

            return upgradeset_tobuy;
        }

        public void DrawUpgradeArrayHolder(Vector2 Offset)
        {

            for (int i = 0; i < upgradeicons.Count; i++)
            {
                upgradeicons[i].DrawUpgradeIcon(Offset  + Origin);
            }
        }

        public void SetPositionsOnRotate()
        {
            // The shared selection glow is resized here because every icon draws with it.
            HolderForGrids.SelectedGlow.scale = OrientationMath.GetScaleToMatchRotation(64, false);
            for (int i = 0; i < upgradeicons.Count; i++)
            {
                upgradeicons[i].SetPositionOnRotate() ;
            }

            Highest = 0;
            if (upgradeicons.Count > 0)
            {
                // Icons are placed row by row in index order, so the last icon sits in the lowest
                // row and its Y gives the grid's extent.
                Highest = upgradeicons[upgradeicons.Count - 1].vLocation.Y;
            }

            if (!Orientation.IsLandscape)
            {
                if (upgradeicons.Count > 0)
                {
                    Highest -= Galvovio.ReferenceScreenRes.Y;
                }

            }

        }
    }
}
