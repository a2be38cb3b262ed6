/*
 * Builds the visuals and hit testing for one tab button: a three-piece background and an icon, all
 * cut from rectangles on the UI sheet. TabButtonBG picks its slot from the tab type's index in a
 * run of six slots. In portrait the slots run along the bottom edge; in landscape they run down a
 * column at X 0. It reports mouse hover and the first touch tap inside its core. TabButtonIcon
 * centres itself on that core and draws a selection glow, a tap-reminder flash, an ascend-ready
 * flash and a hover highlight over the base sprite. The icon's SetPositionsOnRotate takes a core
 * scale and rect, which match the background only after the background's own SetPositionsOnRotate
 * has run.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using CampaignClicker.Audio;
using CampaignClicker.GameWindow.Flash;
using CampaignClicker.GameWindow.PrestigeBitChange;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.GenericUI;
using CampaignClicker.UIWindow.GlobalVotes;
using CampaignClicker.UIWindow.NumberPower;
using CampaignClicker.UIWindow.Trophies;
using GalvoVio;
using GalvoVio.Animation;
using GalvoVio.Clickables;
using GalvoVio.Objects;
using GalvoVio.Rendering;
namespace CampaignClicker.UIWindow.Tabs.TabButtonParts
{
#region TabButtonBG
    //this class only has the BG visual information for the tab button
    class TabButtonBG : GalvoVio.GameObject
    {
        /// <summary>
        /// Stretched middle piece; its DrawRect size times CoreScale gives both the drawn box and
        /// the hit box.
        /// </summary>
        public GameObject Core;
        GameObject Edge_Left_Or_Top;
        GameObject EdgeRight_Or_Bottom;

        /// <summary>
        /// Width of the landscape rects on the UI sheet. SetPositionsOnRotate divides the wanted
        /// length by it so that the 20-wide core spans that length.
        /// </summary>
        internal static int XWidthOfRect_Landscape = 20;
        /// <summary>
        /// Height of the portrait rects on the UI sheet, also used by GetSizeOfBox.
        /// </summary>
        internal static int YHeightOfRect_Portrait = 20;

        /// <summary>
        /// Per-axis stretch of Core, set in SetPositionsOnRotate and read by TabManager to size the
        /// slide-out offset.
        /// </summary>
        public Vector2 CoreScale;

        TABTYPE tabtype;

        /// <summary>
        /// Created the first time this tab is flagged for the tap reminder and then kept; drawing
        /// skips it while it is still null.
        /// </summary>
        CampaignClicker.GenericUI.TapReminder tapreminder;

        /// <summary>
        /// Offset from the slot position to the centre of the hit box: half the core's drawn size
        /// along one axis, because the core is anchored at an edge and not at its middle.
        /// </summary>
        Vector2 CollisionOfset;

        public TabButtonBG(TABTYPE _tabtype)
        {
            Edge_Left_Or_Top = new GalvoVio.GameObject();
            EdgeRight_Or_Bottom = new GalvoVio.GameObject();
            Core = new GalvoVio.GameObject();
            tabtype = _tabtype;
        }

        /// <summary>
        /// Returns true when the first touch tap of this frame lands inside the core; hover goes
        /// out through MouseIsOver instead. Colour blends advance first, so selection fades keep
        /// running while input is blocked.
        /// </summary>
        public bool UpdateTabButtonBG(Vector2 Location, Player player, float DeltaTime, int Index, ref bool MouseIsOver)
        {
            bool fPressed = false;

            Core.UpdateColours(DeltaTime);
            Edge_Left_Or_Top.UpdateColours(DeltaTime);
            EdgeRight_Or_Bottom.UpdateColours(DeltaTime);

            // Location is a copy, so adding this slot's offset leaves the caller's vector
            // unchanged.
            Location += vLocation;

            // While a text pop-up is open, neither hover nor taps are tested, so a tap on the
            // pop-up cannot also switch tabs.
            if (!TextPopUpManager.GetPopUpIsActive())
            {
                // MouseIsOver is written only here. When hover is unavailable or a pop-up is open,
                // it keeps whatever value the caller passed in.
                if (Gameflags.HasMouseOver)
                {
                    MouseIsOver = MathStuff.CheckPointCollision(true, CollisionOfset + Location, 1f, CoreScale.X * Core.DrawRect.Width, CoreScale.Y * Core.DrawRect.Height, player.inputmap.MousePosition);
                }

                // A first-touch X of zero or less counts as no tap this frame, so a tap exactly on
                // the left screen edge is ignored.
                if (player.player.touchinput.MultiTouchTapArray[0].X > 0f)
                {
                    fPressed = MathStuff.CheckPointCollision(true, CollisionOfset + Location, 1f, CoreScale.X * Core.DrawRect.Width, CoreScale.Y * Core.DrawRect.Height, player.player.touchinput.MultiTouchTapArray[0]);
                }
            }

            if (Gameflags.ShowingArrowOnTab)
            {
                if (Gameflags.tabtoshowremindertapOver == this.tabtype)
                {
                    if (tapreminder == null)
                    {
                        tapreminder = new CampaignClicker.GenericUI.TapReminder(false, false, false);
                        tapreminder.SetPositionsOnRotate();
                    }

                    tapreminder.UpdateTapReminder(DeltaTime, null);
                }
            }

            return fPressed;
        }

        /// <summary>
        /// Draws at the parent location plus this slot. It needs the same Location as the update
        /// call so that the drawn tab lines up with its hit box.
        /// </summary>
        public void DrawTabButtonBG(Vector2 Location)
        {
            Location += vLocation;

            // Core first, then both edges over it; only the core is stretched by CoreScale, and
            // the edges use their own scale.
            Core.Draw(AssetContainer.pointspritebatch, AssetContainer.UISheet, Location, CoreScale);
            EdgeRight_Or_Bottom.Draw(AssetContainer.pointspritebatch, AssetContainer.UISheet, Location);
            Edge_Left_Or_Top.Draw(AssetContainer.pointspritebatch, AssetContainer.UISheet, Location);

            if (Gameflags.ShowingArrowOnTab)
            {
                if (Gameflags.tabtoshowremindertapOver == this.tabtype)
                {
                    // The reminder is hidden only when the mobile offset is active and this tab is
                    // the one on display.
                    if (!MobileUIHeightManager.OffsetIsActive ||
                        UIStateHandler.CurrentDisplayedtabtype != tabtype)
                    {
                        if (tapreminder != null)
                        {
                            // Lifts the reminder 60 units above the slot; Location is local, so
                            // the change does not reach later draws.
                            Location.Y -= 60f;
                            tapreminder.vLocation = Location;
                            tapreminder.DrawTapReminder(AssetContainer.pointspritebatch);
                        }
                    }
                }
            }
        }

#region Setting Up & Positions

        /// <summary>
        /// Replaces all three pieces with fresh objects, dropping any colour blend in progress,
        /// then recomputes rects and positions.
        /// </summary>
        void SetUp()
        {
            Edge_Left_Or_Top = new GalvoVio.GameObject();
            EdgeRight_Or_Bottom = new GalvoVio.GameObject();
            Core = new GalvoVio.GameObject();

            SetPositionsOnRotate();
        }

        /// <summary>
        /// Selected blends all three pieces to 1 with a blend time of 0. Unselected blends them to
        /// 0.7 over TabButton.BlendTimeFporButtoneFadeOut, so only deselection takes time.
        /// </summary>
        public void SelectThisButton(bool IsSelected)
        {
            Vector3 AlphaToBlendTo;

            AlphaToBlendTo = Vector3.One;

            float BlendTime;
            BlendTime = 0f;

            if (!IsSelected)
            {
                AlphaToBlendTo = new Vector3(0.7f, 0.7f, 0.7f);

                BlendTime = TabButton.BlendTimeFporButtoneFadeOut;
            }

            Edge_Left_Or_Top.SetColours(true, BlendTime, 0f, 0f, 0f, AlphaToBlendTo.X, AlphaToBlendTo.Y, AlphaToBlendTo.Z);
            EdgeRight_Or_Bottom.SetColours(true, BlendTime, 0f, 0f, 0f, AlphaToBlendTo.X, AlphaToBlendTo.Y, AlphaToBlendTo.Z);
            Core.SetColours(true, BlendTime, 0f, 0f, 0f, AlphaToBlendTo.X, AlphaToBlendTo.Y, AlphaToBlendTo.Z);
        }

        /// <summary>
        /// Six equal slots split the reference screen width in portrait or its height in landscape.
        /// This tab takes slot (int)tabtype, so tab type values are expected to run from 0 to 5.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            // Rects must be set first because CollisionOfset below reads Core.DrawRect, whose size
            // depends on orientation (20 by 1 in landscape, 1 by 20 in portrait).
            SetUpDrawRects();

            float scale;

            scale = OrientationMath.GetScaleToMatchRotation(4f);

            float Distansceperbutton;
            Distansceperbutton = Galvovio.ReferenceScreenRes.X / 6f;

            float EdgeHeight;
            // Combined allowance of 20 units for the two edge pieces, taken out of the slot before
            // the core is sized.
            EdgeHeight = 10 + 10;

            Edge_Left_Or_Top.scale = scale;
            EdgeRight_Or_Bottom.scale = scale;

            if (Orientation.IsLandscape)
            {
                Distansceperbutton = Galvovio.ReferenceScreenRes.Y / 6f;
                vLocation.X = 0;
                // Centre of the slot: with a slot of 100, tab index 2 sits at 2 × 100 + 50 = 250.
                vLocation.Y = ((int)(tabtype) * Distansceperbutton) + (Distansceperbutton * 0.5f);

                float Length;
                // Leaves 24 units of the slot for edges and gaps. A slot of 100 gives Length 76,
                // so CoreScale starts as (76 / 20, 76) = (3.8, 76), and the 20 by 1 core covers 76
                // by 76 before the Y adjustment.
                Length = Distansceperbutton - EdgeHeight - 4;

                CoreScale = new Vector2(Length / (float)XWidthOfRect_Landscape, Length);
                CoreScale.Y = OrientationMath.GetScaleToMatchRotation(CoreScale.Y);

                // The core's origin is on its left edge, so the hit box centre lies half the core
                // width to the right of the slot.
                CollisionOfset = new Vector2(CoreScale.X * Core.DrawRect.Width * 0.5f,0f);
                // Edges sit 10 units in from each end of the slot and are scaled by CoreScale.X,
                // so their 20-wide rects match the core's width.
                Edge_Left_Or_Top.vLocation = new Vector2(0, -Distansceperbutton * 0.5f) + new Vector2(0, EdgeHeight * 0.5f);
                EdgeRight_Or_Bottom.vLocation = new Vector2(0, Distansceperbutton * 0.5f) - new Vector2(0, EdgeHeight * 0.5f);
                EdgeRight_Or_Bottom.scale = CoreScale.X;
                Edge_Left_Or_Top.scale = CoreScale.X;
            }
            else
            {
                // Portrait slots run along the x axis and sit on the bottom of the reference
                // screen.
                vLocation.X = ((int)(tabtype) * Distansceperbutton) + (Distansceperbutton * 0.5f);
                vLocation.Y = Galvovio.ReferenceScreenRes.Y;

                float Length;
                // Portrait leaves 50 units of each slot for edges and gaps; a slot of 100 gives a
                // core 50 wide, since the core rect is 1 pixel wide and CoreScale.X is the width
                // itself.
                Length = Distansceperbutton - (EdgeHeight + 30);

                CoreScale.Y = OrientationMath.GetScaleToMatchRotation(scale, true);
                CoreScale.X = Length;

                // Hit box centre is half the core height above the slot position.
                CollisionOfset = new Vector2(0f, CoreScale.Y * Core.DrawRect.Height * -0.5f);
                // Edges sit 5 units in from each end of the slot (a quarter of EdgeHeight) and
                // share one scale.
                Edge_Left_Or_Top.vLocation = new Vector2(-Distansceperbutton * 0.5f, 0) + new Vector2(EdgeHeight * 0.25f, 0);
                EdgeRight_Or_Bottom.vLocation = new Vector2(Distansceperbutton * 0.5f, 0) - new Vector2(EdgeHeight * 0.25f, 0);
                EdgeRight_Or_Bottom.scale = CoreScale.Y * Galvovio.ScreenRatioUpwardsMultiplier.Y;

                Edge_Left_Or_Top.scale = EdgeRight_Or_Bottom.scale;
            }

            // Keeps an existing reminder in step with the new orientation.
            if (tapreminder != null)
            {
                tapreminder.SetPositionsOnRotate();
            }
        }

        /// <summary>
        /// Thickness of the tab strip for the current orientation: X in landscape, Y in portrait,
        /// with the other component left at 0. With a rotation scale s, landscape gives (20s, 0).
        /// </summary>
        internal static Vector2 GetSizeOfBox()
        {
            float scale;
            scale = OrientationMath.GetScaleToMatchRotation(4f);

            Vector2 SizeOfBox;
            SizeOfBox = Vector2.Zero;

            if (Orientation.IsLandscape)
            {
                SizeOfBox.X = TabButtonBG.XWidthOfRect_Landscape * scale;
            }
            else
            {
                SizeOfBox.Y = TabButtonBG.YHeightOfRect_Portrait * scale * Galvovio.ScreenRationReductionMultiplier.Y;
            }

            return SizeOfBox;
        }

        /// <summary>
        /// Base X and size depend on orientation; a row is then chosen per tab type. In landscape
        /// the core sits at row + 6 and the bottom edge at row + 17, while in portrait the three
        /// pieces share a row at X 0, 6 and 17. A tab type with no case keeps the base rects.
        /// </summary>
        private void SetUpDrawRects()
        {
            if (Orientation.IsLandscape)
            {
                Core.DrawRect = new Rectangle(21, 6, TabButtonBG.XWidthOfRect_Landscape, 1);
                Edge_Left_Or_Top.DrawRect = new Rectangle(21, 0, TabButtonBG.XWidthOfRect_Landscape, 3);
                EdgeRight_Or_Bottom.DrawRect = new Rectangle(21, 0, TabButtonBG.XWidthOfRect_Landscape, 3);
                
                Core.DrawOrigin = new Vector2(0, 0.5f);
                Edge_Left_Or_Top.SetDrawOriginToPoint(DrawOriginPosition.TopLeft);
                EdgeRight_Or_Bottom.SetDrawOriginToPoint(DrawOriginPosition.BottomLeft);
            }
            else
            {
                Core.DrawRect = new Rectangle(6, 0, 1, TabButtonBG.YHeightOfRect_Portrait);
                Edge_Left_Or_Top.DrawRect = new Rectangle(0, 0, 3, TabButtonBG.YHeightOfRect_Portrait);
                EdgeRight_Or_Bottom.DrawRect = new Rectangle(17, 17, 3, TabButtonBG.YHeightOfRect_Portrait);

                Core.SetDrawOriginToPoint(DrawOriginPosition.CentreTop);
                Edge_Left_Or_Top.SetDrawOriginToPoint(DrawOriginPosition.BottomLeft);
                EdgeRight_Or_Bottom.SetDrawOriginToPoint(DrawOriginPosition.BottomRight);
            }

            // Rows step by 21 on the sheet in the order Buildings, Upgrades,
            // GlobalVotes_MultiplayerStatus, Ascend_DoLandslide, Options, Trophies.
            switch (tabtype)
            {
                case TABTYPE.Buildings:
                    if (Orientation.IsLandscape)
                    {
                        Core.DrawRect.Y = 6;
                        Edge_Left_Or_Top.DrawRect.Y = 0;
                        EdgeRight_Or_Bottom.DrawRect.Y = 17;
                    }
                    else
                    {
                        Core.DrawRect.Y = 0;
                        Edge_Left_Or_Top.DrawRect.Y = 0;
                        EdgeRight_Or_Bottom.DrawRect.Y = 0;
                    }
                    break;

                case TABTYPE.Upgrades:
                    if (Orientation.IsLandscape)
                    {
                        Core.DrawRect.Y = 27;
                        Edge_Left_Or_Top.DrawRect.Y = 21;
                        EdgeRight_Or_Bottom.DrawRect.Y = 38;
                    }
                    else
                    {
                        Core.DrawRect.Y = 21;
                        Edge_Left_Or_Top.DrawRect.Y = 21;
                        EdgeRight_Or_Bottom.DrawRect.Y = 21;
                    }
                    break;

                case TABTYPE.Ascend_DoLandslide:
                    if (Orientation.IsLandscape)
                    {
                        Core.DrawRect.Y = 69;
                        Edge_Left_Or_Top.DrawRect.Y = 63;
                        EdgeRight_Or_Bottom.DrawRect.Y = 80;
                    }
                    else
                    {
                        Core.DrawRect.Y = 63;
                        Edge_Left_Or_Top.DrawRect.Y = 63;
                        EdgeRight_Or_Bottom.DrawRect.Y = 63;
                    }
                    break;

                case TABTYPE.GlobalVotes_MultiplayerStatus:
                    if (Orientation.IsLandscape)
                    {
                        Core.DrawRect.Y = 48;
                        Edge_Left_Or_Top.DrawRect.Y = 42;
                        EdgeRight_Or_Bottom.DrawRect.Y = 59;
                    }
                    else
                    {
                        Core.DrawRect.Y = 42;
                        Edge_Left_Or_Top.DrawRect.Y = 42;
                        EdgeRight_Or_Bottom.DrawRect.Y = 42;
                    }
                    break;

                case TABTYPE.Options:
                    if (Orientation.IsLandscape)
                    {
                        Core.DrawRect.Y = 90;
                        Edge_Left_Or_Top.DrawRect.Y = 84;
                        EdgeRight_Or_Bottom.DrawRect.Y = 101;
                    }
                    else
                    {
                        Core.DrawRect.Y = 84;
                        Edge_Left_Or_Top.DrawRect.Y = 84;
                        EdgeRight_Or_Bottom.DrawRect.Y = 84;
                    }
                    break;

                case TABTYPE.Trophies:
                    if (Orientation.IsLandscape)
                    {
                        Core.DrawRect.Y = 111;
                        Edge_Left_Or_Top.DrawRect.Y = 105;
                        EdgeRight_Or_Bottom.DrawRect.Y = 122;
                    }
                    else
                    {
                        Core.DrawRect.Y = 105;
                        Edge_Left_Or_Top.DrawRect.Y = 105;
                        EdgeRight_Or_Bottom.DrawRect.Y = 105;
                    }
                    break;
            }
        }
#endregion
    }
#endregion

#region TabButtonIcon

    //this class only has the icon class in it, no tab background class. (hilite and outline)
    class TabButtonIcon : GalvoVio.GameObject
    {
        private TABTYPE _tabtype;
        /// <summary>
        /// Selected-frame copy of the icon drawn over the base. It is shown through SetSelected and
        /// also reused for the reminder pulse and the hover highlight.
        /// </summary>
        private GalvoVio.GameObject SecondaryGlowIcon;
        /// <summary>
        /// White rect drawn over the icon while the mouse is over the tab.
        /// </summary>
        private Rectangle MouseOverRectagle;

        /// <summary>
        /// Static, so all icons share one flash object; each Ascend_DoLandslide icon that is
        /// constructed replaces it.
        /// </summary>
        private static GalvoVio.GameObject FlashingForAscendReady;
        /// <summary>
        /// Set on each update, and only for the Ascend_DoLandslide tab.
        /// </summary>
        private bool WillDrawAscendShortCut;

        /// <summary>
        /// The base sprite takes the unselected frame from GetRect, and the glow takes the selected
        /// frame with the base's centred origin.
        /// </summary>
        public TabButtonIcon(TABTYPE type, Player player)
        {
            bool GetAscendedSprite;
            GetAscendedSprite = false;

            if (type == TABTYPE.Ascend_DoLandslide)
            {
                // Any nonzero current job sets GetAscendedSprite, which is passed on to GetRect.
                if (player.jobstatus.GetCurrentJob(true) != 0)
                {
                    GetAscendedSprite = true;
                }
            }

            _tabtype = type;

            DrawRect = GetRect(false, type, GetAscendedSprite);
            SetDrawOriginToCentre();


            SecondaryGlowIcon = new GalvoVio.GameObject();
            SecondaryGlowIcon.DrawRect = GetRect(true, type, GetAscendedSprite);

            MouseOverRectagle = GetRect(true, type, false, true);


            // The glow starts invisible until SetSelected shows it.
            SecondaryGlowIcon.SetAlpha(0f);
            SecondaryGlowIcon.DrawOrigin = DrawOrigin;

            WillDrawAscendShortCut = false;
            if (_tabtype == TABTYPE.Ascend_DoLandslide)
            {
                // Only the ascend tab creates the flash, so only its update and draw touch it.
                FlashingForAscendReady = new GalvoVio.GameObject();
                FlashingForAscendReady.DrawRect = new Rectangle(287, 80, 30, 33);
                FlashingForAscendReady.SetDrawOriginToCentre();
            }
        }

        public void SwitchAscensionIcon(bool GetAscended, TABTYPE type)
        {
            DrawRect = GetRect(false, type, GetAscended);
            SecondaryGlowIcon.DrawRect = GetRect(true, type, GetAscended);

            MouseOverRectagle = GetRect(true, type, GetAscended, true);
        }

        /// <summary>
        /// Advances the glow's fade. For the ascend tab, the flash is drawn and its alpha cycled
        /// only while LandslideProgress is at least 100; below that it stops being drawn on the
        /// next frame.
        /// </summary>
        public void UpdateTabButtonIcon(float DeltaTime, Player player)
        {
            SecondaryGlowIcon.UpdateColours(DeltaTime);

            if (_tabtype == TABTYPE.Ascend_DoLandslide)
            {
                WillDrawAscendShortCut = false;
                if (player.livestats.LandslideProgress >= 100f)
                {
                    WillDrawAscendShortCut = true;
                    FlashingForAscendReady.AlphaCycle(0.5f, 0.9f, 0.6f);
                    FlashingForAscendReady.UpdateColours(DeltaTime);
                }
            }
        }

        /// <summary>
        /// Selecting makes the glow opaque and white at once. Deselecting fades its alpha toward 0
        /// over TabButton.BlendTimeFporButtoneFadeOut, matching the background's fade.
        /// </summary>
        public void SetSelected(bool IsSelected)
        {
            if (IsSelected)
            {
                SecondaryGlowIcon.SetAlpha(1f);
                SecondaryGlowIcon.SetAllColours(1f, 1f, 1f);
            }
            else
            {
                SecondaryGlowIcon.SetAlpha(true, TabButton.BlendTimeFporButtoneFadeOut, 1f, 0f);
            }
        }

        /// <summary>
        /// Draw order is base icon, glow, reminder pulse, ascend flash, then hover highlight, each
        /// on top of the last. All except the base are placed at LocationOfButton plus the offset
        /// from SetPositionsOnRotate.
        /// </summary>
        public void DrawTabButtonIcon(Vector2 LocationOfButton, bool MouseIsOver)
        {
            Draw(AssetContainer.spriteBatch,AssetContainer.UISheet, LocationOfButton);

            SecondaryGlowIcon.Draw(AssetContainer.spriteBatch, AssetContainer.UISheet, LocationOfButton + vLocation);

            if (Gameflags.ShowingArrowOnTab)
            {
                if (Gameflags.tabtoshowremindertapOver == this._tabtype)
                {
                    // Second glow pass whose alpha follows the shared fast flasher at half
                    // strength, so the reminded tab pulses.
                    SecondaryGlowIcon.Draw(AssetContainer.spriteBatch, AssetContainer.UISheet,
                        LocationOfButton + vLocation,
                        SecondaryGlowIcon.scale, 0f, true, SecondaryGlowIcon.DrawRect, FlashingAlpha.Fast.fAlpha * 0.5f, SecondaryGlowIcon.GetColour());
                }
            }

            if (WillDrawAscendShortCut)
            {
                // Matches the flash to this icon's current scale before drawing.
                FlashingForAscendReady.scale = scale;
                FlashingForAscendReady.Draw(
                    AssetContainer.spriteBatch, AssetContainer.UISheet,
                    LocationOfButton + vLocation,
                    FlashingForAscendReady.scale,
                    0f,
                    true,
                    FlashingForAscendReady.DrawRect,
                    FlashingForAscendReady.fAlpha, FlashingForAscendReady.GetColour());
            }

            // Hover draws the white rect at 0.8 alpha in plain white, whatever the glow's own
            // colour and fade are.
            if (MouseIsOver)
            {
                SecondaryGlowIcon.Draw(AssetContainer.spriteBatch, AssetContainer.UISheet,
                    LocationOfButton + vLocation,
                    SecondaryGlowIcon.scale, 0f, true,
                    MouseOverRectagle,
                    0.8f,
                    Microsoft.Xna.Framework.Color.White);
            }
        }

        /// <summary>
        /// Centres the icon on the core with the same half-size offset as the background's hit box:
        /// half the core width to the right in landscape, half its height up in portrait. Pass the
        /// background's CoreScale and Core.DrawRect after that background has been laid out.
        /// </summary>
        public void SetPositionsOnRotate(Vector2 CoreScale, Rectangle CorDrawRect)
        {
            if (Orientation.IsLandscape)
            {
                vLocation = new Vector2(CoreScale.X * CorDrawRect.Width * 0.5f, 0f);
            }
            else
            {
                vLocation = new Vector2(0f, -CoreScale.Y * CorDrawRect.Height * 0.5f);
            }

            scale = OrientationMath.GetScaleToMatchRotation(1);

            SecondaryGlowIcon.scale = scale;
        }

        /// <summary>
        /// The result depends on tabtype, GetWhiteRect and Selected; an unlisted type yields a 1 by
        /// 1 rect at the origin. Unselected frames sit one pixel to the right of the selected
        /// frame.
        /// </summary>
        Rectangle GetRect(bool Selected, TABTYPE tabtype, bool GetAscension, bool GetWhiteRect = false)
        {
            Rectangle ret;
            ret = new Rectangle(0, 0, 1, 1);

            switch (tabtype)
            {
                case TABTYPE.Buildings:
                    ret = new Rectangle(325, 0, 46, 36);

                    if (GetWhiteRect)
                    {
                        ret = new Rectangle(119, 299, 46, 36);
                    }
                    break;
                case TABTYPE.Ascend_DoLandslide:
                    ret = new Rectangle(101, 37, 30, 44);

                    if (GetWhiteRect)
                    {
                        ret = new Rectangle(0, 337, 30, 44);
                    }
                    break;
                case TABTYPE.Upgrades:
                    ret = new Rectangle(331, 37, 39, 42);

                    if (GetWhiteRect)
                    {
                        ret = new Rectangle(124, 336, 39, 42);
                    }
                    break;
                case TABTYPE.GlobalVotes_MultiplayerStatus:
                    ret = new Rectangle(179, 0, 28, 45);

                    if (GetWhiteRect)
                    {
                        ret = new Rectangle(39, 298, 28, 45);
                    }
                    break;
                case TABTYPE.Trophies:
                    ret = new Rectangle(257, 44, 36, 35);

                    if (GetWhiteRect)
                    {
                        ret = new Rectangle(87, 343, 36, 35);
                    }
                    break;
                case TABTYPE.Options:
                    ret = new Rectangle(237, 0, 43, 43);

                    if (GetWhiteRect)
                    {
                        ret = new Rectangle(68, 299, 43, 43);
                    }
                    break;
            }

            // Example: Buildings selected is (325, 0, 46, 36); unselected moves X by 46 + 1 to
            // 372. White rects shift the same way when Selected is false.
            if (!Selected)
            {
                ret.X += ret.Width + 1;
            }

            return ret;
        }
    }
#endregion
}
namespace CampaignClicker.UIWindow.Options
{
    /// <summary>
    /// The constructor, update and draw methods all have empty bodies, so calling them changes
    /// nothing.
    /// </summary>
    class DebugPanel
    {
        float timer;
        int TextIndex;
        string[] TheseStrings;
        public DebugPanel(Player player)
        {
        }

        public void UpdateDebugPanel(float DeltaTime)
        {

        }

        public void DrawDebugPanel()
        {

        }
    }
}
