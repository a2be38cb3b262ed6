/*
 * Handles one numbered debate button: a hammer icon that slides in with a lerper when the debate
 * and landslide UI flags allow it. A tap toggles the debate view and starts a screen fade. While a
 * debate is showing, only the button with index 0 stays updated and drawn. Index 0 then appears
 * without its number, so it acts as the way out. SetPositionsOnROtate stacks the buttons 100 units
 * apart and rescales them for the current orientation.
 */
using System;
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.GameWindow.UI.Counters;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.GameWindow.Particles;

namespace CampaignClicker.GameWindow.UI
{
    class DebateButton : GameObject
    {
        private static Rectangle Hammer = new Rectangle(808, 964, 32, 32);
        private static Rectangle HammerGlow = new Rectangle(606, 903, 48, 48);

        /// <summary>
        /// Slides the button on or off screen. The button accepts input only when the slide offset
        /// is zero.
        /// </summary>
        private CounterLerperManager VPSlerper;
        private DebateButtonMouseOver debatemouseover;
        /// <summary>
        /// Zero-based position of this button in the stack. It sets the debate shown, the vertical
        /// offset and the label.
        /// </summary>
        private Int32 ThisDebateIndex;
        public DebateButton(Int32 DebateIndex) 
        {
            ThisDebateIndex = DebateIndex;
            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();
            VPSlerper = new CounterLerperManager(false, false);
            debatemouseover = new DebateButtonMouseOver();
        }

        public void UpdateDebateButton(float DeltaTime, Player player, Vector2 Offset, Boolean AllowTaps) 
        {
            // With a debate showing, buttons other than index 0 skip all input.
            if (Gameflags.ShowingDebate && ThisDebateIndex >0)
            {
                return;
            }

            // Hover is reset each frame and set again only when the mouse is over the button.
            debatemouseover.bActive = false;
            Gameflags.AllowBernieOnCandidateSelect = false;
            if (Orientation.IsLandscape)
            {
                VPSlerper.UpdateCounterLerperManager(DeltaTime, 
                    Gameflags.UI_DebateButtonActive && Gameflags.UI_LandslideProgressIsActive);
            }
            else 
            {
                // In portrait the button also slides away on the multiplayer-status and options
                // tabs and during cut scenes.
                VPSlerper.UpdateCounterLerperManager(DeltaTime,
                    Gameflags.UI_DebateButtonActive && Gameflags.UI_LandslideProgressIsActive
                    && UIWindow.MobileUIHeightManager.GetCurrentTab() != UIWindow.Tabs.TABTYPE.GlobalVotes_MultiplayerStatus
                    && UIWindow.MobileUIHeightManager.GetCurrentTab() != UIWindow.Tabs.TABTYPE.Options
                    && !GameWindow.Characters.CutSceneCharacters.CutSceneManager.CutSceneActive); 
            }
            if (VPSlerper.Offset.X == 0) 
            {
                // Applies the UI-size scaling for hit tests. It is paired with ResetThis below, so
                // both must stay on the same path.
                UISizeContainer.ScaleThis(0, this);

                if (Gameflags.HasMouseOver)
                {
                    // The hover box is 55 wider than the sprite and the tap box 30 wider. Both
                    // widenings cover the number label to the right.
                    debatemouseover.bActive = MathStuff.CheckPointCollision(true, vLocation + Offset, scale,
                        DrawRect.Width + 55, DrawRect.Height, player.inputmap.MousePosition);
                }
                if (player.player.touchinput.MultiTouchTapArray[0].X > 0
                    && MathStuff.CheckPointCollision(true, vLocation + Offset, scale,
                        DrawRect.Width + 30, DrawRect.Height, player.player.touchinput.MultiTouchTapArray[0]))
                {
                    // Taps are ignored only when the mobile UI offset is active and the options
                    // tab is displayed.
                    if (!UIWindow.MobileUIHeightManager.OffsetIsActive || UIWindow.UIStateHandler.CurrentDisplayedtabtype != UIWindow.Tabs.TABTYPE.Options)
                    {
                        // A tap toggles the view: while a debate shows it closes, otherwise it
                        // opens this button's debate.
                        if (Gameflags.ShowingDebate)
                        {
                            Gameflags.ShowingDebate = false;
                        }
                        else
                        {
                            Gameflags.ShowingDebate = true;
                            Gameflags.DebateIndex = ThisDebateIndex;
                        }
                        // Alpha is forced to 1 before starting the fade, so every toggle runs a
                        // full fade.
                        Game1.screenfade.SetAlpha(1);
                        Game1.screenfade.BeginFade(false);
                    }
                }

                UISizeContainer.ResetThis(0, this);
            }
            
        }

        public void DrawDebateButton(Vector2 Offset) 
        {
            if (Gameflags.ShowingDebate && ThisDebateIndex > 0)
            {
                return;
            }

            UISizeContainer.ScaleThis(0, this);
            // Subtracting the lerper offset makes the button slide.
            Offset -= VPSlerper.Offset;
            // The glow is drawn before the icon, so it sits behind it.
            debatemouseover.DrawDebateButtonMouseOver(this, Offset, AssetContainer.pointspritebatch);
            Draw(AssetContainer.pointspritebatch, AssetContainer.UISheet, Offset);

            if (!Gameflags.ShowingDebate)
            {
                // Shows the one-based number, e.g. index 0 is labelled "1", 30 units to the right
                // of the icon.
                TextFunctions.DrawJustifiedText((ThisDebateIndex +1) + "", SnappedPixelScale.TextScaleThree * Gameflags.UISizeMultiplier,
                new Vector2(30, 0) + vLocation + Offset,
                Color.White, fAlpha, AssetContainer.MainFont, AssetContainer.pointspritebatch);
            }
            UISizeContainer.ResetThis(0, this);
        }

        public void SetPositionsOnROtate() 
        {
            // Replaced in both branches below; only the scale from this step is kept.
            vLocation = new Vector2(940, 170 * Galvovio.ScreenRatioUpwardsMultiplier.Y);
            scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(2, false);

            DrawRect = new Rectangle(781, 964, 26, 32);
            float VPoffset = 0;
            if (ThisDebateIndex > 0)
            {
                // Stacks the buttons downward; for example, index 2 gets 200.
                VPoffset = ThisDebateIndex * 100;
            }
            if (Orientation.IsLandscape)
            {
                // Only the top 200 units scale with the screen ratio. For example, index 1 with a
                // ratio of 1.2 gives 400 - 200 + 240 = 440.
                float offset = 200;
                vLocation = new Vector2(955, 300 + VPoffset);
                vLocation.Y -= offset;
                vLocation.Y += offset * Galvovio.ScreenRatioUpwardsMultiplier.Y;                          
            }
            else 
            {
                float offset = 120;
                vLocation = new Vector2(950, 280 + VPoffset);
                vLocation.Y -= offset;
                // Portrait uses a base of 280 and scales the top 120 units by the portrait width
                // multiplier.
                vLocation.Y += offset * Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            }

            debatemouseover.scale = scale;
            debatemouseover.DrawRect = new Rectangle(739, 903, 38, 44);

            // These final assignments replace the rectangles set just above.
            DrawRect = Hammer;
            debatemouseover.DrawRect = HammerGlow;

            // Origins are recomputed after the rectangles change.
            debatemouseover.SetDrawOriginToCentre();
            SetDrawOriginToCentre();
        }
    }
}
