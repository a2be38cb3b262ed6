/*
 * Owns the six tab buttons, slides them on and off screen together and turns presses into the tab
 * the UI should open. One static lerp, 0 when shown and -1 when hidden, scales TabSize into a draw
 * offset for every button, and buttons get input only while it is exactly 0. UpdateTabManager
 * returns NothingPressed when nothing changed, None when the open tab is closed by re-tapping it
 * or by a back tap, or otherwise the newly selected tab. TabMask draws the strip bordering the
 * tabs, plus a black mask in portrait. SetPositionsOnRotate re-lays everything out and raises
 * Gameflags.SetUpTabButtons_Enabled, so the next update or draw re-checks which buttons are
 * enabled.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using CampaignClicker.GameWindow.Perks;
using CampaignClicker.GameWindow.PrestigeBitChange;
using PixelCharacterShared;
using CampaignClicker.GenericUI;
using CampaignClicker.UIWindow.NumberPower;
using GalvoVio.Rendering;
using GalvoVio.Animation;
using GalvoVio;
using CampaignClicker.GameWindow.TextPopUp.Infographic;
using CampaignClicker.UIWindow.GlobalVotes;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.Audio;
using CampaignClicker.TintedBG;
#region Tab Stuff
namespace CampaignClicker.UIWindow.Tabs
{
#region TabManger
    class TabManager
    {
        /// <summary>
        /// Button index equals (int)TABTYPE, so slot order follows the tab type values.
        /// </summary>
        TabButton[] tabbuttons;
        /// <summary>
        /// Set from elsewhere; the next update clears it and deselects every button.
        /// </summary>
        internal static bool ForceReset;
        TabMask tabbuttonmask;
        /// <summary>
        /// While this is set, each update re-picks the ascend tab's icon from the player's current
        /// job.
        /// </summary>
        internal static bool SwitchAscencionTabIconNow;

        /// <summary>
        /// Static and recreated by each TabManager constructor. Its Value scales TabSize into the
        /// slide offset: 0 means shown, -1 means hidden.
        /// </summary>
        static GalvoVio.LerpHandler_Float LerperForAllTabs;
        /// <summary>
        /// The core's drawn size along the sliding axis only; SetPositionsOnRotate zeroes the other
        /// component.
        /// </summary>
        Microsoft.Xna.Framework.Vector2 TabSize;

        UIFrameBackground uiframBG;
        public TabManager(Player player)
        {
            LerperForAllTabs = new GalvoVio.LerpHandler_Float();
            tabbuttons = new TabButton[6];

            for (int i = 0; i < tabbuttons.Length; i++)
            {
                // Casting the index to TABTYPE assumes tab types 0 to 5 are the six tabs.
                tabbuttons[i] = new TabButton((TABTYPE)i, player, i);
            }

            tabbuttonmask = new TabMask();

            // Lays out the buttons and TabSize before hiding, then again once the frame background
            // exists.
            SetPositionsOnRotate();

            // Snaps the lerp to -1, so the tabs start off screen with no slide.
            HideAllTabsNow(false, true);

            uiframBG = new UIFrameBackground();

            SetPositionsOnRotate();

            // Makes the next update or draw run CheckEnabledAgainstGameFlags on every button.
            Gameflags.SetUpTabButtons_Enabled = true;
        }

        public void NewGoldAdded()
        {
        }

        /// <summary>
        /// Unhide aims the lerp at 0 and hide aims it at -1, with a duration argument of 3. A new
        /// lerp starts only when the target changes, so repeated calls do not restart the slide;
        /// Instant then pins both start and end to the target.
        /// </summary>
        public void HideAllTabsNow(bool Unhide, bool Instant = false)
        {
            if (Unhide)
            {
                if (LerperForAllTabs.TargetValue != 0f)
                {
                    LerperForAllTabs.SetLerp(false, 0f, 0f, 3f, true);
                }

                if (Instant)
                {
                    LerperForAllTabs.SetLerp(true, 0f, 0f, 3f, true);
                }
            }
            else
            {
                if (LerperForAllTabs.TargetValue != -1f)
                {
                    LerperForAllTabs.SetLerp(false, 0f, -1f, 3f, true);
                }

                if (Instant)
                {
                    LerperForAllTabs.SetLerp(true, -1f, -1f, 3f, true);
                }
            }

            // A zero-time update refreshes Value at once, so an instant change shows in this
            // frame's draw.
            LerperForAllTabs.UpdateLerpHandler(0f);
        }


        /// <summary>
        /// Deselects all buttons with a second argument of false, the same call used when the open
        /// tab is closed by a tap.
        /// </summary>
        public void ResetOnAutoExit()
        {
            for (int i = 0; i < tabbuttons.Length; i++)
            {
                tabbuttons[i].SelectThisButton(false, false);
            }
        }

        public void SwitchedTab(TABTYPE tabtype)
        {
            uiframBG.OpenNewTab(tabtype);
        }

        /// <summary>
        /// Everything is skipped while candidate selection is active, which returns NothingPressed.
        /// </summary>
        public TABTYPE UpdateTabManager(Player player, float DeltaTime)
        {
            TABTYPE TabPressed;
            TabPressed = TABTYPE.NothingPressed;
            if (!MainCandidateSelect.CandidateelectionManager.Active)
            {
                if (Gameflags.SetUpTabButtons_Enabled)
                {
                    for (int i = 0; i < tabbuttons.Length; i++)
                    {
                        tabbuttons[i].CheckEnabledAgainstGameFlags();
                    }

                    Gameflags.SetUpTabButtons_Enabled = false;
                }

                if (SwitchAscencionTabIconNow)
                {
                    for (int i = 0; i < tabbuttons.Length; i++)
                    {
                        if (tabbuttons[i].tabtype == TABTYPE.Ascend_DoLandslide)
                        {
                            // The uint cast makes any nonzero job, negative ones included, count
                            // as greater than 0, the same as the != 0 test in TabButtonIcon's
                            // constructor.
                            tabbuttons[i].SwitchAscensionIcon((uint)player.jobstatus.GetCurrentJob(true) > 0);
                        }
                    }
                }

                // The lerp advances before the buttons update, so the Value == 0 check below sees
                // this frame's slide position.
                LerperForAllTabs.UpdateLerpHandler(DeltaTime);

                if (ForceReset)
                {
                    ForceReset = false;
                    ResetOnAutoExit();
                }

                for (int i = 0; i < tabbuttons.Length; i++)
                {
                    // The last argument is true only when the lerp sits exactly at 0, that is when
                    // the tabs are fully slid in.
                    if (tabbuttons[i].UpdateTabButton(Vector2.Zero, player, DeltaTime, i, LerperForAllTabs.Value == 0f))
                    {
                        // Only the first pressed button in index order is acted on each frame.
                        if (TabPressed == TABTYPE.NothingPressed)
                        {
                            // Pressing a closed tab deselects the others (second argument true)
                            // and selects it. Pressing the open tab plays the back sound and
                            // deselects all (second argument false).
                            if (!tabbuttons[i].IsSelected)
                            {
                                for (int j = 0; j < tabbuttons.Length; j++)
                                {
                                    if (j != i)
                                    {
                                        tabbuttons[j].SelectThisButton(false, true);
                                    }
                                }

                                tabbuttons[i].SelectThisButton(true, false);

                                TabPressed = tabbuttons[i].tabtype;
                            }
                            else
                            {
                                SoundEffectsManager.PlaySpecificSound(SoundEffectType.BTN_SmallBack);
                                for (int j = 0; j < tabbuttons.Length; j++)
                                {
                                    tabbuttons[j].SelectThisButton(false, false);
                                }

                                TabPressed = TABTYPE.None;
                            }
                        }
                    }
                }

                // A back tap closes the open tab only when the mobile offset is active, and the
                // tap is consumed so nothing else handles it.
                if (TabPressed == TABTYPE.NothingPressed)
                {
                    if (MobileUIHeightManager.OffsetIsActive)
                    {
                        if (player.inputmap.BackTapped)
                        {
                            TabPressed = TABTYPE.None;
                            player.inputmap.BackTapped = false;
                            for (int i = 0; i < tabbuttons.Length; i++)
                            {
                                tabbuttons[i].SelectThisButton(false, false);
                            }
                        }
                    }
                }
            }
            return TabPressed;
        }

        public void PreDrawTabManager()
        {
            uiframBG.DrawUIFrameBackground();
        }
        /// <summary>
        /// Layers, bottom to top: black mask (portrait), buttons offset by the slide, frame
        /// background (landscape), then the mask strip. In portrait the frame background is drawn
        /// only through PreDrawTabManager.
        /// </summary>
        public void DrawTabManager()
        {
            // Same enabled re-check as in the update, so a draw that runs first still sees current
            // flags.
            if (Gameflags.SetUpTabButtons_Enabled)
            {
                for (int i = 0; i < tabbuttons.Length; i++)
                {
                    tabbuttons[i].CheckEnabledAgainstGameFlags();
                }

                Gameflags.SetUpTabButtons_Enabled = false;
            }

            tabbuttonmask.PreDrawTabMask();
            float dir;

            // Hidden tabs slide left in landscape and down in portrait. With Value -1, the offset
            // is -TabSize in landscape and, since dir is -1, +TabSize in portrait.
            dir = 1f;
            if (!GalvoVio.Orientation.IsLandscape)
            {
                dir = -1f;
            }

            for (int i = 0; i < tabbuttons.Length; i++)
            {
                tabbuttons[i].DrawTabButton(TabSize * (dir * LerperForAllTabs.Value));
            }

            if (Orientation.IsLandscape)
            {
                uiframBG.DrawUIFrameBackground();
            }

            tabbuttonmask.DrawTabMask();
        }

        /// <summary>
        /// Needs at least one button, since the mask position and TabSize come from button 0.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            Gameflags.SetUpTabButtons_Enabled = true;
            // Publishes the strip thickness from TabButtonBG.GetSizeOfBox to
            // MobileUIHeightManager.
            MobileUIHeightManager.TabButtonsMaskValue = TabButtonParts.TabButtonBG.GetSizeOfBox();
            for (int i = 0; i < tabbuttons.Length; i++)
            {
                tabbuttons[i].SetPositionsOnRotate();
            }

            tabbuttonmask.SetPositionOnRotate(tabbuttons[0].vLocation);
            // Example: a landscape core scale of (3.8, 76) on a 20 by 1 rect gives (76, 76), and
            // zeroing Y leaves (76, 0).
            TabSize = tabbuttons[0].tab_bg.CoreScale;
            TabSize.X *= tabbuttons[0].tab_bg.Core.DrawRect.Width;
            TabSize.Y *= tabbuttons[0].tab_bg.Core.DrawRect.Height;

            if (Orientation.IsLandscape)
            {
                TabSize.Y = 0f;
            }
            else
            {
                TabSize.X = 0f;
            }
        }
    }
#endregion

#region TabMask
    class TabMask : GameObject
    {
        internal static float HeightOfBar = 24f;
        Vector2 Basevscale = new Vector2(1024, 6);
        Vector2 vScale;

        GameObject BlackMask;
        Vector2 BlackMaskScale;
        /// <summary>
        /// Starts with the portrait strip; SetPositionOnRotate replaces it for each orientation.
        /// </summary>
        public TabMask()
        {
            DrawRect = new Rectangle(50, 27, 1, 4);
            SetDrawOriginToPoint(DrawOriginPosition.CentreBottom);
            BlackMask = new GameObject();
            BlackMask.DrawRect = Game1.WHitePixelRect;
            BlackMask.SetDrawOriginToPoint(DrawOriginPosition.CentreTop);
            BlackMask.SetAllColours(0, 0, 0);
        }

        public void UpdateTabMask()
        {
        }

        /// <summary>
        /// Portrait only: draws the black mask hanging below the bottom of the reference screen,
        /// placed relative to MainScreenOffset.
        /// </summary>
        public void PreDrawTabMask()
        {
            if (!Orientation.IsLandscape)
            {
                Vector2 bmscale;

                bmscale = Vector2.One;

                // When the world is scaled down, the mask grows taller: a Z of 0.8 gives a height
                // factor of 1 + 0.2 = 1.2.
                if (Galvovio.WorldOriginandScale.Z != 1f)
                {
                    bmscale.Y *= 1f + (1f - Galvovio.WorldOriginandScale.Z);
                }

                BlackMask.Draw(
                    AssetContainer.pointspritebatch,
                    AssetContainer.SpriteSheet,
                    MobileUIHeightManager.MainScreenOffset,
                    BlackMaskScale * bmscale);
            }
        }

        public void DrawTabMask()
        {
            Draw(AssetContainer.pointspritebatch,
                AssetContainer.UISheet,
                MobileUIHeightManager.MainScreenOffset,
                vScale);
        }

        public void SetPositionOnRotate(Microsoft.Xna.Framework.Vector2 Position)
        {
            // Portrait scale comes from the rotation helper, with Y then stretched by the screen
            // ratio; landscape overwrites it below.
            vScale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(Basevscale, true, false, true);
            vScale.Y *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
            vLocation = new Vector2(
                512f,
                Galvovio.ReferenceScreenRes.Y);

            BlackMaskScale = new Vector2(1024, 25);
            BlackMaskScale.Y *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
            // The mask copies the portrait position before the branch; landscape never draws it.
            BlackMask.vLocation = vLocation;

            // Landscape strip: a 3 by 1 rect scaled to 6 by 768, anchored by its top-right corner
            // at (0, 0).
            if (Orientation.IsLandscape)
            {
                DrawRect = new Rectangle(50, 47, 3, 1);
                vScale = new Vector2(6, 768);
                SetDrawOriginToPoint(DrawOriginPosition.TopRight);
                vLocation = new Vector2(0, 0);
            }
            else
            {
                Basevscale = new Vector2(1024, 6);
                DrawRect = new Rectangle(50, 27, 1, 4);
                SetDrawOriginToPoint(DrawOriginPosition.CentreBottom);
                vLocation = new Vector2(512f, Galvovio.ReferenceScreenRes.Y);
            }
        }
    }
#endregion
}
#endregion
