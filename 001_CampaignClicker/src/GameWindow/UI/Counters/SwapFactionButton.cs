/*
 * Draws the top-right button that swaps the on-screen candidate faction. During a debate the same
 * button becomes a skip button. Each update checks the debate flag to switch between the skip and
 * faction sprites, and moves a slide-in lerper. Taps are accepted only when the button has settled
 * and no fade, faction switch, pending advert or pop-up is in progress. A swap tap sets the global
 * switching flag and starts a screen fade. The faction sprite is refreshed whenever the on-screen
 * faction changes, and the cached faction field is what detects that change.
 */
using CampaignClicker.Audio;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.UIWindow.Tabs;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Rendering;

namespace CampaignClicker.GameWindow.UI.Counters
{
    class SwapFactionButton : GameObject
    {
        CounterLerperManager lerper;

        /// <summary>
        /// Holds the negated lerper offset from the last update, so drawing uses the position
        /// worked out during update.
        /// </summary>
        Vector2 LerperFlippedOffset;

        /// <summary>
        /// The faction whose sprite is currently set, compared each update against the on-screen
        /// faction.
        /// </summary>
        Faction faction;

        SwapFactionButtonMouseOver swapfactionsMouseOver;

        bool IsSkipButton;

        public SwapFactionButton(Faction FactionButtonShouldShow)
        {
            IsSkipButton = false;

            // Sets its own DrawRect and origin; the next two lines overwrite the rect with the
            // sprite for the current faction.
            lerper = new CounterLerperManager(Gameflags.SwapFactionButtonIsActive, false);

            DrawRect = new Microsoft.Xna.Framework.Rectangle(178, 551, 23, 25);
            SetDrawOriginToCentre();

            // Runs before swapfactionsMouseOver is assigned, so SetDrawRectForFaction creates a
            // mouse-over object first. The next line then replaces it.
            SetDrawRectForFaction();

            swapfactionsMouseOver = new SwapFactionButtonMouseOver();
        }

        public void UpdateSwapFactionButton(float DeltaTime, Player player, bool CountersAreDisabled)
        {
            // Switches mode only on a change of Gameflags.ShowingDebate, so the sprites are not
            // reset every frame.
            if(IsSkipButton == false && Gameflags.ShowingDebate == true)
            {
                IsSkipButton = true;
                SetToSkip();
            }
            else if(IsSkipButton == true && Gameflags.ShowingDebate == false)
            {
                IsSkipButton = false;
                SetToSwap();
            }

            swapfactionsMouseOver.bActive = false;

            lerper.UpdateCounterLerperManager(DeltaTime, Gameflags.SwapFactionButtonIsActive && !Gameflags.BlockSwitchCandidates);

            LerperFlippedOffset = -lerper.Offset;

            // Setting IsSwitchingFaction after a swap tap also fails this gate, so further taps
            // are ignored while the switch is in progress.
            if (lerper.Offset == Vector2.Zero && Game1.screenfade.FadeActive == false && Gameflags.IsSwitchingFaction == false && player.advertisingcontroller.WaitingToWatchAdvert == false && TextPopUpManager.GetPopUpIsActive() == false && CountersAreDisabled == false)
            {
                UISizeContainer.ScaleThis(0, this);

                if (Gameflags.HasMouseOver == true)
                {
                    // The hit box is the sprite grown by 6 pixels in each dimension at vLocation.
                    // CounterOffset is not included, unlike in drawing.
                    swapfactionsMouseOver.bActive = MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width + 6, DrawRect.Height + 6, player.inputmap.MousePosition);
                    if (UIWindow.MobileUIHeightManager.OffsetIsActive == true && UIWindow.UIStateHandler.CurrentDisplayedtabtype == TABTYPE.Options)
                    {
                        swapfactionsMouseOver.bActive = false;
                    }
                }

                if (player.player.touchinput.MultiTouchTapArray[0].X > 0)
                {
                    bool result = MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width + 6, DrawRect.Height + 6, player.player.touchinput.MultiTouchTapArray[0]);

                    // A skip-mode tap only raises SkipDebateText, and the debate flag is checked
                    // again.
                    if (result == true && IsSkipButton == true)
                    {
                        if(Gameflags.ShowingDebate == true)
                        {
                            Gameflags.SkipDebateText = true;
                        }
                    }
                    else if(result == true && Gameflags.BlockSwitchCandidates == false)
                    {
                        if(UIWindow.MobileUIHeightManager.OffsetIsActive == false || UIWindow.UIStateHandler.CurrentDisplayedtabtype != TABTYPE.Options)
                        {
                            SoundEffectsManager.PlaySpecificSound(SoundEffectType.BTN_SmallBack);
                            Gameflags.IsSwitchingFaction = true;
                            // Consumes the touch before the fade starts, so the same tap does not
                            // reach other controls.
                            player.EmptyTouchInput(false);
                            Game1.screenfade.BeginFade(true);
                        }
                    }
                }

