/*
 * Builds and runs the confirm button, and the optional cancel button, of a text pop-up. The
 * constructor picks each label and colour, and whether a cancel button exists, from the button
 * type, then places the buttons against the frame size. UpdatePopUpButtons runs each frame. It
 * reads taps, frame collisions and mapped confirm or cancel input, carries out the action for the
 * button type, and reports back through its return value and ref flags. It closes or chains
 * pop-ups through TextPopUpManager and may rewrite the shared PopUpData's button type.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using CampaignClicker;
using CampaignClicker.Audio;
using CampaignClicker.GenericUI;
using CampaignClicker.GameWindow;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.GameWindow.UI.ButtonBox;
using CampaignClicker.GameWindow.UI.TextPopUp;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;

namespace CampaignClicker.GameWindow.UI.TextPopUp.PopUpBits
{
    class PopUpButtons
    {
        /// <summary>
        /// This is the primary button. Its label depends on the button type, and every confirm
        /// action goes through it, not only purchases.
        /// </summary>
        UITextButton BuyButton;
        /// <summary>
        /// It is created only for the types that set HasTwoButtons.
        /// </summary>
        UITextButton CancelButton;
        Vector2 SizeOfPopUp;
        PopUpType popuptype;
        /// <summary>
        /// This is false for PopUpButtonType.None, and while it is false, update, draw and layout
        /// do nothing.
        /// </summary>
        public bool IsActive;
        /// <summary>
        /// This is a copy of the type given at construction, and the actions branch on it. The
        /// BadOK check reads the shared PopUpData's type instead, and the Buy case may rewrite that
        /// one.
        /// </summary>
        PopUpButtonType popupbuttontype;

        bool HasTwoButtons = false;

        /// <summary>
        /// This static flag is set to true when an ascend is confirmed and is never cleared in this
        /// class.
        /// </summary>
        internal static bool DS;

        public PopUpButtons(PopUpData nonstaticpopupdata,Player player,PopUpFrame popupframe,PopUpType _popuptype, PopUpButtonType _popupbuttontype)
        {
             

            popupbuttontype=_popupbuttontype;

            // None returns before the layout step, so no buttons are created.
            if (_popupbuttontype == PopUpButtonType.None)
            {
                IsActive = false;
                return;
            }

            IsActive = true;
            SizeOfPopUp = popupframe.Size;
            popuptype = _popuptype;



            // These single-button types share the localized OK label, and BadOK also turns the
            // button red.
            if (_popupbuttontype == PopUpButtonType.OK || _popupbuttontype == PopUpButtonType.ConfirmAscend || _popupbuttontype == PopUpButtonType.AscendStepOne || _popupbuttontype == PopUpButtonType.BadOK || _popupbuttontype == PopUpButtonType.Advert_GetReward)
            {
                BuyButton = new UITextButton(Localization.Localization.GetText(Localization.WordID.OK).ToUpper(), 1f);
                if (_popupbuttontype == PopUpButtonType.BadOK)
                {
                    BuyButton.SetToRed(true);
                }


            }
           // This starts a new if-chain apart from the OK check above. None of the types listed
           // there match a branch here, so each type still gets exactly one set of labels.
           if (_popupbuttontype == PopUpButtonType.WatchAdvert)
            {
                HasTwoButtons = true;

                // On the IsSteamVersion build the label shows USE BOOST when there are endless
                // tokens or at least one held token, and NO BOOSTS otherwise. Other builds show
                // INSTA WATCH! with endless tokens and the localized YES without them.
                if (FlagSettings.IsSteamVersion == true)
                {
                   
                    if (player.stats.HasEndlessTokens())
                    {
                        BuyButton = new UITextButton(Localization.Localization.GetText("USE BOOST"), 1f);
                    }
                    else
                    {
                        int tokenrewardinteger = 0;
                        // The count filled in through the ref argument is not read here; only
                        // whether a token exists matters.
                        if (player.stats.HasToken(ref tokenrewardinteger))
                        {
                            BuyButton = new UITextButton(Localization.Localization.GetText("USE BOOST"), 1f);
                        }
                        else
                        {
                            BuyButton = new UITextButton(Localization.Localization.GetText("NO BOOSTS"), 1f);
                        }
                    }
                }
                else
                {
                    if (player.stats.HasEndlessTokens())
                    {
                        BuyButton = new UITextButton(Localization.Localization.GetText("INSTA WATCH!"), 1f);
                    }
                    else
                    {
                        BuyButton = new UITextButton(Localization.Localization.GetText(Localization.WordID.YESBIG).ToUpper(), 1f);
                    }
                }


                CancelButton = new UITextButton(Localization.Localization.GetText(Localization.WordID.NOBIG).ToUpper(), 1f);
            }
            else if (_popupbuttontype == PopUpButtonType.RateGame)
            {
                HasTwoButtons = true;
                BuyButton = new UITextButton("RATE GAME", 1f);
                CancelButton = new UITextButton(Localization.Localization.GetText(Localization.WordID.NOBIG).ToUpper(), 1f);
            }
            else if (_popupbuttontype == PopUpButtonType.LikeOnFaceBook)
            {
                HasTwoButtons = true;
                BuyButton = new UITextButton("LIKE!", 1f);
                CancelButton = new UITextButton(Localization.Localization.GetText(Localization.WordID.NOBIG).ToUpper(), 1f);
            }
             else if (_popupbuttontype == PopUpButtonType.GoToSToreForOtherGame)
            {
                HasTwoButtons = true;

                // Any link other than MonstersRule gets the VIKINGS! label.
                if (nonstaticpopupdata.externallinkforrategame_OrOtherSHortcut == GalvoVio.ExternalLinks.MonstersRule)
                {
                    BuyButton = new UITextButton("MONSTERS!", 1f);
                }
                else
                {
                    BuyButton = new UITextButton("VIKINGS!", 1f);
                }

               
                CancelButton = new UITextButton(Localization.Localization.GetText(Localization.WordID.NOBIG).ToUpper(), 1f);
            }
            else if (_popupbuttontype == PopUpButtonType.Buy)
            {
                
                BuyButton = new UITextButton(Localization.Localization.GetText(Localization.WordID.BUY).ToUpper(), 1f);
                bool doneotherway;
                // This check uses GetCost(true, ...), while the click handler later spends
                // GetCost(false, ...).
                ulong costtouse = nonstaticpopupdata.GetCost(true, out doneotherway);

                if (player.idlemathmanager.CanThisBeAfforded(costtouse))
                {
                    BuyButton.SetToGreen(true);
                }
                else
                {
                    BuyButton.SetToRed(true);
                    // This writes to the shared pop-up data, not to the local field. A click on an
                    // unaffordable BuyUpgrade pop-up therefore also reports PressedCancel through
                    // the BadOK check in UpdatePopUpButtons.
                    nonstaticpopupdata.popupbuttontype = PopUpButtonType.BadOK;
                }

            }
            else if (_popupbuttontype == PopUpButtonType.Buy_Cancel)
            {
                BuyButton = new UITextButton(Localization.Localization.GetText(Localization.WordID.BUY).ToUpper(), 1f);
                CancelButton = new UITextButton(Localization.Localization.GetText(Localization.WordID.NOBIG).ToUpper(), 1f);
                HasTwoButtons = true;
            }
            else if (_popupbuttontype == PopUpButtonType.ExitCancel)
            {
                BuyButton = new UITextButton("EXIT GAME", 1f);
                CancelButton = new UITextButton(Localization.Localization.GetText(Localization.WordID.NOBIG).ToUpper(), 1f);
                HasTwoButtons = true;
            }
            else if (_popupbuttontype == PopUpButtonType.Cancel_FlyEagle)
          {
              BuyButton = new UITextButton("USE EAGLE!", 1f);
                CancelButton = new UITextButton(Localization.Localization.GetText(Localization.WordID.NOBIG).ToUpper(), 1f);
                HasTwoButtons = true;
            }
          else if (_popupbuttontype == PopUpButtonType.OK_SelectCandidate )
          {
              BuyButton = new UITextButton("SELECT CANDIDATE", 1f);
              CancelButton = new UITextButton(Localization.Localization.GetText(Localization.WordID.NOBIG).ToUpper(), 1f);
              HasTwoButtons = true;
          }
          else if (_popupbuttontype == PopUpButtonType.OK_Get_CurrentlyAutoOpensIAP)
          {
              BuyButton = new UITextButton("GET", 1f);
              CancelButton = new UITextButton(Localization.Localization.GetText(Localization.WordID.OK).ToUpper(), 1f);
              HasTwoButtons = true;
          }
          else if (_popupbuttontype == PopUpButtonType.TakeJob)
          {
              BuyButton = new UITextButton(Localization.Localization.GetText(Localization.WordID.TAKEIT).ToUpper(), 1f);
          }
          else if (_popupbuttontype == PopUpButtonType.Cancel_OK_TakeJob)
          {
              BuyButton = new UITextButton(Localization.Localization.GetText(Localization.WordID.TAKEIT).ToUpper(), 1f);
              CancelButton = new UITextButton(Localization.Localization.GetText(Localization.WordID.NOBIG).ToUpper(), 1f);
              HasTwoButtons = true;
          }
          else if (_popupbuttontype == PopUpButtonType.OK_SpendMultiplierCoins)
          {
              BuyButton = new UITextButton("USE VOTE COINS!", 1f);
              CancelButton = new UITextButton(Localization.Localization.GetText(Localization.WordID.NOBIG).ToUpper(), 1f);
              HasTwoButtons = true;
          }
			


            // Layout depends on SizeOfPopUp and on the orientation, so it runs once here and again
            // on each rotation.
            SetPositionOnRotate();
        }

        /// <summary>
        /// This returns Clicked, which is true when the primary button or mapped confirm fired. OK
        /// and Advert_GetReward set it back to false after closing the window, and a cancel tap on
        /// Cancel_OK_TakeJob sets it to true. Only PressedCancel is reset on entry.
        /// InstantCloseThisWindow and DoAscend are only ever set to true here, so the caller's
        /// values stay as they were unless an action sets them.
        /// </summary>
        public bool UpdatePopUpButtons(Player player, Vector2 Offset, PopUpData nonstaticpopupdata,ref bool InstantCloseThisWindow,ref bool DoAscend,ref bool PressedCancel)
        {


            bool Clicked = false;
            PressedCancel = false;

            if (IsActive == true)
            {



                // Only the portrait tap tests read these strip sizes. Both buttons are given 35 in
                // x and 35 in y.
                int YSizeStrip = 35;
                int xsizestrip = 35;

               

               

                if (GalvoVio.Orientation.IsLandscape == true)
                {
                    xsizestrip = 0;
                    YSizeStrip = 1;

                }

              

                if (GalvoVio.Orientation.IsLandscape==true)
                {

                    Clicked=BuyButton.IsClickedUseFrameForCollision(player, Offset,true);

                }
                else
                {

                    Clicked = BuyButton.IsClickedTapArray(player.player.touchinput, Offset, xsizestrip, YSizeStrip);
                }

                // Mapped confirm counts as a primary click even without a tap. Mapped cancel sets
                // PressedCancel only when confirm is not pressed in the same frame.
                if (player.inputmap.ConfirmButtonPressed == true)
                {
                    Clicked = true;
                }
                else if (player.inputmap.PressedCancel == true)
                {
                    PressedCancel = true;
                }



                if (Clicked == true)
                {
                    

                    // Only Cancel_OK_TakeJob clears this, so that branch keeps this frame's touch
                    // input while every other click calls EmptyTouchInput(false).
                    bool EmptyInput = true;

                    // This runs in addition to the type branch below it. It turns the click into a
                    // reported cancel for BuyUpgrade and AdvertCancelled pop-ups whose shared
                    // button type is BadOK.
                    if (nonstaticpopupdata.popupbuttontype == PopUpButtonType.BadOK)
                    {
                        if (nonstaticpopupdata.popuptype == PopUpType.BuyUpgrade || nonstaticpopupdata.popuptype == PopUpType.AdvertCancelled)
                        {
                            PressedCancel = true;
                        }
                    }

                    // The purchase happens only when GetCost(false, ...) reports doneotherway,
                    // generation is not blocked and TryToSpendThis succeeds. Only BuyUpgrade
                    // pop-ups then play the buy sound, apply the upgrade and ask for an instant
                    // close. If any check fails, the only effect is the touch reset.
                    if (popupbuttontype == PopUpButtonType.Buy)
                    {
                        bool doneotherway=false;
                        ulong actualcost = nonstaticpopupdata.GetCost(false,out doneotherway);

                        if (doneotherway==true && player.livestats.BlockGeneration == false)
                        {
                            if (player.idlemathmanager.TryToSpendThis(actualcost) == true)
                            {
                                if (popuptype == PopUpType.BuyUpgrade)
                                {
                                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.BuyButton);
                                    player.upgradestatus.BuyUpgrade(nonstaticpopupdata.buildingtype, nonstaticpopupdata.IndexFromStaticData, player, nonstaticpopupdata.Probable_IndexFromPlayerDataArray_Upgrades);
                                    InstantCloseThisWindow = true;
                                }


                            }

                        }
                        
                    }
                    else if (popupbuttontype == PopUpButtonType.Advert_GetReward)
                    {
                        // The window is closed before the reward is granted, and Clicked is
                        // cleared, so this path returns false.
                        Clicked = false;
                        TextPopUpManager.ClosePopUpWindow();
                        player.advertisingcontroller.RewardForAd(player);
                    }
                    else if (popupbuttontype == PopUpButtonType.OK)
                    {
                        Clicked = false;
                        TextPopUpManager.ClosePopUpWindow();
                    }
                    else if (popupbuttontype == PopUpButtonType.Cancel_FlyEagle)
                    {
                        
                        // When CanUseGull is false the click does nothing and the pop-up stays
                        // open. When it is true, the EagleActive special is added with the value
                        // 130.
                        if (player.vtimer.CanUseGull() == true)
                        {
                            player.specials_active.AddSpecial(UI.Specials.SpecialType.EagleActive, 130, player);
                            TextPopUpManager.ClosePopUpWindow();
                        }
                    }
                    else if (popupbuttontype == PopUpButtonType.TakeJob)
                    {
                        // This opens a follow-up confirm pop-up without setting
                        // InstantCloseThisWindow here.
                        PopUpData jobPopup = new PopUpData();

                        jobPopup.SetPopUpForConfirmTakeJob();
                        TextPopUpManager.ActivatePopUp(jobPopup);
                    }
                    else if (popupbuttontype == PopUpButtonType.WatchAdvert)
                    {
                        player.advertisingcontroller.WatchAdvertNowFromSpecial();
                        InstantCloseThisWindow = true;

                    }
                    else if (popupbuttontype == PopUpButtonType.RateGame || popupbuttontype==PopUpButtonType.GoToSToreForOtherGame)
                    {

                        GalvoVio.AppStoreLinker.OpenAppStore(nonstaticpopupdata.externallinkforrategame_OrOtherSHortcut);
                        InstantCloseThisWindow = true;
                    }
                    else if (popupbuttontype == PopUpButtonType.LikeOnFaceBook)
                    {
                        GalvoVio.AppStoreLinker.LaunchBrowser("https://social.example/examplegame/");
                        InstantCloseThisWindow = true;
                    }
                    else if (popupbuttontype == PopUpButtonType.Cancel_OK_TakeJob)
                    {
                        // The job comes from the static PopUpData.jobtype_SelectedForViewing, not
                        // from this pop-up's own data.
                        player.TakeNewJob(PopUpData.jobtype_SelectedForViewing);
                        EmptyInput = false;
                    }
                    else if (popupbuttontype == PopUpButtonType.AscendStepOne)
                    {
                        // Ascending takes two steps: this step closes the window and opens the
                        // confirm pop-up, and ConfirmAscend below then sets DoAscend and DS.
                        InstantCloseThisWindow = true;
                        PopUpData jobPopup = new PopUpData();

                        jobPopup.SetUpPopUpForConfirmAscend();
                        TextPopUpManager.ActivatePopUp(jobPopup);
                    }
                    else if (popupbuttontype == PopUpButtonType.ConfirmAscend)
                    {
                        DoAscend = true;
                        DS = true;
                        TextPopUpManager.ClosePopUpWindow();
                    }
                    else if (popupbuttontype == PopUpButtonType.OK_Get_CurrentlyAutoOpensIAP)
                    {
                        InstantCloseThisWindow = true;
                        PopUpData jobPopup = new PopUpData();

                        jobPopup.SetUpPopUpForIAP();
                        TextPopUpManager.ActivatePopUp(jobPopup);
                    }
                    else if (popupbuttontype == PopUpButtonType.OK_SpendMultiplierCoins)
                    {
                        InstantCloseThisWindow = true;

                        PopUpData confirmvotePopup = new PopUpData();

                        confirmvotePopup.SetForCandidateSelectSpendMultipiers(nonstaticpopupdata.candidate, player);

                        TextPopUpManager.ActivatePopUp(confirmvotePopup);
                    }
                    else if (popupbuttontype == PopUpButtonType.Buy_Cancel &&  nonstaticpopupdata.popuptype==PopUpType.IAPBoosts)
                    {
                        Player.MinuBys = 6;
                        Player.MinuBys = -Player.MinuBys;

                        // When StartPurchase returns false, the back sound plays and an IAP error
                        // pop-up opens. Otherwise the up sound plays. Neither path closes this
                        // pop-up here.
                        if (Game1.iapmanager.StartPurchase(Iap.IAPType.T0_EndlessBoost,true) == false)
                        {
                            SoundEffectsManager.PlaySpecificSound(SoundEffectType.BTN_SmallBack);
                            PopUpData errorpopup2 = new PopUpData();
                            errorpopup2.SetForIAPError();
                            TextPopUpManager.ActivatePopUp(errorpopup2);
                        }
                        else
                        {
                            SoundEffectsManager.PlaySpecificSound(SoundEffectType.BTNup);
                        }
                    }
                    else if (popupbuttontype == PopUpButtonType.Buy_Cancel && nonstaticpopupdata.popuptype == PopUpType.SpendMultipliersToUnlockCandidate)
                    {
                        // A failed unlock leaves everything unchanged. Success closes this pop-up,
                        // opens the purchased pop-up for the same candidate and sets the global
                        // newCharacterJustUnlocked flag.
                        if (player.tryToUnlockCandidate(nonstaticpopupdata.candidate) == true)
                        {
                             InstantCloseThisWindow = true;
                                 PopUpData newCandidatePurchasedPopUp = new PopUpData();
                        newCandidatePurchasedPopUp.SetForNewCandidatePurchased(nonstaticpopupdata.candidate);
                        TextPopUpManager.ActivatePopUp(newCandidatePurchasedPopUp);
                        Gameflags.newCharacterJustUnlocked = true;
                        }
                       
                    }
                    else if (popupbuttontype == PopUpButtonType.ExitCancel)
                    {
                        // The exit happens later, through a static flag that is read on the next
                        // frame.
                        Game1.ExitNextFrame = true;

                    }
                    else if (popupbuttontype == PopUpButtonType.OK_SelectCandidate)
                    {
        
                        // This reports PressedCancel along with the click, then sets the candidate
                        // together with the faction looked up for it.
                        PressedCancel = true;
                        player.candidateinfo.SetCandidate(nonstaticpopupdata.candidate, CandidateData.GetFactionForThisCandidate(nonstaticpopupdata.candidate), player);
                    }

                    if (EmptyInput == true)
                    {
                        player.EmptyTouchInput(false);
                    }
                }
                

                // Outside the IsSteamVersion build, a back tap exits the game without any button
                // click, whether or not Clicked was set this frame.
                if (popupbuttontype == PopUpButtonType.ExitCancel)
                {
                    if (FlagSettings.IsSteamVersion == false)
                    {
                        if (player.inputmap.BackTapped == true)
                        {

                            Game1.ExitNextFrame = true;
                        }

                    }
                  
                }



                // This is where the cancel button is handled, and each type decides what a cancel
                // tap means. In landscape it uses frame collision, and in portrait it uses the
                // same tap strip as the primary button.
                if (HasTwoButtons == true)
                {

                    bool ClickedOnCancel = false;

                  

                    if (GalvoVio.Orientation.IsLandscape == true)
                    {
                        ClickedOnCancel = CancelButton.IsClickedUseFrameForCollision(player, Offset, false);

                    }
                    else
                    {

                        ClickedOnCancel = CancelButton.IsClickedTapArray(player.player.touchinput, Offset, xsizestrip, YSizeStrip);
                    }



                    // For this type a cancel tap comes back as Clicked = true, and PressedCancel
                    // stays false.
                    if (popupbuttontype == PopUpButtonType.Cancel_OK_TakeJob)
                    {
                        if (ClickedOnCancel == true)
                        {
                            Clicked = true;
                        }
                    
                    }

                    if (popupbuttontype == PopUpButtonType.OK_Get_CurrentlyAutoOpensIAP)
                    {
                        if (ClickedOnCancel == true)
                        {
                            PressedCancel = true;
                        }

                    }

                    if (popupbuttontype == PopUpButtonType.ExitCancel)
                    {
                        if (ClickedOnCancel == true)
                        {
                            PressedCancel = true;
                        }

                    }

                    // The CandidateSelect check reads the pop-up type, so it applies to any button
                    // type on that pop-up.
                    if (ClickedOnCancel == true)
                    {
                        if (nonstaticpopupdata.popuptype == PopUpType.CandidateSelect)
                        {
                            PressedCancel = true;
                        }

                        if (popupbuttontype == PopUpButtonType.WatchAdvert)
                        {
                            PressedCancel = true;
                        }

                         if (popupbuttontype == PopUpButtonType.RateGame || popupbuttontype == PopUpButtonType.LikeOnFaceBook  || popupbuttontype == PopUpButtonType.GoToSToreForOtherGame)
                        {
                            PressedCancel = true;
                        }


                        if (popupbuttontype == PopUpButtonType.Buy_Cancel)
                        {
                            PressedCancel = true;
                        }
                         // This if begins its own chain, and the Cancel_FlyEagle else belongs to
                         // it rather than to the Buy_Cancel check above.
                         if (popupbuttontype == PopUpButtonType.OK_SpendMultiplierCoins)
                        {
                            PressedCancel = true;
                        }
                        else if (popupbuttontype == PopUpButtonType.Cancel_FlyEagle)
                        {
                            PressedCancel = true;
                        }
                    }
                }
            }

            return Clicked;
        }

        public void DrawPopUpButtons(Vector2 Offset, SpriteBatch pointspritebatch, SpriteBatch spritebatchfortext)
        {
            if (IsActive == true)
            {
                // The cancel button is drawn only when HasTwoButtons is set, and both buttons take
                // the same offset that the click tests receive.
                BuyButton.DrawButton(pointspritebatch, Offset,spritebatchfortext,1f);

                if (HasTwoButtons == true)
                {
                    CancelButton.DrawButton(pointspritebatch, Offset,spritebatchfortext,1f);
                }
            }
        }


        /// <summary>
        /// This returns only the primary button's Y, with X set to 0. It relies on BuyButton
        /// existing, so it is meaningful only while IsActive is true.
        /// </summary>
        public Vector2 GetYLoc()
        {
            return new Vector2(0f, BuyButton.vLocation.Y);
        }
        public void SetPositionOnRotate()
        {
            if (IsActive == true)
            {
                // Y starts at the frame height. In portrait it becomes the rotated equivalent from
                // OrientationMath, and in both cases it is then raised by 50. For example, a
                // 700-high frame in landscape gives 650.
                BuyButton.vLocation.Y = SizeOfPopUp.Y;
                if (GalvoVio.Orientation.IsLandscape == false)
                {
                    BuyButton.vLocation.Y = GalvoVio.Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(SizeOfPopUp,false,false,true).Y;


                }
                BuyButton.vLocation.Y -= 50f;
                // The primary button's own rotation update runs before the two-button X values
                // below are assigned.
                BuyButton.SetPositionOnRotate();

                if (HasTwoButtons == true)
                {
                    BuyButton.vLocation.X = 100f;
                    // Vector2 is a struct, so this copy gives the cancel button the primary
                    // button's Y. Only X is then replaced, at 100 for the primary and -130 for
                    // cancel, before portrait snapping.
                    CancelButton.vLocation = BuyButton.vLocation;
                    CancelButton.vLocation.X = -130f;

                    if (GalvoVio.Orientation.IsLandscape == false)
                    {
                        BuyButton.vLocation.X = GalvoVio.Rendering.OrientationMath.GetResolutionSnappedScaleToMatchRotation(BuyButton.vLocation.X);
                        CancelButton.vLocation.X = GalvoVio.Rendering.OrientationMath.GetResolutionSnappedScaleToMatchRotation(CancelButton.vLocation.X);
                    }
                    CancelButton.SetPositionOnRotate();
                }
            }
        }
    }
}
