/*
 * Runs the buy-buildings screen. BuyBuildingManager owns the building button list, a vertical drag
 * handler and a spinning-bar background, and updates them each frame. BuyThisManyButton cycles the
 * purchase quantity through 1, 10 and 50, appears once the first FlyerPrinting_CC building exists,
 * and turns green or red depending on whether any visible, unlocked building is affordable.
 * DragHandlerForBuildings reads its scroll length from BuildingButtonArray.GetEnd and applies
 * touch and mouse-wheel movement within that range. Layout is recomputed on rotation with the
 * buttons placed first, because the drag limits depend on their positions.
 */
using System.Collections.Generic;
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.UIWindow.UpgradesTab;
using CampaignClicker.TitleScreen;

namespace CampaignClicker.UIWindow.Buildings
{
    /// <summary>
    /// for anything connected to the buy buildings screen
    /// </summary>
    class BuyBuildingManager
    {
        BuildingButtonArray buildingbuttons;
        DragHandlerForBuildings draghandler;

        SpiningBarManager spinningbars;

        Vector2 SpinPos;

        /// <summary>
        /// The constructor ends with SetPositionsOnRotate so the drag handler has limits before the
        /// first update. Until then AllowTheDrag is false and no dragging happens.
        /// </summary>
        public BuyBuildingManager(Player player)
        {
            buildingbuttons = new BuildingButtonArray(player);

            draghandler = new DragHandlerForBuildings();

            spinningbars = new SpiningBarManager(true, Vector2.Zero, new Vector3(0.6f, 0.8f, 0.7f), 0.2f);

            SetPositionsOnRotate();
        }

        /// <summary>
        /// Replacing both objects discards the previous scroll position, because the new drag
        /// handler starts with CurrentDragOffset at zero.
        /// </summary>
        public void RefreshOnOpn(Player player)
        {
            buildingbuttons = new BuildingButtonArray(player);

            draghandler = new DragHandlerForBuildings();

            SetPositionsOnRotate();
        }


        public void UpdateUpdateBuildingManager(Player player, float DeltaTime)
        {
            // The bars advance at 40 percent of frame time.
            spinningbars.UpateSpiningBarManager(DeltaTime * 0.4f);

            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }

            // Dragging is frozen while the UI height transition runs, but the buttons still update
            // with the last drag offset.
            if (!MobileUIHeightManager.UIIsLerping)
            {
                draghandler.UpdateDragHandlerForBuildings(player, DeltaTime);
            }

            // A click can change which buttons are visible, so the drag bounds are recalculated
            // from the new end of the list.
            if (buildingbuttons.UpdateBuildingButtonArray(player, DeltaTime, draghandler.CurrentDragOffset))
            {
                draghandler.NewBuildingUnlocked(buildingbuttons);
            }

          

        }

        public void DrawUpdateBuildingManager()
        {
            // The spinning bars are drawn only in portrait.
            if (!Orientation.IsLandscape)
            {
                spinningbars.DrawSpiningBarManager(SpinPos + MobileUIHeightManager.MainScreenOffset, AssetContainer.pointspritebatch, 1f);
            }

            buildingbuttons.DrawBuildingButtonArray(draghandler.CurrentDragOffset);

        }


