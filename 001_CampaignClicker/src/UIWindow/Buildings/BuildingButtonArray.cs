/*
 * Builds one BuildingButton per entry in the player's current building statuses and drives them
 * each frame together with the buy-amount button that sits above them. Update and Draw both push
 * the building buttons down by the buy-amount button's Height, so that button has to be positioned
 * before the list is laid out. GetEnd turns the last visible button's position into a scroll
 * length for the drag handler. A click or a buy-amount change triggers unlock checks on every
 * button and a fresh affordability check, which recolours the buy-amount button.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Rendering;
using CampaignClicker.UIWindow.UpgradesTab;
using CampaignClicker.UIWindow.Buildings.BuildingButtons;

namespace CampaignClicker.UIWindow.Buildings
{
    class BuildingButtonArray
    {


        /// <summary>
        /// Static frames that every BuildingButton is given when drawing. Each CheckForNewButtons
        /// call replaces them, so all instances draw with the most recently created pair.
        /// </summary>
        static BuildingButtonFrame staticbuttonforselectedBtns;
        static BuildingButtonFrame staticbuttonforMultiply;

        List<CampaignClicker.UIWindow.Buildings.BuildingButtons.BuildingButton> buildingbuttons;

        BuyThisManyButton buythisbtn;
       
        /// <summary>
        /// The buy-amount button is created before CheckForNewButtons, because that method ends by
        /// asking it to recheck affordability against the new list.
        /// </summary>
        public BuildingButtonArray(Player player)
        {
            buildingbuttons = new List<BuildingButtons.BuildingButton>();
            buythisbtn = new BuyThisManyButton(player);
            CheckForNewButtons(player);
        }


        public void CheckForNewButtons(Player player)
        {
            // The list is rebuilt from scratch, so earlier button objects and their selection
            // state are dropped. The loop index is passed both as position and as id.
            buildingbuttons = new List<BuildingButtons.BuildingButton>();
            for (int btnloop = 0; btnloop < player.buildingstatuses.currentbuildingstatuses_NotARRAY.Count; btnloop++)
            {
                CampaignClicker.UIWindow.Buildings.BuildingButtons.BuildingButton button = new CampaignClicker.UIWindow.Buildings.BuildingButtons.BuildingButton(
                                                       btnloop, player.buildingstatuses.currentbuildingstatuses_NotARRAY[btnloop], player, btnloop);


                buildingbuttons.Add(button);
            }


            staticbuttonforselectedBtns = new BuildingButtonFrame(BuildingButton.ButtonBaseSize, false, true, false);
            staticbuttonforMultiply = new BuildingButtonFrame(BuildingButton.ButtonBaseSize, false, true, true);
     
            buythisbtn.CheckCanAffordSomething(buildingbuttons);
        }


        /// <summary>
        /// Returns how far the list can scroll and sets DragIsAllowed when that value is above
        /// zero. It takes the Y of the last non-hidden button in list order and counts the visible
        /// buttons. In landscape the value is Y + 160 × the upward ratio − the reference height:
        /// with Y 1200, ratio 1 and a reference height of 1000, it gives 360. In portrait the
        /// reference height is subtracted and the result is mapped through the rotation helper.
        /// Fewer than 7 visible buttons then force 0, so no drag is allowed.
        /// </summary>
        public float GetEnd(ref bool DragIsAllowed)
        {
            float ReturnFloat = 0f;
            int SortOfAmount = 0;

            for (int i = 0; i < buildingbuttons.Count; i++)
            {
                if (buildingbuttons[i].IsHidden == false)
                {
                    ReturnFloat = buildingbuttons[i].vLocation.Y;
                    SortOfAmount++;
                }
            }

            float Max = Galvovio.ReferenceScreenRes.Y;

            if (Orientation.IsLandscape == false)
            {
                ReturnFloat -= (Galvovio.ReferenceScreenRes.Y);
                ReturnFloat = Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant * OrientationMath.GetFloatToMatchLowerRotation(ReturnFloat, false);
                if (SortOfAmount < 7)
                {
                    ReturnFloat = 0;
                }
            }
            else //extra landscape stuff
            {
                ReturnFloat += (160 * Galvovio.ScreenRatioUpwardsMultiplier.Y) - Max;

            }

           

            if (ReturnFloat > 0f)
            {
                DragIsAllowed = true;
            }
            else
            {
                DragIsAllowed = false;
            }

            return ReturnFloat;
        }


        public void NewGoldAdded_CheckForButtonColour()
        {
        }

        /// <summary>
        /// returns true if new building is unlocked
        /// </summary>
        public bool UpdateBuildingButtonArray(Player player, float DeltaTime, Vector2 DragOffset)
        {

            // The method returns true when any button reported a click through this ref flag. The
            // caller then recomputes the drag bounds.
            bool buttonwasclicked = false;
            bool newselectedset = false;


            // The buy-amount button is shifted by BuildingsPos in portrait only. The building
            // buttons below always use MainScreenOffset plus the drag offset.
            Vector2 Offset = MobileUIHeightManager.MainScreenOffset + DragOffset - MobileUIHeightManager.BuildingsPos;
            if (GalvoVio.Orientation.IsLandscape)
            {
                Offset = MobileUIHeightManager.MainScreenOffset + DragOffset;
            }
           
            bool HaveBoughtAmount = buythisbtn.UpdateBuyThisMany(DeltaTime, player, Offset, buildingbuttons);
            
                // DragOffset is a local copy of the struct, so pushing it down by the buy-amount
                // button's height only affects the buttons updated in this call.
                DragOffset.Y += buythisbtn.Height;

            bool HaveChangedColour = false;

            for (int btnloop = 0; btnloop < buildingbuttons.Count; btnloop++)
            {
                buildingbuttons[btnloop].UpdateBuildingButton(player, DeltaTime, ref buttonwasclicked, MobileUIHeightManager.MainScreenOffset + DragOffset,
                    ref newselectedset, HaveBoughtAmount, ref HaveChangedColour);

                // Once a button's update sets this flag, IsSelected is cleared on every button
                // other than the current one.
                if (newselectedset)
                {
                    for (int resetloop = 0; resetloop < buildingbuttons.Count; resetloop++)
                    {
                        if (resetloop != btnloop)
                        {
                            buildingbuttons[resetloop].IsSelected = false;
                        }
                    }
                }
            }

            // The flag is reset only after the loop, so every button's update in this frame runs
            // while it is still set.
            player.buildingstatuses.FreebUildingsJustGotFromSpecial = false;

            staticbuttonforselectedBtns.UpddateHotSelectedStaticBTN(DeltaTime);
            staticbuttonforMultiply.UpddateHotSelectedStaticBTN(DeltaTime);

            // Unlock status is rechecked only when a purchase click or a buy-amount change
            // happened, not every frame.
            if (buttonwasclicked || HaveBoughtAmount)
            {
                for (int btnloop = 0; btnloop < buildingbuttons.Count; btnloop++)
                {
                    buildingbuttons[btnloop].CheckUnlockStatus(player);
                }
            }

            if (buttonwasclicked || HaveBoughtAmount || HaveChangedColour)
            {
                buythisbtn.CheckCanAffordSomething(buildingbuttons);
            }

            
            return buttonwasclicked;
        }


        /// <summary>
        /// Applies the same offsets as UpdateBuildingButtonArray, so drawn positions match the
        /// positions used for clicks.
        /// </summary>
        public void DrawBuildingButtonArray(Vector2 DragOffset)
        {
            Vector2 Offset = MobileUIHeightManager.MainScreenOffset + DragOffset - MobileUIHeightManager.BuildingsPos;
            if (GalvoVio.Orientation.IsLandscape)
            {
                Offset = MobileUIHeightManager.MainScreenOffset + DragOffset;
            }
                
            buythisbtn.DrawBuyThisManyButton(Offset);
            DragOffset.Y += buythisbtn.Height;

            for (int btnloop = 0; btnloop < buildingbuttons.Count; btnloop++)
            {
                buildingbuttons[btnloop].DrawBuildingButton(MobileUIHeightManager.MainScreenOffset 
                    + DragOffset, staticbuttonforselectedBtns, staticbuttonforMultiply);
            }

        }

        /// <summary>
        /// Repositions each building button, the selected-button frame and the buy-amount button.
        /// It then recolours the buy-amount button from current affordability.
        /// </summary>
        public void SetPositionOnRotate()
        {


            for (int btnloop = 0; btnloop < buildingbuttons.Count; btnloop++)
            {
                buildingbuttons[btnloop].SetPositionOnRotate();
            }

            staticbuttonforselectedBtns.SetPositionOnRotate();

            buythisbtn.SetPositionsOnRotate();
            buythisbtn.CheckCanAffordSomething(buildingbuttons);
        }


  
    }
}
