/*
 * Drives one building purchase button in the build list. The constructor wires an affordability
 * checker, frame, icon and text to the player's building record. UpdateBuildingButton then
 * refreshes affordability and reads hover and taps, and a tap either buys the building, opens an
 * info popup or opens a locked-building popup. BuildingButtonAffordabilityManager caches the cost
 * and whether the player's currency covers the current buy count, and the frame and icon read its
 * CanAfford flag. BuildingButtonFrame picks the frame's green, red or yellow colour and turns
 * release taps into main-area or left-area hits, consuming any tap it handles. Hidden and locked
 * state only moves forward, through CheckUnlockStatus, and SetPositionOnRotate must be rerun after
 * an orientation change to lay buttons out in two portrait columns or one landscape column.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using CampaignClicker.PlayerDir;
using CampaignClicker.UIWindow.Buildings.BuildingData;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.GameWindow.Cutscenes;
using CampaignClicker.GameWindow.Characters.CutSceneCharacters;
using CampaignClicker.GameWindow.Store;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using CampaignClicker.IdleMath;
using CampaignClicker.UIWindow.Tabs;
using CampaignClicker.GenericUI;
using CurveHolder = CampaignClicker.IdleMath.CurveHolder;

namespace CampaignClicker.UIWindow.Buildings.BuildingButtons
{
    class BuildingButton
    {
        /// <summary>
        /// Unscaled width and height shared by every building button; layout uses the height of 85
        /// for row spacing and half of it for MinTopOffset.
        /// </summary>
        internal static Vector2 ButtonBaseSize = new Vector2(350f, 85f);
        /// <summary>
        /// Gap added between landscape rows, also used as a leftward shift of 5 units on
        /// MinTopOffset in landscape.
        /// </summary>
        internal static float ExtraBufferForLandscape = 5f;
        /// <summary>
        /// Extra offset added to the caller's offset before hit tests and drawing;
        /// SetPositionOnRotate sets it for each orientation.
        /// </summary>
        Vector2 MinTopOffset;

        /// <summary>
        /// Layout position set by SetPositionOnRotate and summed with MinTopOffset and the caller's
        /// offset in both update and draw.
        /// </summary>
        public Vector2 vLocation;
        /// <summary>
        /// Slot in the list, fixed at construction; SetPositionOnRotate turns it into a row and
        /// column.
        /// </summary>
        int DisplayOrder;

        BuildingButtonFrame buttonframe;
        BuildingButtonIcon icon;
        BuildingButtonText buttontext;

        /// <summary>
        /// The icon also reads this instance, so it shares the same CanAfford value.
        /// </summary>
        public BuildingButtonAffordabilityManager affordabilitymanager;
        BuildingType thisbuildingtype;
        /// <summary>
        /// Cached index into the player's building status array; it is passed by reference into
        /// building-status calls, so whatever value they leave behind is kept for later lookups.
        /// </summary>
        public int IndexForBuildingPairFromArray;

        /// <summary>
        /// Both flags start true and only CheckUnlockStatus clears them: hidden buttons skip update
        /// and draw, and locked ones open a locked popup instead of buying.
        /// </summary>
        public bool IsHidden;
        public bool IsLocked;
        /// <summary>
        /// Toggled on each tap of a locked button, so only every other tap opens the locked popup.
        /// </summary>
        public bool IsSelected;
        /// <summary>
        /// Set by CheckMax; at max, a tap only flashes and buys nothing.
        /// </summary>
        public bool IsAtMax;

        /// <summary>
        /// Seconds left for the highlight frame shown after a free building arrives from a special;
        /// set to 2 and counted down in UpdateBuildingButton.
        /// </summary>
        float NewBuildingGetTimer;

        InfoMiniIcon infoicon;

        /// <summary>
        /// Hover flags cleared at the start of each update, set by the frame's mouse check and read
        /// by DrawBuildingButton to highlight the main area or the info icon.
        /// </summary>
        bool MouseIsOverInfoBit;
        bool MouseIsOverMainButton;

        /// <summary>
        /// OpeningStuff
        /// </summary>
        /// <param name="PositionID"></param>
        /// <param name="ThisButtonStatus"></param>
        /// <param name="player"></param>
        /// <param name="_IndexForBuildingPairFromArray"></param>
        public BuildingButton(int PositionID, BuildingStatusPair ThisButtonStatus, Player player, int _IndexForBuildingPairFromArray)
        {
            IsLocked = true;
            IsHidden = true;
            CheckMax(player);
                
            IndexForBuildingPairFromArray = _IndexForBuildingPairFromArray;
            thisbuildingtype = ThisButtonStatus.buildingtype;
            // Built before the frame and icon because both take its CanAfford at construction.
            affordabilitymanager = new BuildingButtonAffordabilityManager(player, IndexForBuildingPairFromArray, thisbuildingtype);
            DisplayOrder = PositionID;

            buttonframe = new BuildingButtonFrame(ButtonBaseSize, affordabilitymanager.CanAfford);
            icon = new BuildingButtonIcon(thisbuildingtype, ButtonBaseSize, affordabilitymanager);
            buttontext = new BuildingButtonText(thisbuildingtype, player, ThisButtonStatus.NumberPurchased.GetUnvallidatedValue(), IndexForBuildingPairFromArray, IsAtMax);
            
            infoicon = new InfoMiniIcon();   
            // Runs after the icon exists because the layout copies the icon's scale into the info
            // icon.
            SetPositionOnRotate();

            // Instant is true so a building already shown or unlocked in the player's record
            // appears at once, with no 0.1 delay.
            CheckUnlockStatus(player, true);
        }

        void CheckMax(Player player)
        {
            IsAtMax = false;
            // The limit counts one short of the curve size: with a MaxBuildingsInCurve of 100, 99
            // built already sets IsAtMax.
            if (player.buildingstatuses.GetNumberBuilt(thisbuildingtype) >= CurveHolder.CurveContainer.MaxBuildingsInCurve - 1)
            {
                IsAtMax = true;
            }
        }

        public void CheckUnlockStatus(Player player, bool Instant = false)
        {
            // Once the button is both shown and unlocked, this method does nothing, so repeat
            // calls are harmless.
            if (IsLocked == true || IsHidden == true)
            {
                player.buildingstatuses.CheckID(ref IndexForBuildingPairFromArray, thisbuildingtype);

                if (IsHidden == true)
                {
                    // A building flagged as shown-but-mysterious or as unlocked becomes visible;
                    // Appear only shows it at half alpha with a reddish tint.
                    if (player.buildingstatuses.currentbuildingstatuses_NotARRAY[IndexForBuildingPairFromArray].ButtonIsShown_ButMysterious==true
                        || player.buildingstatuses.currentbuildingstatuses_NotARRAY[IndexForBuildingPairFromArray].ButtonIsUnlocked)
                    {
                        IsHidden = false;
                        buttonframe.Appear(Instant);
                        icon.Appear(Instant);
                        buttontext.Appear(Instant);
                    }
                }

                // Forcer only absorbs the colour-changed flag, which this path does not need.
                bool Forcer = false;
                // IsHidden may have been cleared just above, so a building that is already
                // unlocked goes from hidden to unlocked in a single call.
                if (IsHidden == false && IsLocked == true && (player.buildingstatuses.currentbuildingstatuses_NotARRAY[IndexForBuildingPairFromArray].ButtonIsUnlocked))
                {
                    IsLocked = false;
                    // Forced check so CanAfford is current before the frame and icon take their
                    // colours from it.
                    affordabilitymanager.UpdateBuildingButtonAffordabilityManager(player, ref IndexForBuildingPairFromArray, thisbuildingtype, true, IsLocked, ref Forcer);
                    
                    buttonframe.BecomeKnown(Instant, affordabilitymanager.CanAfford);
                    icon.BecomeKnown(Instant, affordabilitymanager);

                    // Max is rechecked before the text is built so the label reflects the current
                    // max state.
                    CheckMax(player);

                    buttontext.BecomeKnown(Instant, player, thisbuildingtype, IsAtMax);
                }
            }
        }

        /// <summary>
        /// Always the white success flash; the red failure flash is requested from the frame
        /// directly in UpdateBuildingButton.
        /// </summary>
        public void FlashOnPurchase()
        {
            buttonframe.FlashOnPurchase(true);
        }

        /// <summary>
        /// Update
        /// </summary>        
        /// <param name="player"></param>
        /// <param name="DeltaTime"></param>
        /// <param name="BuildingStatusChanged"></param>
        /// <param name="TapOffset"></param>
        /// <param name="SomethingWasSeletected"></param>
        public bool UpdateBuildingButton(Player player, float DeltaTime, ref bool BuildingStatusChanged, Vector2 TapOffset, ref bool SomethingWasSeletected, bool FoceUpdateFromCycleBuildMultiplier, ref bool AColourChangedOnAFrame)
        {
            // Outputs are cleared first, so a hidden button reports no hover and no selection.
            MouseIsOverInfoBit = false;
            MouseIsOverMainButton = false;
            SomethingWasSeletected = false;
            // Holds the frame's main-area tap result; while the button is hidden it stays true and
            // is returned unchanged.
            bool DidNotFlaseEarly = true;
            if (IsHidden == false)
            {
                // A free building from a special starts the 2-second highlight and refreshes the
                // count and cost label at once.
                if (player.buildingstatuses.FreebUildingsJustGotFromSpecial && player.buildingstatuses.GetWasJustGiveFreeBuilding(thisbuildingtype,true))
                {
                    NewBuildingGetTimer = 2f;
                    buttontext.RefreshCount(player.buildingstatuses.GetNumberBuilt(thisbuildingtype), player.buildingstatuses.GetBuildingCost(thisbuildingtype, ref IndexForBuildingPairFromArray, player, true), IsAtMax);
                }

                // Counts down by frame time; the highlight frame draws while this is above zero.
                if (NewBuildingGetTimer > 0f)
                { NewBuildingGetTimer -= DeltaTime; }

                // Converts the caller's offset into this button's position; DrawBuildingButton
                // uses the same sum, so hit tests match what is drawn.
                TapOffset += vLocation + MinTopOffset;

                // Order matters: affordability is refreshed before the icon and frame read
                // CanAfford in this same update.
                affordabilitymanager.UpdateBuildingButtonAffordabilityManager(player, ref IndexForBuildingPairFromArray, thisbuildingtype, FoceUpdateFromCycleBuildMultiplier, IsLocked, ref AColourChangedOnAFrame);
                icon.UpdateBuildingButtonIcon(DeltaTime, affordabilitymanager, IsLocked);
                bool Valid;
                // The frame returns true for a main-area tap. It sets Valid for a left-area tap on
                // an unlocked button and returns false in that case, so at most one of the two
                // branches below runs.
                DidNotFlaseEarly = buttonframe.UpdateButtonFrame(TapOffset, player, affordabilitymanager.CanAfford, DeltaTime, IsLocked, out Valid,ref MouseIsOverMainButton, ref MouseIsOverInfoBit);
                // A left-area tap opens the building info popup; it is ignored while the mobile UI
                // height is lerping.
                if (Valid == true && MobileUIHeightManager.UIIsLerping == false)
                {
                    if (SomethingWasSeletected == false)
                    {
                        SomethingWasSeletected = true;
                        PopUpData popthis = new PopUpData();
                        popthis.SetUpBuildingInfo(thisbuildingtype, player);
                        TextPopUpManager.ActivatePopUp(popthis);
                    }
                }
                // Changing the buy multiplier changes the shown cost, so the label is rebuilt even
                // when nothing was bought.
                if (FoceUpdateFromCycleBuildMultiplier)
                {
                    buttontext.RefreshCount(player.buildingstatuses.GetNumberBuilt(thisbuildingtype), player.buildingstatuses.GetBuildingCost(thisbuildingtype, ref IndexForBuildingPairFromArray, player, true), IsAtMax);
                }

                if (DidNotFlaseEarly == true && MobileUIHeightManager.UIIsLerping == false)
                {
                    // Once this button has taken a main-area tap, the player's touch input is
                    // emptied before the tap is acted on.
                    player.EmptyTouchInput ();

                    // At max, the button only flashes white.
                    if (IsAtMax == true)
                    {
                        FlashOnPurchase();
                    }
                    else if (IsLocked == false)
                    {
                        bool FlashRed;
                        // Tries to buy Gameflags.BuyThisManyBuildings at once. FlashRed is read
                        // afterwards whether or not the purchase succeeded.
                        if (player.buildingstatuses.TryToBuyBuilding(thisbuildingtype, ref IndexForBuildingPairFromArray, player, Gameflags.BuyThisManyBuildings, out FlashRed) == true)
                        {
                            CutSceneManager.PurchasedBuilding(thisbuildingtype, player);
                            buttonframe.FlashOnPurchase(true);
                            // Max is rechecked right after a purchase so the refreshed label and
                            // the next tap see the new count.
                            CheckMax(player);

                            buttontext.RefreshCount(player.buildingstatuses.GetNumberBuilt(thisbuildingtype), player.buildingstatuses.GetBuildingCost(thisbuildingtype, ref IndexForBuildingPairFromArray, player, true), IsAtMax);
                            // The ref flag is only ever set true here, so the caller must clear it
                            // between frames.
                            if (player.buildingstatuses.ButtonStatusJustChanged == true)
                            {
                                BuildingStatusChanged = true;
                            }

                        }
                        if (FlashRed == true)
                        {
                            buttonframe.FlashOnPurchase(false);
                        }
                    }
                    else
                    {
                        if (SomethingWasSeletected == false)
                        {
                            SomethingWasSeletected = true;
                            // Taps on a locked button alternate: the first opens the
                            // locked-building popup, the second only clears IsSelected, and the
                            // third opens the popup again.
                            if (IsSelected == false)
                            {
                                PopUpData popthis = new PopUpData();
                                popthis.SetUpPoUpForLockedBuilding(thisbuildingtype, ref IndexForBuildingPairFromArray, player);
                                TextPopUpManager.ActivatePopUp(popthis);

                                IsSelected = true;
                            }
                            else
                            {
                                IsSelected = false;
                            }
                        }
                    }
                }
                // Runs on every visible update, after any purchase above, so the text sees the new
                // count.
                buttontext.UpdateBuildingButtonText(player, ref IndexForBuildingPairFromArray, thisbuildingtype, affordabilitymanager, DeltaTime);

            }


            return DidNotFlaseEarly;
        }


        /// <summary>
        /// Update for Stuff Outside Update
        /// etc Idle Rates
        /// </summary>
        /// <param name="player"></param>
        public void RefreshButtonCount(Player player)
        {
            // Max is rechecked first because RefreshCount takes IsAtMax; call this when counts
            // change outside UpdateBuildingButton.
            CheckMax(player);
            buttontext.RefreshCount(player.buildingstatuses.GetNumberBuilt(thisbuildingtype), player.buildingstatuses.GetBuildingCost(thisbuildingtype, ref IndexForBuildingPairFromArray, player, true), IsAtMax); 
        }

        /// <summary>
        /// Draw
        /// </summary>
        /// <param name="TapOffset"></param>
        public void DrawBuildingButton(Vector2 TapOffset, BuildingButtonFrame selectedframe, BuildingButtonFrame staticbuttonforMultiply)
        {
            if (IsHidden == false)
            {
                // Same offset sum as in the update, so drawing lines up with hit tests.
                TapOffset += vLocation + MinTopOffset;
                buttonframe.DrawFrame(TapOffset, MouseIsOverMainButton);
                // Layers draw in order: this button's frame, then the caller's highlight frame for
                // 2 seconds after a free building, then the caller's frame for the all-buildings
                // X2 special, then the icon, the text and the info icon on top.
                if (NewBuildingGetTimer > 0f)
                {
                    selectedframe.DrawFrame(TapOffset, MouseIsOverMainButton);
                }

                if (PlayerDir.ActiveSpecials.X2AllBuildingsActive_UseForDisplayOnly == true)
                {
                    staticbuttonforMultiply.DrawFrame(TapOffset, MouseIsOverMainButton);
                }

                icon.DrawBuildingButtonIcon(TapOffset, MouseIsOverInfoBit);
                buttontext.DrawBuildingButtonText(TapOffset);

                // The info icon is anchored at the icon's location, which is why
                // SetPositionOnRotate derives its scale and origin from the icon.
                infoicon.DrawInfoIcon(TapOffset + icon.vLocation,MouseIsOverInfoBit);
            }
        }

        /// <summary>
        /// Roatation Setting on Button and Button Details.
        /// </summary>
        public void SetPositionOnRotate()
        {
            buttonframe.SetPositionOnRotate();
            icon.SetPositionOnRotate();

            // The info icon ends at 0.7 of the icon's scale, and its origin of (47,34) is scaled
            // by 0.75 to (35.25,25.5).
            infoicon.scale = icon.scale*1f;
            infoicon.DrawOrigin = new Vector2(47f,34f);
            infoicon.scale *= 0.7f;
            infoicon.DrawOrigin *= 0.75f;

            float BaseHeightOfBar = (768 + ButtonBaseSize.Y * 0.5f);

            // Starts at half the button height, 42.5; landscape adds 20 more, for 62.5.
            MinTopOffset = new Vector2(0f, ButtonBaseSize.Y * 0.5f);

            if (GalvoVio.Orientation.IsLandscape == false)
            {
                // Portrait uses two columns, 245 units either side of x 512, at 267 and 757.
                float Separation = 245; // 490 / 2

                BaseHeightOfBar = 768f;

                BaseHeightOfBar += TabMask.HeightOfBar * 0.5f;

                // Rows hold two buttons each. DisplayOrder 3 gives row floor(3/2)=1, placed one
                // scaled step of 85+1 below the base height, and because 3 is odd it moves to the
                // right column at 757.
                vLocation = new Vector2(512 - Separation, BaseHeightOfBar +
                   (float)Math.Floor((float)DisplayOrder / 2) * (ButtonBaseSize.Y + 1f) * GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y * GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(1, false));

                if (DisplayOrder % 2 != 0)
                {
                    vLocation.X = 512 + Separation;
                }

                MinTopOffset.Y += 0f * GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y * GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(1, false);


            }
            else
            {
                // Landscape stacks a single column. X follows half the current lerp amount, and
                // each slot is 85 plus a scaled 5 units lower, so slot 2 with a multiplier of 1
                // sits at y 180.
                MinTopOffset.X = -1*ExtraBufferForLandscape;

                vLocation = new Vector2(
                MobileUIHeightManager.CurrentLerpMultiplier * -0.5f,
                DisplayOrder * (ButtonBaseSize.Y + ExtraBufferForLandscape*GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y));

                MinTopOffset.Y += 20;
            }
        }
    }


    /// <summary>
    /// Caches one building's cost and whether the player can pay for the active buy count.
    /// </summary>
    class BuildingButtonAffordabilityManager
    {
        public bool CanAfford;
        /// <summary>
        /// True when the last check changed CanAfford; cleared at the start of every
        /// UpdateBuildingButtonAffordabilityManager call.
        /// </summary>
        public bool FlippedCanAffordThisFrame;

        /// <summary>
        /// Always the single-building cost, even when affordability was judged against a 10 or 50
        /// bundle.
        /// </summary>
        public ulong Cost;

        /// <summary>
        /// Initial Opening
        /// </summary>
        /// <param name="player"></param>
        public BuildingButtonAffordabilityManager(Player player, int IndexForBuildingPairFromArray, BuildingType buildingtype)
        {
            // CanAfford starts false, so a building that is already affordable at creation is also
            // marked as flipped until the first update clears the flag.
            FullChecktatus(player, ref IndexForBuildingPairFromArray, buildingtype);
        }

        /// <summary>
        /// Revalve current cost and check affordability.
        /// </summary>
        /// <param name="player"></param>
        void FullChecktatus(Player player, ref int IndexForBuildingPairFromArray, BuildingType thisbuildingtype, int CheckPurchaseThisMany = 1)
        {
            // The old value is kept so a change in CanAfford can be reported through
            // FlippedCanAffordThisFrame.
            bool Previous = CanAfford;

            Cost = player.buildingstatuses.GetBuildingCost(thisbuildingtype, ref IndexForBuildingPairFromArray, player, false);
            ulong CostToCheckAgainstCurrency = Cost;
            // Only buy counts of exactly 10 or 50 switch to bundle prices; any other count, such
            // as 1 or 25, is judged against the single cost.
            if (CheckPurchaseThisMany == 10)
            {
                CostToCheckAgainstCurrency = player.buildingstatuses.GetBuildingCostTen(thisbuildingtype, ref IndexForBuildingPairFromArray, player);
            }

            if (CheckPurchaseThisMany == 50)
            {
                CostToCheckAgainstCurrency = player.buildingstatuses.GetBuildingFifty(thisbuildingtype, ref IndexForBuildingPairFromArray, player);
            }

            CanAfford = false;
            if (player.idlemathmanager.CanThisBeAfforded(CostToCheckAgainstCurrency) == true)
            { CanAfford = true; }
            if (Previous != CanAfford)
            { FlippedCanAffordThisFrame = true; }
        }


        /// <summary>
        /// for a simple check of the cost
        /// during the update cycle.
        /// </summary>
        /// <param name="player"></param>
        public void UpdateBuildingButtonAffordabilityManager(Player player, ref int IndexForBuildingPairFromArray, BuildingType thisbuildingtype, bool ForceUpdate, bool IsLocked, ref bool AColourChangedOnAFrame)
        {
            FlippedCanAffordThisFrame = false;

            // The whole check is skipped while the building is locked, or when currency did not
            // change and no update is forced.
            if (IsLocked == false && (player.idlemathmanager.CurrencyJustUpdated == true || ForceUpdate == true))
            {
                // A rise in currency only matters when the building was unaffordable, and a drop
                // only when it was affordable; a forced update runs both checks. The caller's
                // colour flag is set whenever a check runs, even if CanAfford ends up unchanged.
                if ((player.idlemathmanager.CurrencyJustWentUp == true && CanAfford == false) || ForceUpdate == true)
                {
                    FullChecktatus(player, ref IndexForBuildingPairFromArray, thisbuildingtype, Gameflags.BuyThisManyBuildings);
                    AColourChangedOnAFrame = true;
                }
                if ((player.idlemathmanager.CurrencyJustWentDown == true && CanAfford == true)|| ForceUpdate == true)
                {
                    FullChecktatus(player, ref IndexForBuildingPairFromArray, thisbuildingtype, Gameflags.BuyThisManyBuildings);
                    AColourChangedOnAFrame = true;
                }
            }
        }
    }

    class BuildingButtonFrame
    {
        UI_Frame frame;
        bool CanAfford;
        /// <summary>
        /// Frames built with either of these flags are always yellow, whatever CanAfford says.
        /// </summary>
        bool IsForNewBuildingPurchasedSpecial;
        bool IsStatic_ForX2Period;

        public BuildingButtonFrame(Vector2 ButtonBaseSize, bool _CanAfford, bool _IsForNewBuildingPurchasedSpecial = false, bool _IsStatic_ForX2Period =false)
        {
            IsStatic_ForX2Period = _IsStatic_ForX2Period;
            IsForNewBuildingPurchasedSpecial = _IsForNewBuildingPurchasedSpecial;
            CanAfford = _CanAfford;
            frame = new UI_Frame(ButtonBaseSize, false, 2);
            SetFrameClr(true);
        }

        public void Appear(bool Instant)
        {
            float Delay = 0.1f;
            if (Instant == true) { Delay = 0; }
            // A mysterious button shows at half alpha with a reddish tint; BecomeKnown later
            // raises alpha to 1 and applies the affordability colour.
            frame.SetAlpha(Delay, false,0f,0.5f);
            frame.SetColours(false, 0f, new Vector3(0.7f, 0.4f, 0.4f));
        }

        public void BecomeKnown(bool Instant, bool _CanAfford)
        {
            float Delay = 0.1f;
            if (Instant == true) { Delay = 0; }
            frame.SetAlpha(Delay, true,0f,1f);
            CanAfford = _CanAfford;
            SetFrameClr(Instant);
        }

        public void UpddateHotSelectedStaticBTN(float DeltaTime)
        {
            // A new fade starts only after the centre alpha reaches its target, so the frame
            // pulses between 0 and 0.8 alpha, with 0.5 timing for the X2 static frame and 0.1 for
            // any other.
            if (frame.CenterPiece.fAlpha == frame.CenterPiece.fTargetAlpha)
            {
                float Delay = 0.1f;
                if (IsStatic_ForX2Period == true) { Delay = 0.5f; }

                if (frame.CenterPiece.fAlpha==0f)
                { frame.SetAlpha(Delay, true, 0f, 0.8f); }
                else { frame.SetAlpha(Delay, true, 0.8f, 0f); }
                
            }
            frame.UpdateFrame(DeltaTime);
        }

        /// <summary>
        /// DrawMethod
        /// </summary>
        /// <param name="Offset"></param>
        public void DrawFrame(Vector2 Offset, bool MouseIsOver)
        {
            frame.DrawFrame(Offset, AssetContainer.pointspritebatch, MouseIsOver);
        }

        /// <summary>
        /// For When Butotn is bought
        /// </summary>
        public void FlashOnPurchase(bool PurchasSuccess)
        {
            if (PurchasSuccess == false)
            {
                // The target colour is captured before it is overridden, so after the red flash
                // for a failure or the white flash for a success, the second call returns the
                // frame to that colour with a 0.5 timing.
                Vector3 frameclr = frame.GetCurrentTargetColour();
                frame.SetColours(false, 0f, new Vector3(1f, 0f, 0f));
                frame.SetColours(true, 0.5f, frameclr);
            }
            else
            {
                Vector3 frameclr = frame.GetCurrentTargetColour();
                frame.SetColours(false, 0f, new Vector3(1f, 1f, 1f));
                frame.SetColours(true, 0.5f, frameclr);
            }
        }

        /// <summary>
        /// Main Update.
        /// </summary>
        /// <param name="Offset"></param>
        /// <returns></returns>
        public bool UpdateButtonFrame(Vector2 Offset,Player player, bool _CanAfford, float DeltaTime, bool IsLocked, out bool TappedLeftHandArea
            , ref bool MouseIsOverMainButton, ref bool MouseIsOverInfoBit)
        {
            TappedLeftHandArea = false;


            frame.UpdateFrame(DeltaTime);

            if (IsLocked == false)
            {
                // Locked frames keep their colour; unlocked frames recolour only when
                // affordability changes.
                if (CanAfford != _CanAfford)
                {
                    CanAfford = _CanAfford;
                    SetFrameClr(false);
                }
            }

            bool FrameBeingTouched = true;

            // Hover needs mouse support and a pointer X of zero or more. In portrait, a pointer
            // above y 768 plus the current lerp amount is ignored.
            if (Gameflags.HasMouseOver==true && player.inputmap.MousePosition.X >= 0)
            {
                if (GalvoVio.Orientation.IsLandscape == false && player.inputmap.MousePosition.Y < 768 + MobileUIHeightManager.CurrentLerpMultiplier)
                {
                    MouseIsOverMainButton=false;

                }
                else
                {
                    MouseIsOverMainButton = frame.CheckFrameForTap(Offset, player, false, false,true);
                    if (MouseIsOverMainButton == true)
                    {
                        // A pointer more than a fifth of the frame's resized width left of the
                        // offset X counts as the info area: with a resized width of 350, that is
                        // 70 units left.
                        if (player.inputmap.MousePosition.X < Offset.X - frame.ResizedTotalSize.X * 0.2f)
                        {
                            MouseIsOverMainButton=false;
                            MouseIsOverInfoBit = true;
                        }
                    }
                }
            }
            

            // A release X below zero means there is no release; in portrait, a release above y 768
            // plus the lerp amount skips the hit test entirely.
            if (player.player.touchinput.ReleaseTapArray[0].X >= 0 && GalvoVio.Orientation.IsLandscape == false && player.player.touchinput.ReleaseTapArray[0].Y < 768 + MobileUIHeightManager.CurrentLerpMultiplier)
            { FrameBeingTouched = false; }

            bool FutureResponse =false;

            if (FrameBeingTouched == true)
            {
                FutureResponse = frame.CheckFrameForTap(Offset, player, false, false);

                if (IsLocked == false)
                {
                    if (FutureResponse == true)
                    {
                        // Only unlocked buttons split off the left area; on a locked button the
                        // same tap counts as a main-area tap.
                        if (player.player.touchinput.ReleaseTapArray[0].X < Offset.X - frame.ResizedTotalSize.X * 0.2f)
                        {
                            TappedLeftHandArea = true;
                            FutureResponse = false;

                            // Moving the release far off screen consumes the tap, so no other
                            // button handles it.
                            player.player.touchinput.ReleaseTapArray[0] = new Vector2(-10000, -10000);
                        }
                    }
                }

                if (FutureResponse == true)
                {
                    player.player.touchinput.ReleaseTapArray[0] = new Vector2(-10000, -10000);
                }
            }
            // True only for a main-area tap, which this frame has already consumed.
            return FutureResponse;
        }

        /// <summary>
        /// Set Colour Of Frame on Purchasablitiy Update
        /// </summary>
        /// <param name="InstantSet"></param>
        void SetFrameClr(bool InstantSet)
        {
            // Yellow for the two special frame kinds; otherwise green when affordable and red when
            // not.
            if (IsForNewBuildingPurchasedSpecial == true || IsStatic_ForX2Period==true)
            {
                frame.SetColours(!InstantSet, 0.1f, new Vector3(1f, 1f, 0f));
                return;
            }

            if (CanAfford == true)
            {
                frame.SetColours(!InstantSet, 0.1f, ColourData.DarkerMainGreen);
            }
            else
            {
                frame.SetColours(!InstantSet, 0.1f, ColourData.DarkRed);
            }
        }

        /// <summary>
        /// Set Stuff on Rotation.
        /// </summary>
        public void SetPositionOnRotate()
        {
            frame.SetPositionOnRotate(false,false);
        }
    }
}