                UISizeContainer.ResetThis(0, this);
            }

            // The faction sprite is refreshed only while the button is within 500 pixels of its
            // resting place, or when a world faction switch is forced.
            if(lerper.Offset.X > -500 && faction != Gameflags.GetCurrentlyOnScreenFaction())
            {
                SetDrawRectForFaction();
            }

            if(Gameflags.SwitchWorldFactionNow == true)
            {
                SetDrawRectForFaction();
            }
        }

        public void DrawSwapFactionButton(Vector2 CounterOffset)
        {
            UISizeContainer.ScaleThis(0, this);
            // The hover sprite is drawn on every call. It is told the mode so it can choose how to
            // draw.
            swapfactionsMouseOver.DrawSwapFactionButtonMouseOver(this, LerperFlippedOffset + CounterOffset, IsSkipButton);
            if (IsSkipButton == true)
            {
                // The skip sprite comes from the UI sheet and the faction sprites come from the
                // title-screen sheet, so the texture must match the mode.
                Draw(AssetContainer.pointspritebatch, AssetContainer.UISheet, LerperFlippedOffset + CounterOffset);
            }
            else
            {
                Draw(AssetContainer.pointspritebatch, AssetContainer.TitleScreen_CC, LerperFlippedOffset + CounterOffset);
            }
            UISizeContainer.ResetThis(0, this);
        }

        void SetToSkip()
        {
            DrawRect = new Microsoft.Xna.Framework.Rectangle(721, 964, 32, 32);
            SetDrawOriginToCentre();

            // Skip mode uses a larger 44-pixel hover rectangle. SetToSwap restores the faction
            // hover rectangle through SetDrawRectForFaction.
            swapfactionsMouseOver.DrawRect = new Microsoft.Xna.Framework.Rectangle(655, 903, 44, 44);
            swapfactionsMouseOver.SetDrawOriginToCentre();
        }

        void SetToSwap()
        {
            SetDrawRectForFaction();
            SetDrawOriginToCentre();

            swapfactionsMouseOver.SetDrawOriginToCentre();
        }

        void SetDrawRectForFaction()
        {
            if (Gameflags.GetCurrentlyOnScreenFaction() == Faction.Republican_Trump_Right)
            {
                DrawRect = new Microsoft.Xna.Framework.Rectangle(178, 551, 23, 25);
            }
            else
            {
                DrawRect = new Microsoft.Xna.Framework.Rectangle(154, 551, 23, 25);
            }
            // Needed because the constructor calls this method before it creates the mouse-over
            // object.
            if(swapfactionsMouseOver == null)
            {
                swapfactionsMouseOver = new SwapFactionButtonMouseOver();
            }
            swapfactionsMouseOver.SetDrawRectForFaction();

            faction = Gameflags.GetCurrentlyOnScreenFaction();
        }

        public void SetPositionsOnRotate(float ExtraMultiplierForPixelScale)
        {
            scale = OrientationMath.GetScaleToMatchRotation(2);

            vLocation = new Vector2(65, OrientationMath.GetVerticalDifferenceBetweenTwoObjects(150, true));

            // Mirrors X from the right edge of a 1024-wide layout, which gives 959 in portrait.
            // Landscape replaces this with a fixed X of 980.
            vLocation.X = 1024 - vLocation.X;

            if (Orientation.IsLandscape == true)
            {
                vLocation.Y = 150 * Galvovio.ScreenRatioUpwardsMultiplier.Y;
                vLocation.X = 980;
            }
            else
            {

                vLocation.Y *= Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant * Galvovio.Portrait_ScreenRationReductionMultiplier.Y;
            }
        }
    }
}
