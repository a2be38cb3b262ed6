/*
 * Owns every counter, button and icon in the in-game HUD and moves them all as one group with a
 * single CounterLerperManager driven by Gameflags.CountersAreOnScreen. Each widget gets the shared
 * Offset, and most also get the flag Offset.X != 0, which is true whenever the group is off screen
 * or still sliding. In landscape, UIOffset shifts the counters right by the tab mask width plus
 * the main screen offset. UpdateCounterManager advances the shared lerper first, recomputes
 * UIOffset and re-lays out every widget when the orientation flips. It also rebuilds the currency
 * counter when lives change or the multiplier flag is raised. PreUpdate and PreDraw serve the
 * buttons drawn with a negated offset, and Draw serves the counters.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using GalvoVio.Rendering;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.UIWindow.UI_SizeStuff;
using CampaignClicker.UIWindow;
using CampaignClicker.GenericUI;

namespace CampaignClicker.GameWindow.UI.Counters
{
    class CounterManager
    {
        // StuffToUpdate
        GoldCounter goldcounter;
        /// <summary>
        /// Horizontal shift added to the counters in landscape. It is zero in portrait and is
        /// recomputed every frame by UpdatePosition.
        /// </summary>
        Vector2 UIOffset;
        LandSlideProgress landslidePercentage;
        Currency_MultiplierCounter currencysystem;
        TimeCounter timecounter;
        SwapFactionButton swapfactionbutton;
        SpecialOffer specialoffer;
        ShareButton sharebutton;
        /// <summary>
        /// The one lerper whose Offset every widget below reads, so the whole HUD slides in and out
        /// together.
        /// </summary>
        CounterLerperManager lerperForAllUI;
        CounterQuestion counterquestionmark;
        BoostIcon boosticon;
        TextSkipButton textskipbutton;
        DebateButton debatebutton;
        DebateButton debatebuttonTwo;
        DebateButton debatebuttonThree;

        public CounterManager(Player player)
        {
            lerperForAllUI = new CounterLerperManager(Gameflags.CountersAreOnScreen);
            // The swap button offers the faction that isn't on screen: the right faction unless
            // that is the current one, in which case the left.
            CampaignClicker.MainCandidateSelect.Faction oppositeFaction = Faction.Republican_Trump_Right;
            if (Gameflags.GetCurrentlyOnScreenFaction() == Faction.Republican_Trump_Right)
            {
                oppositeFaction = Faction.Democrat_Clinton_Left;
            }
            swapfactionbutton = new SwapFactionButton(oppositeFaction);
            goldcounter = new GoldCounter();
            landslidePercentage = new LandSlideProgress(player, 105f);

            // The time counter sits at 200 plus this base, which is Y 235.
            float BaseY = 35f;
            timecounter = new TimeCounter(player, 200f + BaseY);
            // Basey_Currency is a static field, so it is already 300 here even though it is
            // declared below the constructor.
            currencysystem = new Currency_MultiplierCounter(player, Basey_Currency);
            specialoffer = new SpecialOffer(player, 420f);
            sharebutton = new ShareButton();
            counterquestionmark = new CounterQuestion(95f);
            boosticon = new BoostIcon(player);
            textskipbutton = new TextSkipButton();
            debatebutton = new DebateButton(0);
            debatebuttonTwo = new DebateButton(1);
            debatebuttonThree = new DebateButton(2);
            // The widgets' positions are only set here, so this has to run before the first draw.
            SetPositionsOnRotate();
        }

        static float Basey_Currency = 300;

        public void PreUpdateCounterManager(float DeltaTime, Player player)
        {
            // These widgets read the shared offset as the lerper last left it, because only
            // UpdateCounterManager advances it.
            boosticon.UpdateBoostIcon(DeltaTime, player, new Vector2(lerperForAllUI.Offset.X, 0f), lerperForAllUI.Offset.X != 0);
            textskipbutton.UpdateTextSkipButton(DeltaTime, player, new Vector2(lerperForAllUI.Offset.X, 0f), lerperForAllUI.Offset.X != 0);
            debatebutton.UpdateDebateButton(DeltaTime, player, new Vector2(lerperForAllUI.Offset.X, 0f), lerperForAllUI.Offset.X != 0);
            debatebuttonTwo.UpdateDebateButton(DeltaTime, player, new Vector2(lerperForAllUI.Offset.X, 0f), lerperForAllUI.Offset.X != 0);
            debatebuttonThree.UpdateDebateButton(DeltaTime, player, new Vector2(lerperForAllUI.Offset.X, 0f), lerperForAllUI.Offset.X != 0);
            swapfactionbutton.UpdateSwapFactionButton(DeltaTime, player, lerperForAllUI.Offset.X != 0);
            specialoffer.UpdateSpecialOffer(player, DeltaTime, lerperForAllUI.Offset.X != 0, lerperForAllUI.Offset, UIOffset);
            counterquestionmark.UpdateCounterQuestion(lerperForAllUI.Offset, player, UIOffset, DeltaTime);
        }

        public void UpdateCounterManager(float DeltaTime, Player player)
        {
            // The lerper is advanced before anything else so every widget below uses this frame's
            // offset.
            lerperForAllUI.UpdateCounterLerperManager(DeltaTime, Gameflags.CountersAreOnScreen);

            UpdatePosition();
            // Layout that depends on orientation is recomputed only on the frame the rotation
            // flips, not every frame.
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }


            landslidePercentage.UpdateLandSlideProgress(player, DeltaTime, lerperForAllUI.Offset.X != 0, UIOffset, lerperForAllUI.Offset);
            goldcounter.UpdateGoldCounter(DeltaTime, player, lerperForAllUI.Offset.X != 0);
            // A change in lives swaps in a fresh currency counter, because its text is built only
            // in its constructor. The new instance has no positions until SetPositionsOnRotate
            // runs, and clearing LifeChange keeps the rebuild to one frame.
            if (player.life.LifeChange)
            {
                currencysystem = new Currency_MultiplierCounter(player, 300f);
                SetPositionsOnRotate();
                player.life.LifeChange = false;
            }
            if (Gameflags.UpdateMultiplierStuff)
            {
                // While the purchase overlay is up the rebuild waits, and UpdateMultiplierStuff
                // stays set so the rebuild is retried on each later frame.
                if (!(Game1.purchaseoverlay.IsPurchaseActiave()))
                {
                    currencysystem = new Currency_MultiplierCounter(player, Basey_Currency);
                    SetPositionsOnRotate();
                    // Coins per second is revalidated whenever the multiplier counter is rebuilt.
                    player.buildingstatuses.VallidateCoinsPerSecond(player);
                    Gameflags.UpdateMultiplierStuff = false;
                }
            }
            currencysystem.UpdateCurrency_MultiplierCounter(DeltaTime, player, lerperForAllUI.Offset.X != 0, lerperForAllUI.Offset, UIOffset);
            timecounter.UpdateTimeCounter(player, DeltaTime, lerperForAllUI.Offset.X != 0, UIOffset, lerperForAllUI.Offset);

            sharebutton.UpdateShareButton(DeltaTime, player, lerperForAllUI.Offset.X != 0);
        }

        public void PreDrawCounterManager()
        {
            // These buttons get the negated offset, so as Offset.X falls from 0 to -600 they
            // receive a shift from 0 up to +600.
            swapfactionbutton.DrawSwapFactionButton(-lerperForAllUI.Offset);
            boosticon.DrawBoostIcon(-lerperForAllUI.Offset, AssetContainer.pointspritebatch);
            textskipbutton.DrawTextSkipButton(-lerperForAllUI.Offset);
            debatebutton.DrawDebateButton(-lerperForAllUI.Offset);
            debatebuttonTwo.DrawDebateButton(-lerperForAllUI.Offset);
            debatebuttonThree.DrawDebateButton(-lerperForAllUI.Offset);
        }

        public void DrawCounterManager()
        {
            goldcounter.DrawGoldCounter(UIOffset, lerperForAllUI.Offset);
            landslidePercentage.DrawLandSlideProgress(UIOffset, lerperForAllUI.Offset);
            currencysystem.DrawCurrency_MultiplierCounter(lerperForAllUI.Offset, UIOffset);
            timecounter.DrawTimeCounter(lerperForAllUI.Offset, UIOffset);
            specialoffer.DrawSpecialOffer(lerperForAllUI.Offset, UIOffset);
            sharebutton.DrawShareButton(lerperForAllUI.Offset);
            counterquestionmark.DrawCounterQuestion(lerperForAllUI.Offset, UIOffset);
        }

        public void UpdatePosition()
        {
            UIOffset = Vector2.Zero;
            if (Orientation.IsLandscape)
            {
                // In landscape the counters start to the right of the tab buttons' mask, at its X
                // plus the main screen's X offset.
                UIOffset = new Vector2(MobileUIHeightManager.TabButtonsMaskValue.X + MobileUIHeightManager.MainScreenOffset.X, 0f);
            }
        }

        public void SetPositionsOnRotate()
        {
            float ScreenRatio;

            ScreenRatio = OrientationMath.GetScaleToMatchRotation(10f, false);
            ScreenRatio = (OrientationMath.GetResolutionSnappedScaleToMatchRotation(10f) - ScreenRatio) * 0.1f;
            ScreenRatio++;

            // The ratio passed to the widgets that take one is this portrait width multiplier.
            ScreenRatio = Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;

            // Set stuff to update


            boosticon.SetPositionsOnRotate();
            goldcounter.SetPositionsOnRotate(ScreenRatio);
            landslidePercentage.SetPositionsOnRotate(ScreenRatio);
            currencysystem.SetPositionsOnRotate(ScreenRatio);
            timecounter.SetPositionsOnRotate(ScreenRatio);
            swapfactionbutton.SetPositionsOnRotate(ScreenRatio);
            specialoffer.SetPositionsOnRotate(ScreenRatio);
            counterquestionmark.SetPositionsOnRotate();
            textskipbutton.SetPositionsOnROtate();
            debatebutton.SetPositionsOnROtate();
            debatebuttonTwo.SetPositionsOnROtate();
            debatebuttonThree.SetPositionsOnROtate();
        }
    }
}
