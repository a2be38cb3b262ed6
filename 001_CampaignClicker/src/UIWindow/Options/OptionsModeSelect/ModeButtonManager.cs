/*
 * Builds and runs the vertical list of option buttons: a Twitter toggle or Quit, music volume,
 * effects volume, about, and then either resynch achievements or, on the Steam build, a screen
 * resolution picker plus an apply button. Buttons are identified by their list index through the
 * ID fields, so the order of the Add calls in the constructor must match those fields. Two
 * counters hide trailing buttons from drawing: one hides resynch until a sign-in is seen, and the
 * other hides apply until a new resolution is picked. Update and draw shift the offset the same
 * way in landscape, so taps line up with what is drawn.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalvoVio;

using CampaignClicker;
using CampaignClicker.GenericUI;
using CampaignClicker.Localization;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using CampaignClicker.Audio;
using CampaignClicker.Achievements;

namespace CampaignClicker.UIWindow.Options.OptionsModeSelect
{
    class ModeButtonManager
    {

        List<UITextButton> textbuttons;
        /// <summary>
        /// Left at 0, the first button, which is the Twitter toggle or Quit.
        /// </summary>
        int TwiterID;
        int MusicVolID = 1;
        int SFXVolID = 2;
        int AboutID = 3;
        /// <summary>
        /// Index 4 is shared with ChangeSCreenResID. The resynch button is added only on non-Steam
        /// builds and the resolution button only on Steam, so exactly one of them sits at that
        /// index.
        /// </summary>
        int ResynchID = 4;


        int ChangeSCreenResID = 4;
        int COnfirmScreenRes = 5;
        bool StartedResynch;

        /// <summary>
        /// Set to 1 to hide the last button (resynch) while the player is not signed in on a
        /// non-Steam build; update clears it once a sign-in is seen.
        /// </summary>
        int DrawModForResynchAchievements;
        /// <summary>
        /// Set to 1 to hide the last button (apply) on Steam; it is cleared when the resolution is
        /// cycled and set again after applying.
        /// </summary>
        int DrawModForSetScreenRes;
        /// <summary>
        /// In landscape, Y replaces the incoming offset's Y and X is subtracted from its X, moving
        /// the list 1024 to the left and to Y -730.
        /// </summary>
        Vector2 ExtraOffsetForLandscape;

        /// <summary>
        /// The resolution shown on the picker, written to the player's stats only when apply is
        /// tapped.
        /// </summary>
        CampaignClicker.Steam.GFX_Resolution CurrentGFXRes;
        public ModeButtonManager(Player player) {
            StartedResynch = false;
            // Every button starts with this 22-character placeholder before SetText gives it its
            // real label.
            string Xs = "XXXXXXXXXXXXXXXXXXXXXX";


            textbuttons = new List<UITextButton>();

            CurrentGFXRes = player.playerstats.gfxRes_ForSteam;
            UITextButton button;
            float Yoff = 50+ 20f;
            float Ydist = 65;

            DrawModForResynchAchievements = 0;
            if (!player.socialmanager.GetIsSignedIn(BrasaVel.SocialManager.GetBestSocialTypeForThisPlatform()) && !FlagSettings.IsSteamVersion) {
                DrawModForResynchAchievements = 1;
            }
            if (!Gameflags.DisableTwitterForSteam) {
                button = new UITextButton(Xs, 1);
                button.SetText(GetTextForTwitterButton(player).ToUpper());
                // The Y set here is overwritten by SetPositionOnRotate at the end of the
                // constructor.
                button.vLocation = new Vector2(512, 768 + Yoff);
                textbuttons.Add(button);
                Yoff += Ydist;
            }
            else {

                button = new UITextButton(Xs, 1);
                button.SetText("QUIT");
                button.vLocation = new Vector2(512, 768 + Yoff);
                textbuttons.Add(button);
                Yoff += Ydist;
            }

            
            button = new UITextButton(Xs, 1);
            button.SetText(GetMusicVol().ToUpper(), true);
            button.vLocation = new Vector2(512, 768 + Yoff);
            textbuttons.Add(button);
            Yoff += Ydist;
            button = new UITextButton(Xs, 1);
            button.SetText(GetSFXVol().ToUpper(),true);
            button.vLocation = new Vector2(512, 768 + Yoff);
            textbuttons.Add(button);
            Yoff += Ydist;

            button = new UITextButton(Xs, 1);
            button.SetText(Localization.Localization.GetText("!", 294).ToUpper(), true);
            button.vLocation = new Vector2(512, 768 + Yoff);
            textbuttons.Add(button);

            // Non-Steam builds get resynch as the fifth button, index 4.
            if (!FlagSettings.IsSteamVersion) {
                Yoff += Ydist;
                
                button = new UITextButton(Xs, 1);
                button.SetText("RESYNCH ACHIEVEMENTS", true);
                button.vLocation = new Vector2(512, 768 + Yoff);
                textbuttons.Add(button);
            }

            DrawModForSetScreenRes = 0;
            // Steam builds put the resolution picker at index 4 and apply at index 5, with apply
            // hidden at first.
            if (FlagSettings.IsSteamVersion) {
              

                Yoff += Ydist;
                button = new UITextButton(Xs, 1);
                string CurrentScreenSetting = GetString(player.playerstats.gfxRes_ForSteam);
                  button.SetText(CurrentScreenSetting);
                button.vLocation = new Vector2(512, 768 + Yoff);
                textbuttons.Add(button);

                DrawModForSetScreenRes = 1;
                Yoff += Ydist;
                button = new UITextButton(Xs, 1);
                button.SetText("APPLY CHANGES");
                button.vLocation = new Vector2(512, 768 + Yoff);
                textbuttons.Add(button);

                

            }
            SetPositionOnRotate();
        }

        static string GetString(CampaignClicker.Steam.GFX_Resolution _GFX_Resolution) {
            string CurrentScreenSetting = "";
            // Full screen is shown by its name alone, while other modes get a RES prefix.
            if (_GFX_Resolution == CampaignClicker.Steam.GFX_Resolution.FullScreen) {
                CurrentScreenSetting = CampaignClicker.Steam.ScreenResolutionManager.GetGFX_ResolutionToStrin(_GFX_Resolution);
            }
            else {
                CurrentScreenSetting = "RES " + CampaignClicker.Steam.ScreenResolutionManager.GetGFX_ResolutionToStrin(_GFX_Resolution);
            }
            return CurrentScreenSetting;
        }


        public void RefreshOnOpen(Player player) {
            CurrentGFXRes = player.playerstats.gfxRes_ForSteam;
            // Both build types create at least five buttons, so after construction this always
            // holds.
            if (textbuttons.Count > ResynchID) {
                if (FlagSettings.IsSteamVersion) {
                    DrawModForSetScreenRes = 1;
                }
                else {
                    DrawModForSetScreenRes = 0;
                }
                StartedResynch = false;
                StartedResynch = false;
              
                if (FlagSettings.IsSteamVersion) {

                    // Resets the picker label to the saved resolution, which drops any choice that
                    // was not applied, since CurrentGFXRes was reloaded above.
                    textbuttons[ChangeSCreenResID].SetText(GetString(player.playerstats.gfxRes_ForSteam));
                }
                else {
                    textbuttons[ResynchID].SetText("RESYNCH ACHIEVEMENTS", true);
                }
                // On Steam, ResynchID points at the resolution button, so these two lines act on
                // that button instead.
                textbuttons[ResynchID].SetToRed();
                textbuttons[ResynchID].bActive = true;
            }
        }
        public void BeginExit(Player player) {

        }

        string GetMusicVol() {
            // A volume from 0 to 1 is shown in tenths truncated to an int; e.g. 0.6 shows as 6.
            return Localization.Localization.GetText("!", 291)+ ": " + (int)(MusicManager.MusicVol*10);
        }
        string GetSFXVol() {
            return Localization.Localization.GetText("!", 292) + ": " + (int)(SoundEffectsManager.SFXVolume * 10);
        }

        string GetTextForTwitterButton(Player player) {
            string ToReturn = Localization.Localization.GetText("!", 293)+": ";
            switch (player.settings.GetTwitterEnabled()) {
                case CampaignClicker.PlayerDir.TwitterState.Both:
                    ToReturn += Localization.Localization.GetText("!", 296);
                    break;
                case CampaignClicker.PlayerDir.TwitterState.CSVOnly:
                    ToReturn += Localization.Localization.GetText("!", 297);
                    break;
                default:
                    // Any other state replaces the whole label and drops the localized prefix.
                    ToReturn = "TWITTER ONLY";
                    break;
            }
            return ToReturn.ToUpper();
        }


        public void UpdateModeButtonManager(float DeltaTime, Player player, Vector2 Offset, GraphicsDeviceManager graphics, GraphicsDevice _GraphicsDevice) {
            if (GalvoVio.Orientation.IsLandscape) {
                // Matches the shift in DrawModeButtonManager, so hit tests use the drawn
                // positions.
                Offset.Y = ExtraOffsetForLandscape.Y;
                Offset.X -= ExtraOffsetForLandscape.X;
            }
            // Every button is hit-tested, including the hidden ones, but the resynch and apply
            // actions check the hide counters themselves.
            for (int i = 0; i < textbuttons.Count; i++) {

                if (textbuttons[i].IsClickedUseFrameForCollision(player, Offset)) {
                    if (i == TwiterID) {
                        // With Twitter disabled, index 0 is the Quit button and acts as a back
                        // press.
                        if (Gameflags.DisableTwitterForSteam) {
                            player.inputmap.BackTapped = true;
                        }
                        else {
                            player.settings.SetTwitterEnabled(1);
                            textbuttons[i].SetText(GetTextForTwitterButton(player));
                            // The sound reflects the state after the change: one sound for Both
                            // and another for any other state.
                            if (player.settings.GetTwitterEnabled() == PlayerDir.TwitterState.Both) {
                                SoundEffectsManager.PlaySpecificSound(SoundEffectType.BTNup);
                            }
                            else {
                                SoundEffectsManager.PlaySpecificSound(SoundEffectType.BTN_SmallBack);
                            }


                        }

                    }
                    else if(i == MusicVolID) {
                        // Each tap adds 0.2, and a step that takes the volume above 1 wraps it to
                        // 0; e.g. from 0.8 a tap gives about 1.0 and the next tap wraps to 0.
                        MusicManager.MusicVol += 0.2f;
                        if (MusicManager.MusicVol > 1) {
                            MusicManager.MusicVol = 0;
                        }
                        SoundEffectsManager.PlaySpecificSound(SoundEffectType.CoinSpawn);
                        // The MediaPlayer volume is set directly, so the change is heard at once.
                        MediaPlayer.Volume = MusicManager.MusicVol;
                        textbuttons[i].SetText(GetMusicVol().ToUpper());
                    }
                    else if (i == SFXVolID) {
                        SoundEffectsManager.SFXVolume += 0.2f;
                        if (SoundEffectsManager.SFXVolume > 1) {
                            SoundEffectsManager.SFXVolume = 0;
                        }

                        textbuttons[i].SetText(GetSFXVol().ToUpper());
                        SoundEffectsManager.PlaySpecificSound(SoundEffectType.BTNup);

                    }
                    else if (i == AboutID) {
                        PopUpData aboutpopup = new PopUpData();
                        aboutpopup.SetPopUpForAboutAldezo();
                        TextPopUpManager.ActivatePopUp(aboutpopup);
                        SoundEffectsManager.PlaySpecificSound(SoundEffectType.BTNup);
                    }
                    else if (i == ResynchID && StartedResynch == false && DrawModForResynchAchievements == 0 && !FlagSettings.IsSteamVersion) {
                        StartedResynch = true;
                        textbuttons[i].SetText("RESYNCHING");
                        textbuttons[i].SetToGreyedOut();
                        AcheivementData.CheckAllAchievements(player);
                        player.socialmanager.ResynchAllAchievements(BrasaVel.SocialManager.GetBestSocialTypeForThisPlatform());
                    }
                    else if (i == ChangeSCreenResID) {
                        if (FlagSettings.IsSteamVersion) {
                            // Full screen steps to _800_600, and every other value steps to the
                            // next enum value; the choice is only shown on the button until apply
                            // is tapped.
                            if (CurrentGFXRes == CampaignClicker.Steam.GFX_Resolution.FullScreen) {
                                CurrentGFXRes = CampaignClicker.Steam.GFX_Resolution._800_600;
                            }
                            else {
                                CurrentGFXRes = (CampaignClicker.Steam.GFX_Resolution)((int)CurrentGFXRes + 1);
                            }
                            // Reveals the apply button.
                            DrawModForSetScreenRes = 0;


                            textbuttons[i].SetText(CampaignClicker.Steam.ScreenResolutionManager.GetGFX_ResolutionToStrin(CurrentGFXRes));
                        }
                    }
                    else if (i == COnfirmScreenRes) {
                        if (FlagSettings.IsSteamVersion && DrawModForSetScreenRes == 0) {
                            // Saves the choice, applies it to the graphics device and saves the
                            // player. It then hides apply again and requests a rotation flip for
                            // the next frame, which makes the managers that check it rerun their
                            // layout.
                            player.playerstats.gfxRes_ForSteam = CurrentGFXRes;
                            CampaignClicker.Steam.ScreenResolutionManager.SetNewSCreenresolution(graphics, player, _GraphicsDevice);
                            player.SaveThisPlayer();
                            
                            DrawModForSetScreenRes = 1;
                            GalvoVio.Orientation.SetRotationToFlipNextFrame();
                        }
                    }

                }
            }
            // Polls sign-in each frame, so the resynch button appears and works once the player
            // signs in.
            if (DrawModForResynchAchievements != 0) {
                if (player.socialmanager.GetIsSignedIn(BrasaVel.SocialManager.GetBestSocialTypeForThisPlatform())) {
                    DrawModForResynchAchievements = 0;
                }
            }
        }
        public void DrawModeButtonManager(Vector2 Offset) {
            if (GalvoVio.Orientation.IsLandscape) {
                Offset.Y = ExtraOffsetForLandscape.Y;
                Offset.X -= ExtraOffsetForLandscape.X;
            }
            
            // Leaves the last one or two buttons undrawn according to the hide counters; e.g. on
            // Steam before a resolution is picked, 6 - 1 = 5 buttons are drawn.
            for (int i = 0; i < textbuttons.Count - (DrawModForSetScreenRes + DrawModForResynchAchievements); i++) {
                textbuttons[i].DrawButton(AssetContainer.pointspritebatch, Offset, AssetContainer.spriteBatch);
            }
        }



        public void SetPositionOnRotate() {
            // Landscape uses 120-pixel spacing and the extra offset, while portrait uses 65 and no
            // extra offset.
            ExtraOffsetForLandscape = Vector2.Zero;
            float Yoff = 50 + 20f;
            float Ydist = 65;

            // The first button sits at Y 838; e.g. portrait gives 838, 903, 968 and landscape
            // gives 838, 958, 1078.
            Yoff += 768;
            if (GalvoVio.Orientation.IsLandscape) {
                Ydist = 120;
                ExtraOffsetForLandscape = new Vector2(768 + 256, -730);

            }
            for (int i = 0; i < textbuttons.Count; i++) {
                textbuttons[i].vLocation.Y = Yoff;
                Yoff += Ydist;
                textbuttons[i].SetPositionOnRotate();
                
            }
        }
    }
}
