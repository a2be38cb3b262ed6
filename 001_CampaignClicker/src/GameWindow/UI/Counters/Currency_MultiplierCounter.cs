/*
 * Shows the premium gold and silver coin counters, each a coin icon with a drop-shadowed "x..."
 * label, and opens the premium coin info pop-up when the area is hovered or tapped. The labels are
 * built once in the constructor, so CounterManager swaps in a new instance to refresh them. The
 * constructor also decides Gameflags.UI_PremiumGoldIsActive, which drives this counter's own
 * CounterLerperManager on top of the shared HUD offset. SetPositionsOnRotate has to run before
 * drawing, because it sets all coin and label positions and the top and bottom offsets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using GalvoVio.Rendering;
using CampaignClicker.UIWindow.UI_SizeStuff;
using CampaignClicker.UIWindow;
using CampaignClicker.GameWindow.UI.TextPopUp;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using CampaignClicker.GameWindow.TextPopUp;
using Tabs = CampaignClicker.UIWindow.Tabs;


namespace CampaignClicker.GameWindow.UI.Counters
{
    class Currency_MultiplierCounter
    {
        PremiumCoin goldcoin;
        PremiumCoin SilverCoin;
        GameObject SilverText;
        GameObject GoldText;
        /// <summary>
        /// Both flags are set true in the constructor and never changed in the code shown.
        /// </summary>
        bool UsingGold;
        bool UsingSilver;
        string GoldString;
        string SilverString;
        float BaseY;
        CounterLerperManager lerper;
        /// <summary>
        /// Extra shift added to the counter offset in landscape, (32, 15). It is zero in portrait.
        /// </summary>
        Vector2 XOffsetForLandscape;

        /// <summary>
        /// Portrait-only nudges for the gold row (Top) and the silver row (Bottom).
        /// SetPositionsOnRotate resets both to zero first.
        /// </summary>
        Vector2 TopOffset;
        Vector2 BottomOffset;

        public Currency_MultiplierCounter(Player player, float _BaseY)
        {
            lerper = new CounterLerperManager(Gameflags.UI_PremiumGoldIsActive);
            BaseY = _BaseY;
            SilverText = new GameObject();
            GoldText = new GameObject();
            
            goldcoin = new PremiumCoin(true, 2f);
            SilverCoin = new PremiumCoin(false, 2f);

            goldcoin.SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
            SilverCoin.SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);

            UsingGold = true;
            UsingSilver = true;

            // The gold label is one more than GetKMC(false, true), so a value of 2 reads "x3".
            GoldString = "x" + (player.life.GetKMC(false, true) + 1);
            int i = player.life.GetVC(false);
            int j = player.life.GetNextThreshold(player);
            // The silver label shows a current value and the next threshold, e.g. 4 and 10 give
            // "x4/10".
            SilverString = "x" + i + "/" + j;
            // The counter is turned on when any of three checks passes, and the first one that
            // does returns early. The checks are at least one day completed, at least one
            // merchandise building built, or GetKMC(true, true) above zero. Otherwise it is
            // hidden.
            if (player.stats.GetDaysCompleted(true) > 0)
            {
                Gameflags.UI_PremiumGoldIsActive = true;
                return;
            }
            if (player.buildingstatuses.GetNumberBuilt(UIWindow.Buildings.BuildingData.BuildingType.MerchandiseManufacture_CC) >= 1)
            {
                Gameflags.UI_PremiumGoldIsActive = true;
                return;
            }
            if (player.life.GetKMC(true, true) > 0)
            {
                Gameflags.UI_PremiumGoldIsActive = true;
                return;
            }
            Gameflags.UI_PremiumGoldIsActive = false;
        }

        public void UpdateCurrency_MultiplierCounter(float DeltaTime, Player player, bool CountersAreDisabled, Vector2 CounterOffset, Vector2 UIOffset)
        {
            // Mouse-over highlights are cleared every frame and set again only while the pointer
            // is inside the hit box below.
            if (UsingGold)
            {
                goldcoin.mouseover.bActive = false;
            }
            if (UsingSilver)
            {
                SilverCoin.mouseover.bActive = false;
            }

            if (Orientation.IsLandscape)
            {
                lerper.UpdateCounterLerperManager(DeltaTime, Gameflags.UI_PremiumGoldIsActive);
            }
            else
            {
                // In portrait the counter also slides away while the Options tab is open.
                lerper.UpdateCounterLerperManager(DeltaTime, Gameflags.UI_PremiumGoldIsActive && MobileUIHeightManager.GetCurrentTab() != Tabs.TABTYPE.Options);
            }

            // Input is tested only when the counter is fully on screen, which means its own lerp
            // offset is exactly 0, the shared counters are enabled, and the global votes tab isn't
            // showing.
            if (lerper.Offset.X == 0 && !CountersAreDisabled && MobileUIHeightManager.GetCurrentTab() != Tabs.TABTYPE.GlobalVotes_MultiplayerStatus)
            {
                CounterOffset += XOffsetForLandscape;
                // The hit box is 150 wide in portrait but only 50 in landscape.
                float MouseOverWidth = 150f;
                if (Orientation.IsLandscape)
                {
                    MouseOverWidth = 50;
                }
                UISizeContainer.ScaleThis(0, goldcoin);
                // YSize starts as (0, 1) so YSizeThis yields just a vertical scale factor, used
                // for the hit box's Y offset of 22 and its height of 100.
                Vector2 YSize = new Vector2(0f, 1f);
                UISizeContainer.YSizeThis(1, ref YSize);
                if (Gameflags.HasMouseOver)
                {
                    // One box anchored at the gold coin, shifted 50 plus UIOffset.X right, covers
                    // both coins, so hovering lights up both.
                    if (MathStuff.CheckPointCollision(true, goldcoin.vLocation + new Vector2(50f + UIOffset.X, 22 * YSize.Y), 1f, MouseOverWidth, 100 * YSize.Y, player.inputmap.MousePosition))
                    {
                        if (UsingGold)
                        {
                            goldcoin.mouseover.bActive = true;
                        }
                        if (UsingSilver)
                        {
                            SilverCoin.mouseover.bActive = true;
                        }
                    }
                }

                // A tap is tested only when the first tap slot has a non-negative X.
                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                {
                    if (MathStuff.CheckPointCollision(true, goldcoin.vLocation + new Vector2(50f + UIOffset.X, 22 * YSize.Y), 1f, MouseOverWidth, 100 * YSize.Y, player.player.touchinput.MultiTouchTapArray[0]))
                    {
                        PopUpData pd = new PopUpData();
                        pd.SetForPremiumCoinInfo();
                        TextPopUpManager.ActivatePopUp(pd);
                    }
                }
                // Ends the scaling started on the gold coin above. It runs whether or not anything
                // was hit.
                UISizeContainer.ResetThis(0, goldcoin);
            }

        }//update

        public void DrawCurrency_MultiplierCounter(Vector2 CounterOffset, Vector2 UIOffset)
        {
            // With the default travel of 600, the lerp offset reaches -600 when hidden, so drawing
            // stops only once the counter is fully off screen and continues during any partial
            // slide.
            if (lerper.Offset.X > -599f)
            {
                CounterOffset += XOffsetForLandscape + new Vector2(UIOffset.X, 0f);

                if (UsingGold)
                {
                    UISizeContainer.ScaleThis(0, goldcoin);
                    UISizeContainer.ScaleThis(1, GoldText);
                    goldcoin.DrawPremiumCoin(lerper.Offset + CounterOffset + TopOffset);
                    // The label is drawn twice: first in black shifted by TextScaleOne on both
                    // axes, then in its own colour at the true position on top, which gives the
                    // drop shadow.
                    TextFunctions.DrawTextWithDropShadow(GoldString, SnappedPixelScale.TextScaleThree * Gameflags.UISizeMultiplier,
                        GoldText.vLocation + lerper.Offset + CounterOffset + TopOffset + new Vector2(SnappedPixelScale.TextScaleOne, SnappedPixelScale.TextScaleOne),
                    Color.Black, GoldText.fAlpha, AssetContainer.MainFont, AssetContainer.pointspritebatch, false, false);
                    TextFunctions.DrawTextWithDropShadow(GoldString, SnappedPixelScale.TextScaleThree * Gameflags.UISizeMultiplier,
                        GoldText.vLocation + lerper.Offset + CounterOffset + TopOffset,
                        GoldText.GetColour(), GoldText.fAlpha, AssetContainer.MainFont, AssetContainer.pointspritebatch, false, false);
                    UISizeContainer.ResetThis(0, goldcoin);
                    UISizeContainer.ResetThis(1, GoldText);
                }
                if (UsingSilver)
                {
                    UISizeContainer.ScaleThis(0, SilverCoin);
                    UISizeContainer.ScaleThis(1, SilverText);
                    // BottomOffset is Y-sized in place for this draw, and ResetYSizeThis below
                    // restores it so the field isn't left scaled for the next frame.
                    UISizeContainer.YSizeThis(0, ref BottomOffset);
                    SilverCoin.DrawPremiumCoin(lerper.Offset + CounterOffset + BottomOffset);
                    TextFunctions.DrawTextWithDropShadow(SilverString, SnappedPixelScale.TextScaleThree * Gameflags.UISizeMultiplier,
                        SilverText.vLocation + lerper.Offset + CounterOffset + BottomOffset + new Vector2(SnappedPixelScale.TextScaleOne, SnappedPixelScale.TextScaleOne),
                    Color.Black, SilverText.fAlpha, AssetContainer.MainFont, AssetContainer.pointspritebatch, false, false);

                    TextFunctions.DrawTextWithDropShadow(SilverString, SnappedPixelScale.TextScaleThree * Gameflags.UISizeMultiplier,
                        SilverText.vLocation + CounterOffset + BottomOffset + lerper.Offset,
                    SilverText.GetColour(), SilverText.fAlpha, AssetContainer.MainFont, AssetContainer.pointspritebatch, false, false);
                    UISizeContainer.ResetThis(0, SilverCoin);
                    UISizeContainer.ResetThis(1, SilverText);
                    UISizeContainer.ResetYSizeThis(0, ref BottomOffset);
                }
            }
        }

        // Stuff that Needs updating post rotation
        public void SetPositionsOnRotate(float ExtraMultiplierForPixelScale)
        {
            // Offsets are cleared before each layout so repeated rotations don't add up.
            TopOffset = Vector2.Zero;
            BottomOffset = Vector2.Zero;
            goldcoin.SetPositionsOnRotate();
            SilverCoin.SetPositionsOnRotate();
            XOffsetForLandscape = Vector2.Zero;
            // The gold coin is the anchor: X 10, with Y from the vertical difference for BaseY.
            // The other elements are placed relative to it.
            goldcoin.vLocation = new Vector2(10f, OrientationMath.GetVerticalDifferenceBetweenTwoObjects(BaseY, true));

            SilverText.vLocation = new Vector2(100f, 0f);

            // In landscape, both coins start at BaseY, and the labels start one coin width plus
            // 10, times scale and UI size, right of the coin. For a 20-wide coin at scale 2 and
            // size 1, that is 60 right of the coin's X. The silver row then drops 50 times the
            // reduction multiplier, both labels rise 15, and every Y is finally scaled by the
            // upward multiplier.
            if (Orientation.IsLandscape)
            {
                XOffsetForLandscape.X = 32;
                XOffsetForLandscape.Y = 15;

                goldcoin.vLocation.Y = (BaseY);
                goldcoin.vLocation.X += 0 * Galvovio.ScreenRatioUpwardsMultiplier.Y;

                SilverCoin.vLocation = goldcoin.vLocation;

                SilverText.vLocation.Y = (BaseY);
                // The width is multiplied by UISizeMultiplier only in landscape, and the portrait
                // branch below leaves it out.
                SilverText.vLocation.X = (goldcoin.DrawRect.Width + 10) * goldcoin.scale * Gameflags.UISizeMultiplier;
                SilverText.vLocation.X += SilverCoin.vLocation.X;
                GoldText.vLocation = SilverText.vLocation;

                SilverCoin.vLocation.Y += (50f * (Galvovio.ScreenRationReductionMultiplier.Y));
                SilverText.vLocation.Y += (50f * (Galvovio.ScreenRationReductionMultiplier.Y));

                SilverText.vLocation.Y -= 15f;
                GoldText.vLocation.Y -= 15f;

                goldcoin.vLocation.Y *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
                SilverCoin.vLocation.Y *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
                GoldText.vLocation.Y *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
                SilverText.vLocation.Y *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
            }
            else
            {
                // In portrait the gold row is nudged down 20, and the silver row by -3 + 60 ×
                // multiplier - 50. A multiplier of 1 gives 7.
                TopOffset = new Vector2(0, 20f);
                BottomOffset = new Vector2(0, -3f);
                BottomOffset.Y += 60f * Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
                BottomOffset.Y -= 50;
                goldcoin.vLocation.Y *= Galvovio.Portrait_ScreenRationReductionMultiplier.Y;
                SilverCoin.vLocation = goldcoin.vLocation;

                SilverText.vLocation = goldcoin.vLocation;
                SilverText.vLocation.X = (goldcoin.DrawRect.Width + 10f) * goldcoin.scale;

                // The labels sit 9 × the reduction multiplier above their coin.
                float YDifference = 9f * Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;

                SilverText.vLocation.Y -= YDifference;
                GoldText.vLocation = SilverText.vLocation;
                // With both coins shown, silver is placed 74 × the reduction multiplier below
                // gold, and its label is rebased on the new coin Y.
                if (UsingGold && UsingSilver)
                {
                    SilverCoin.vLocation.Y += (Galvovio.ScreenRationReductionMultiplier.Y * 74f);
                    SilverText.vLocation.Y = SilverCoin.vLocation.Y;
                    SilverText.vLocation.Y -= YDifference;
                }

                // Every Y is scaled twice, first by the portrait reduction multiplier and then by
                // the ratio CounterManager passes in. Both steps run after the rows are stacked,
                // so the gaps scale too.
                SilverText.vLocation.Y *= Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                SilverCoin.vLocation.Y *= Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                GoldText.vLocation.Y *= Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                goldcoin.vLocation.Y *= Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;

                SilverText.vLocation.Y *= ExtraMultiplierForPixelScale;
                SilverCoin.vLocation.Y *= ExtraMultiplierForPixelScale;
                GoldText.vLocation.Y *= ExtraMultiplierForPixelScale;
                goldcoin.vLocation.Y *= ExtraMultiplierForPixelScale;
            }
        }
    }
}
