/*
 * A single tab in the UI tab strip, built from a background and an icon, that tracks its selected,
 * disabled and "super-deselected" states and reports each frame whether it was activated. The
 * owner calls SetPositionsOnRotate after orientation changes, then UpdateTabButton each frame to
 * learn of a tap or mapped key press, then DrawTabButton. Update and draw apply the same offset
 * chain, so the hit area matches what is drawn. Selection changes go through SelectThisButton,
 * which passes them to the background and icon and starts a lerp that slides the tab by
 * SuperDeselectOffset.
 */
using CampaignClicker.Audio;
using CampaignClicker.GenericUI;
using CampaignClicker.GenericUI.InfoOverlayButton;
using CampaignClicker.Localization;
using CampaignClicker.UIWindow.Tabs.TabButtonParts;
using CampaignClicker.UIWindow.Upgrades;
using CampaignClicker.UIWindow.UpgradesTab.Icon_Data;
using CampaignClicker.UIWindow.UpgradesTab.Upgrade_Data;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Lerp;
using System;

namespace CampaignClicker.UIWindow.Tabs
{
    class TabButton : GameObject
    {
        ButtonState buttonstate;

        public TABTYPE tabtype;

        public TabButtonBG tab_bg;
        TabButtonIcon tabicon;

        public bool IsSelected;


        bool IsSuperDesected;
        LerpHandler_Float lerperforsuperdeselect;
        /// <summary>
        /// Set only in SetPositionsOnRotate, to (-30, 0) in landscape or (0, 30 times the screen
        /// ratio) in portrait; it stays zero until that call, so no slide shows before it.
        /// </summary>
        Vector2 SuperDeselectOffset;
        bool IsDisabled;
        bool MouseIsOver;
        /// <summary>
        /// Index into player.inputmap.TabPressed, which lets a mapped input activate this tab
        /// without a tap.
        /// </summary>
        int TabIndex;
        public TabButton(TABTYPE _tabtype, Player player, int  _TabIndex)
        {
            TabIndex = _TabIndex;
            if (_tabtype == TABTYPE.Ascend_DoLandslide)
            {
                IsDisabled = true;
            }
            tabtype = _tabtype;
            tab_bg = new TabButtonBG(tabtype);
            tabicon = new TabButtonIcon(tabtype, player);
            // IsSelected is forced true first so the next call sees a change and pushes the
            // deselected state into tab_bg and tabicon; if it started false that call would skip
            // them. Passing false for super-deselect leaves the lerp untouched, which matters
            // because lerperforsuperdeselect is only created on the following line.
            IsSelected = true;
            SelectThisButton(false, false);
            lerperforsuperdeselect = new LerpHandler_Float();


        }

        public void CheckEnabledAgainstGameFlags()
        {
            // Disabled tabs are neither updated nor drawn; the Ascend_DoLandslide tab starts
            // disabled until this re-reads the game flags.
            IsDisabled = !Gameflags.get_IsTabeButtonEnabled( tabtype);
        }

        public void SwitchAscensionIcon(bool GetAscended)
        {
            tabicon.SwitchAscensionIcon(GetAscended, tabtype);
        }
        public void SelectThisButton(bool _IsSelected, bool _IsSuperDesected)
        {
            // The lerp restarts only on a real change, so repeated calls with the same flag don't
            // reset the slide.
            if (IsSuperDesected != _IsSuperDesected)
            {

                IsSuperDesected = _IsSuperDesected;
                if (IsSuperDesected == true)
                {
                    // The lerp value multiplies SuperDeselectOffset in update and draw; the branch
                    // below restarts it with 0 in place of 1.
                    lerperforsuperdeselect.SetLerp(false, 0f, 1f,  3f, true);
                }
                else
                {
                    lerperforsuperdeselect.SetLerp(false, 0f, 0f,  3f, true);

                }
            }

            if (IsSelected != _IsSelected)
            {
                // The click sound plays only when the tab becomes selected, not on deselection or
                // on a repeat selection.
                if (_IsSelected == true)
                {
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.BTN_Small);
                }
                IsSelected = _IsSelected;
                tab_bg.SelectThisButton(_IsSelected);
                tabicon.SetSelected(_IsSelected);
            }
        }

