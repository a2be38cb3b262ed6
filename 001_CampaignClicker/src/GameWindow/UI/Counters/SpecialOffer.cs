/*
 * Shows the special-offer button at the left of the counter area. Tapping it opens the in-app
 * purchase pop-up. On first-day players the button stays hidden until enough flyer-printing or
 * billboard buildings are built. A lerper slides the button in when it is unlocked, advertising is
 * allowed and no cut-scene runs; in portrait it also stays out on some tabs. While an offer is
 * active the sprite flashes. BlockDraw gates both the update logic and drawing. UpdateSpecialOffer
 * releases BlockDraw and also re-blocks it when the button falls below the visible screen.
 */
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Rendering;

namespace CampaignClicker.GameWindow.UI.Counters
{
    class SpecialOffer : GameObject
    {
        CounterLerperManager lerper;

        float BaseY;

        int Frame;

        float FlashTimer;

        /// <summary>
        /// Starts true. While true, UpdateSpecialOffer only checks whether to unblock, and
        /// DrawSpecialOffer draws nothing.
        /// </summary>
        bool BlockDraw;

        /// <summary>
        /// A cached copy of player.vtimer.offerisActive, used to detect when the offer starts or
        /// ends so the sprite can be reset.
        /// </summary>
        bool OfferACtive;

        /// <summary>
        /// True only for players with zero completed days. It is cleared in update once more than 5
        /// flyer-printing or more than 4 billboard buildings exist.
        /// </summary>
        bool IAPIsLocked;

        Vector2 ExtraOffsetForLandscape;

        SpecialOffer_MouseOver specialmoueover;

        public SpecialOffer(Player player, float baseY)
        {
            specialmoueover = new SpecialOffer_MouseOver();
            BaseY = baseY;

            lerper = new CounterLerperManager(player.vtimer.offerisActive, false);

            SetRecatangle(player);

            Frame = 0;

            BlockDraw = true;

            if(player.stats.GetDaysCompleted(true) == 0)
            {
                IAPIsLocked = true;
            }
            else
            {
                IAPIsLocked = false;
            }
        }

        /// <summary>
        /// Picks the wider active-offer sprite or the narrower inactive one, anchors it at its
        /// centre-left, and tells the hover sprite which state to show. It also resets DrawRect.Y,
        /// which undoes any flash frame.
        /// </summary>
        void SetRecatangle(Player player)
        {
            OfferACtive = player.vtimer.offerisActive;
            DrawRect = new Microsoft.Xna.Framework.Rectangle(85, 598, 42, 28);
            if(player.vtimer.offerisActive == false)
            {
                DrawRect = DrawRect = new Microsoft.Xna.Framework.Rectangle(55, 598, 29, 28);
            }
            SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);

            specialmoueover.SetRectangle(player.vtimer.offerisActive);
        }