        /// <summary>
        /// Order matters here: the buttons are positioned before the drag handler reads GetEnd from
        /// them.
        /// </summary>
        void SetPositionsOnRotate()
        {
            buildingbuttons.SetPositionOnRotate();
            draghandler.SetPositionOnRotate(buildingbuttons);

            spinningbars.SetPositionsOnRotate();

            SpinPos = new Vector2(900, 1068f);
        }
    }



    /// <summary>
    /// Toggles how many buildings one purchase buys, stored in Gameflags.BuyThisManyBuildings.
    /// BuildingButtonArray reads its Height to push the list down.
    /// </summary>
    class BuyThisManyButton
    {
        CampaignClicker.GenericUI.UITextButton button;

        /// <summary>
        /// Vertical space the button takes above the list, including the spacing added in
        /// SetPositionsOnRotate.
        /// </summary>
        public float Height;

        /// <summary>
        /// False until at least one FlyerPrinting_CC has been built. While false, the button is
        /// neither drawn nor clickable.
        /// </summary>
        bool HasActivated;
        GalvoVio.LerpHandler_Float lerper;

        bool CanAffordSomething;

        bool HasBeenSet;



        /// <summary>
        /// Set when CheckCanAffordSomething is called with IsSecondCheck false. The next
        /// UpdateBuyThisMany then runs the check again and clears this flag.
        /// </summary>
        bool Recheck;


        public BuyThisManyButton(Player player)
        {
            button = new CampaignClicker.GenericUI.UITextButton("xxxxxx", 1f);

            HasActivated = false;

            lerper = new GalvoVio.LerpHandler_Float();
            lerper.SetLerp(true, 0, 0, 3, false);
            



            // If a FlyerPrinting_CC already exists, the button starts active and the lerp is
            // advanced once. Otherwise the lerp is set with 500 and 0, and activation waits for
            // the first such building.
            HasActivated = true;
            if (player.buildingstatuses.GetNumberBuilt(Buildings.BuildingData.BuildingType.FlyerPrinting_CC) == 0)
            {
                lerper.SetLerp(true, 500, 0, 3, false);
                HasActivated = false;
            }
            else
            {
                lerper.UpdateLerpHandler(0.1f);
            }

            CanAffordSomething = true;

            HasBeenSet = false;
        }

        /// <summary>
        /// Sets green when at least one button is affordable, not hidden and not locked. Sets dark
        /// red otherwise, including for an empty list. The loop stops at the first match.
        /// </summary>
        public void CheckCanAffordSomething( List<CampaignClicker.UIWindow.Buildings.BuildingButtons.BuildingButton> buildingbuttons, bool IsSecondCheck = true)
        {
            bool AtLeastOne = false;
            if (IsSecondCheck == false)
            {
                Recheck = true;
            }
            for (int i = 0; i < buildingbuttons.Count; i++)
            {
                if (buildingbuttons[i].affordabilitymanager.CanAfford &&
                      buildingbuttons[i].IsHidden == false
                     && buildingbuttons[i].IsLocked == false)
                {
                    AtLeastOne = true;
                    break;
                }
            }


            CanAffordSomething = AtLeastOne;

            if (CanAffordSomething)
            {
                button.frame.SetColours(false, 0f, GenericUI.ColourData.DarkerMainGreen);
            }
            else
            {
                button.frame.SetColours(true, 0.1f, GenericUI.ColourData.DarkRed);
            }
            // Updates the frame right away so the new colours take effect immediately.
            button.frame.UpdateFrame(0.1f);

        }


        /// <summary>
        /// Returns true only on the frame the quantity changes.
        /// </summary>
        public bool UpdateBuyThisMany(float DeltaTime, Player player, Vector2 Offset, List<CampaignClicker.UIWindow.Buildings.BuildingButtons.BuildingButton> buildingbuttons)
        {
            if (Recheck)
            {
                Recheck = false;
                CheckCanAffordSomething(buildingbuttons);
            }


            bool RetrunVal = false;

            if (HasActivated == false)
            {
                if (player.buildingstatuses.GetNumberBuilt(Buildings.BuildingData.BuildingType.FlyerPrinting_CC) > 0)
                {
                    HasActivated = true;
                }
            }
            else
            {


                lerper.UpdateLerpHandler(DeltaTime);

                // Clicks count only once the lerp value has reached 0 and the offset's Y is above
                // -10.
                if (lerper.Value == 0 && Offset.Y > -10f)
                {
                    if (button.IsClickedUseFrameForCollision(player, Offset, false))
                    {
                        // Cycles the quantity: any value below 2 becomes 10, any value below 50
                        // becomes 50, and anything else goes back to 1. The sequence is therefore
                        // 1 → 10 → 50 → 1.
                        if (Gameflags.BuyThisManyBuildings < 2)
                        {
                            Gameflags.BuyThisManyBuildings = 10;
                        }
                        else if (Gameflags.BuyThisManyBuildings < 50)
                        {
                            Gameflags.BuyThisManyBuildings = 50;
                        }
                        else
                        {
                            Gameflags.BuyThisManyBuildings = 1;
                        }
                        button.SetText("x" + Gameflags.BuyThisManyBuildings,false);
                        RetrunVal = true;
                    }
                }

            }

            return RetrunVal;

        }

        public void DrawBuyThisManyButton(Vector2 Offset)
        {

            if (HasActivated)
            {
                // In landscape the button is moved vertically by the lerp value. In portrait the
                // lerp value replaces the X offset.
                if (Orientation.IsLandscape)
                {
                    Offset.Y += -lerper.Value;
                }
                else
                {
                    Offset.X = lerper.Value;
                }
                button.DrawButton(AssetContainer.pointspritebatch, Offset,AssetContainer.pointspritebatch,1f);
            }
        }

        /// <summary>
        /// Places the button and computes Height. In portrait, Height is the scaled sprite height
        /// times the reduction ratio plus twice MoveUpBy. In landscape, MoveUpBy is 20 × the upward
        /// ratio, and Height adds MoveUpBy times the ratio squared. For example, in landscape with
        /// both ratios at 1, a sprite height of 40 and scale 1, the button sits at Y 20 + 20 = 40
        /// and Height is 40 + 20 = 60.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            float MoveUpBy = 3f * Galvovio.ScreenRatioUpwardsMultiplier.Y * Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;


            button.SetPositionOnRotate();

            // The label is set before Height is read from DrawRect and scale.
            button.SetText("x" + Gameflags.BuyThisManyBuildings,false);
            Height = (button.DrawRect.Height) * button.scale;

            if (Orientation.IsLandscape)
            {
                MoveUpBy = 20 * Galvovio.ScreenRatioUpwardsMultiplier.Y;
                button.vLocation = new Vector2(-67 * Galvovio.ScreenRationReductionMultiplier.Y, 0);             
                button.vLocation.X -= 9f;
                
                button.vLocation.Y += Height * 0.5f;
                                
                Height *= Galvovio.ScreenRationReductionMultiplier.Y;

                button.vLocation.Y += MoveUpBy;
                Height += MoveUpBy * Galvovio.ScreenRatioUpwardsMultiplier.Y * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            }
            else
            {
                button.vLocation = new Vector2(902, 768f + MobileUIHeightManager.BuildingsPos.Y);
                button.vLocation.Y += Height * Galvovio.ScreenRationReductionMultiplier.Y;
                Height *= Galvovio.ScreenRationReductionMultiplier.Y;
                button.vLocation.Y += MoveUpBy;
                Height += MoveUpBy + MoveUpBy;
            }

            button.SetPositionOnRotate();
        }

    }


    /// <summary>
    /// Keeps the building list's vertical scroll offset, passing -MaximumDragLandscape and 0 to
    /// SpringDrag as its limits.
    /// </summary>
    class DragHandlerForBuildings
    {
        public Vector2 CurrentDragOffset;
        float MaximumDragLandscape;
        bool AllowTheDrag;

        public void NewBuildingUnlocked(BuildingButtonArray buildingbuttons)
        {
           
                SetPositionOnRotate(buildingbuttons);
            
        }

        /// <summary>
        /// Does nothing while AllowTheDrag is false, so the current offset stays unchanged.
        /// </summary>
        public void UpdateDragHandlerForBuildings(Player player, float DeltaTime)
        {
            ///////////////////handle dragging
            if (AllowTheDrag)
            {
                float Vectortoadd = player.player.touchinput.DragVectorThisFrame.Y;
                if (player.player.touchinput.DragActive)
                {
                    if (Orientation.IsLandscape)
                    {

                        if (player.player.touchinput.TouchStartLocation.X > MobileUIHeightManager.MainScreenOffset.X
                            + MobileUIHeightManager.TabButtonsMaskValue.X)
                        {
                        }
                    }
                    else
                    {
                        // In portrait, a drag whose touch began above this Y contributes no
                        // movement. SpringDrag is still called with the drag marked active.
                        if (player.player.touchinput.TouchStartLocation.Y < GalvoVio.Galvovio.ReferenceScreenRes.Y + (MobileUIHeightManager.MainScreenOffset.Y - MobileUIHeightManager.TabButtonsMaskValue.Y))
                        {
                            Vectortoadd = 0f;
                        }
                    }
                }

                // Mouse-wheel movement is applied as a separate SpringDrag step, before the touch
                // step in the same frame.
                if (player.MouseWheelDrag != 0)
                {
                    CurrentDragOffset.Y += SpringDrag.UpdateSpringyDrag(true, player.MouseWheelDrag, 100f, -MaximumDragLandscape, 0f,
                        CurrentDragOffset.Y, true);
                }


                CurrentDragOffset.Y += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, Vectortoadd, 100f, -MaximumDragLandscape,
                    0f, CurrentDragOffset.Y, true);
            }
        }

        /// <summary>
        /// A scroll length that is not positive sets the limit to 0. The offset resets only on the
        /// frame the rotation flips, so a recompute after a click keeps the scroll position.
        /// </summary>
        public void SetPositionOnRotate(BuildingButtonArray buildingbuttons)
        {

            MaximumDragLandscape = buildingbuttons.GetEnd(ref AllowTheDrag);

            if (AllowTheDrag == false)
            {
                MaximumDragLandscape = 0f;
            }

            if (Orientation.RotationFlippedThisFrame)
            {
                CurrentDragOffset = Vector2.Zero;
            }
        }

  

    }
}