        internal static float BlendTimeFporButtoneFadeOut = 0.2f;
        public bool UpdateTabButton(Vector2 Offset, Player player, float DeltaTime, int Index, bool CheckTaps)
        {
            // Cleared before the disabled check so a disabled tab never keeps a stale hover state
            // for drawing.
            MouseIsOver = false;
            if (IsDisabled)
            {
                return false;
            }

            lerperforsuperdeselect.UpdateLerpHandler(DeltaTime);

            // Example: a landscape offset of (-30, 0) with a lerp value of 0.5 shifts the tab 15
            // units left; DrawTabButton applies the identical shift.
            Offset += (SuperDeselectOffset * lerperforsuperdeselect.Value);
            Offset += MobileUIHeightManager.MainScreenOffset;

            bool TouchedTabButtonBG = tab_bg.UpdateTabButtonBG(Offset, player, DeltaTime, Index, ref MouseIsOver);
            if (TouchedTabButtonBG == true)
            {
                if (Orientation.IsLandscape == true)
                {
                    // When the tab slides left in landscape, a tap whose X lies left of
                    // MainScreenOffset.X is rejected, so only the part of the tab at or right of
                    // that line responds.
                    if (SuperDeselectOffset.X < 0)
                    {
                        if (player.player.touchinput.MultiTouchTapArray[0].X < MobileUIHeightManager.MainScreenOffset.X)
                        {
                            TouchedTabButtonBG = false;
                        }
                    }
                }

                
            }

            // The mapped input for this tab counts as a tap even when the pointer missed it.
            if(player.inputmap.TabPressed[TabIndex]==true)
            {
                TouchedTabButtonBG = true;
            }
            // CheckTaps false overrides both the tap and the mapped input, but the icon below
            // still updates.
            if (CheckTaps == false)
            {
                TouchedTabButtonBG = false;
            }
            tabicon.UpdateTabButtonIcon(DeltaTime, player);
            return TouchedTabButtonBG;
        }

        public void DrawTabButton(Vector2 Offset)
        {
            if (IsDisabled)
            {
                return;
            }



            Offset += (SuperDeselectOffset * lerperforsuperdeselect.Value);
            Offset += MobileUIHeightManager.MainScreenOffset;

            tab_bg.DrawTabButtonBG(Offset);
            tabicon.DrawTabButtonIcon(tab_bg.vLocation + Offset, MouseIsOver);
        }






        internal static string GetTABTYPEToString(TABTYPE tabtype)
        {
            // Labels come from the localization table by fixed ids; tab types not listed here keep
            // the initial empty text.
            string reto = "";
            if (tabtype == TABTYPE.Buildings)
            {
                reto = Localization.Localization.GetText(159);
            }
            else if (tabtype == TABTYPE.Upgrades)
            {
                reto = Localization.Localization.GetText(160);
            }
            else if (tabtype == TABTYPE.Ascend_DoLandslide)
            {
                reto = Localization.Localization.GetText(161);
            }

            else if (tabtype == TABTYPE.GlobalVotes_MultiplayerStatus)
            {
                reto = Localization.Localization.GetText(163);
            }
            else if (tabtype == TABTYPE.Trophies)
            {
                reto = Localization.Localization.GetText(164);
               
            }
           
            else if (tabtype == TABTYPE.Options)
            {
                reto = Localization.Localization.GetText(165);
            }


            return reto;
        }


        public void SetPositionsOnRotate()
        {
            SuperDeselectOffset = new Vector2(-30, 0);
            if (Orientation.IsLandscape == false)
            {
                SuperDeselectOffset = new Vector2(0, 30 * Galvovio.ScreenRationReductionMultiplier.Y);
            }
            // The background is repositioned first because the icon reads its new CoreScale and
            // Core.DrawRect.
            tab_bg.SetPositionsOnRotate();
            tabicon.SetPositionsOnRotate(tab_bg.CoreScale, tab_bg.Core.DrawRect);

        }
    }
}