        public void UpdateSpecialOffer(Player player, float DeltaTime, bool CountersAreDisabled, Vector2 CounterOffset, Vector2 UIOffset)
        {
            if(BlockDraw == false)
            {
                CounterOffset += new Vector2(UIOffset.X, 0);

                if(OfferACtive != player.vtimer.offerisActive)
                {
                    SetRecatangle(player);
                }

                if(IAPIsLocked == true)
                {
                    // Only re-checks building counts on frames where a building button status just
                    // changed, to avoid polling every frame.
                    if(player.buildingstatuses.ButtonStatusJustChanged == true)
                    {
                        if(player.buildingstatuses.GetNumberBuilt(UIWindow.Buildings.BuildingData.BuildingType.FlyerPrinting_CC) > 5 || player.buildingstatuses.GetNumberBuilt(UIWindow.Buildings.BuildingData.BuildingType.BillboardAdvertising_CC) > 4)
                        {
                            IAPIsLocked = false;
                        }
                    }
                }

                if (Orientation.IsLandscape == true)
                {
                    lerper.UpdateCounterLerperManager(DeltaTime, !IAPIsLocked && !Gameflags.BlockAdvertising && !GameWindow.Characters.CutSceneCharacters.CutSceneManager.CutSceneActive);
                }
                else
                {
                    // In portrait, the button also slides out while the global-votes/multiplayer
                    // or Options tab is current.
                    lerper.UpdateCounterLerperManager(DeltaTime, !IAPIsLocked && !Gameflags.BlockAdvertising && UIWindow.MobileUIHeightManager.GetCurrentTab() != UIWindow.Tabs.TABTYPE.GlobalVotes_MultiplayerStatus && UIWindow.MobileUIHeightManager.GetCurrentTab() != UIWindow.Tabs.TABTYPE.Options && !GameWindow.Characters.CutSceneCharacters.CutSceneManager.CutSceneActive);
                }

                if (lerper.Offset.X > -600)
                {
                    if (OfferACtive == true)
                    {
                        FlashTimer += DeltaTime;
                        // The timer counts up to 2 seconds. From 1.5 s to 2 s the alternate frame
                        // (Y = 627) shows. Then the frame and timer reset, for example switching
                        // at 1.6 s and back at 2.1 s.
                        if (FlashTimer > 1.5f && Frame == 0)
                        {
                            Frame = 1;
                            DrawRect.Y = 627;
                        }
                        else if (FlashTimer > 2f && Frame > 0)
                        {
                            Frame = 0;
                            DrawRect.Y = 598;
                            FlashTimer = 0;
                        }
                    }
                    // Hover and tap are tested only when the lerper has fully settled at 0, so
                    // lerper.Offset is left out of the hit position.
                    if (lerper.Offset.X == 0)
                    {
                        UISizeContainer.ScaleThis(0, this);
                        UISizeContainer.YSizeThis(1, ref CounterOffset);

                        // The hit box is 100 by 100 at scale 1, placed 50 pixels to the right of
                        // the button's anchor plus the landscape and counter offsets.
                        specialmoueover.bActive = MathStuff.CheckPointCollision(true, ExtraOffsetForLandscape + CounterOffset + vLocation + new Vector2(50, 0), 1, 100, 100, player.inputmap.MousePosition);
                        if (player.player.touchinput.MultiTouchTapArray[0].X >= 0 && MathStuff.CheckPointCollision(true, ExtraOffsetForLandscape + CounterOffset + vLocation + new Vector2(50, 0), 1, 100, 100, player.player.touchinput.MultiTouchTapArray[0]))
                        {
                            // Consumes the touch so other UI does not also react to this tap.
                            player.EmptyTouchInput(false);

                            PopUpData newpopup = new PopUpData();
                            newpopup.SetUpPopUpForIAP();
                            TextPopUpManager.ActivatePopUp(newpopup);
                        }

                        UISizeContainer.ResetYSizeThis(1, ref CounterOffset);
                        UISizeContainer.ResetThis(0, this);
                    }
                    BlockDraw = false;

                    // If the button's Y lies below 768 plus the mobile screen offset, BlockDraw is
                    // set. The next update then goes through the unblocking branches instead of
                    // this one.
                    if(768 + UIWindow.MobileUIHeightManager.MainScreenOffset.Y < this.vLocation.Y)
                    {
                        BlockDraw = true;
                    }
                }
            }
            else if(player.stats.GetDaysCompleted(true) == 0)
            {
                if (player.buildingstatuses.GetNumberBuilt(UIWindow.Buildings.BuildingData.BuildingType.FlyerPrinting_CC) > 5 || player.buildingstatuses.GetNumberBuilt(UIWindow.Buildings.BuildingData.BuildingType.BillboardAdvertising_CC) > 4)
                {
                    BlockDraw = false;
                }
            }
            else 
            {
                // Unblocking rule for other players: wait until no cut-scene is active.
                if (Characters.CutSceneCharacters.CutSceneManager.CutSceneActive == false)
                {
                    BlockDraw = false;
                }
            }
        }

        public void DrawSpecialOffer(Vector2 CounterOffset, Vector2 UIOffset)
        {
            // ExtraOffsetForLandscape is added here but not in update's CounterOffset, because
            // update adds it directly inside the hit-test expression.
            CounterOffset += ExtraOffsetForLandscape;

            CounterOffset += new Vector2(UIOffset.X, 0);

            UISizeContainer.ScaleThis(0, this);
            UISizeContainer.YSizeThis(1, ref CounterOffset);

            if (lerper.Offset.X > -599 && BlockDraw == false)
            {
                if (Gameflags.HasMouseOver == true)
                {
                    // Hover is drawn before the button, so it appears behind it, and only on
                    // platforms with mouse-over.
                    specialmoueover.DrawSpecialOffer_MouseOver(this, lerper.Offset + CounterOffset);
                }
                Draw(AssetContainer.pointspritebatch, AssetContainer.TitleScreen_CC, lerper.Offset + CounterOffset);
            }
            
            UISizeContainer.ResetYSizeThis(1, ref CounterOffset);
            UISizeContainer.ResetThis(0, this);
        }

        public void SetPositionsOnRotate(float ExtraMultiplierForPixelScale)
        {
            // Reset first, so a landscape Y offset of 10 does not carry over into portrait.
            ExtraOffsetForLandscape = Vector2.Zero;

            if (Orientation.IsLandscape == true)
            {
                ExtraOffsetForLandscape.Y = 10;
            }

            scale = OrientationMath.GetResolutionSnappedScaleToMatchRotation(3);

            vLocation = new Vector2(10, OrientationMath.GetVerticalDifferenceBetweenTwoObjects(BaseY, true));


            if (Orientation.IsLandscape == false)
            {
                vLocation.Y += 10;

                vLocation.Y *= Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant * Galvovio.Portrait_ScreenRationReductionMultiplier.Y;
                vLocation.Y *= ExtraMultiplierForPixelScale;

                // Shifts Y by 40 × (multiplier − 1). For example, a multiplier of 1.5 moves the
                // button 20 pixels down, and a multiplier of 1 leaves it unchanged.
                float Max = 40f;
                vLocation.Y -= Max;
                vLocation.Y += Max * Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }
            else
            {
                vLocation.X = 45;
            }
        }
    }
}
