/*
 * Runs one modal pop-up at a time. Any code calls the static ActivatePopUp to queue a PopUpData,
 * and the next UpdateTextPopUpManager call builds the frame, heading, body, buttons and whichever
 * helper the pop-up type needs, then positions them. The pop-up slides down from 768 units above
 * its rest position while a black overlay fades in. It only accepts input once the slide has
 * finished, and on Exit it slides back up before PopUpIsActive is cleared. Activity, the lerper,
 * the queued data and the close request are static, so every instance shares them and any caller
 * can check or close the current pop-up.
 */
using CampaignClicker.GameWindow.UI.HowToPlay;
using CampaignClicker.GameWindow.UI.TextPopUp;
using CampaignClicker.GameWindow.UI.TextPopUp.CharacterSelect;
using CampaignClicker.GameWindow.UI.TextPopUp.DayComplete;
using CampaignClicker.GameWindow.UI.TextPopUp.NewCoinsEarned;
using CampaignClicker.GameWindow.UI.TextPopUp.NewThingUnlocked;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using CampaignClicker.GameWindow.UI.TextPopUp.PopUpBits;
using CampaignClicker.UIWindow;
using CampaignClicker.Audio;
using Microsoft.Xna.Framework;
using GalvoVio;

namespace CampaignClicker.GameWindow.TextPopUp
{
    internal class TextPopUpManager
    {
        /// <summary>
        /// Static, so GetPopUpIsActive answers for whichever instance is running; update and draw
        /// do nothing while it is false.
        /// </summary>
        static bool PopUpIsActive = false;

        /// <summary>
        /// Drives the vertical slide: ScrollOffset is LerpMultiplier times its value, so a value of
        /// 1 puts the pop-up 768 units above BasePosition and 0 puts it at rest.
        /// </summary>
        static LerpHandler_Float lerper;
        bool IsExiting;

        /// <summary>
        /// Queued by ActivatePopUp and read on the next update; nonstaticpopupdata holds the data
        /// of the pop-up that is currently built.
        /// </summary>
        static PopUpData StaticPopupdata;

        bool UsingDayOverManager;
        DayOverManager dayoveranager;

        PopUpData nonstaticpopupdata;

        /// <summary>
        /// Set by ActivatePopUp so that setup happens inside UpdateTextPopUpManager, where a Player
        /// is available, rather than at the call site.
        /// </summary>
        static bool ACtivatePopUpNow;

        PopUpHeading popupheading;
        PopUpFrame popupframe;
        TextBody textbody;
        PopUpIcon icon;
        PopUpButtons popUpbuttons;

        bool ShowingIAPIcon;
        IAPGridManager iap_manager;

        bool ShowingTimeTravel;
        IAP_TimeTravelManager iap_timetravel;

        Vector2 BasePosition;
        Vector2 LerpMultiplier;

        bool UsingHowTpoPlay = false;
        HowToPlayManager howtoplaymanager = null;

        /// <summary>
        /// Seconds left during which touch input is emptied each frame; counted down by DeltaTime.
        /// </summary>
        float BlockExitUntilThis = 0f;
        Vector2 ScrollOffset;

        /// <summary>
        /// Close request from ClosePopUpWindow; it only takes effect when the slide has settled,
        /// otherwise it is dropped.
        /// </summary>
        static bool ForceExit = false;

        /// <summary>
        /// When true, a tap outside the buttons does not close the pop-up, and touch input is
        /// emptied after the helpers update.
        /// </summary>
        bool BlockNonButtonTapExit = false;

        /// <summary>
        /// Opacity of the screen darkening drawn behind the pop-up, kept between 0 and 0.7.
        /// </summary>
        float ALphaForScreenBlackOut = 0f;

        NewCoinsManager newcoinsmanager = null;
        bool Usingnewcoinsmanager = false;

        CharacterSelectIconManager characterselect;
        bool usingcharecterselect;

        bool Usenewthingunlockedmanager = false;
        NewThingUnlockedManager newthingunlockedmanager;

        static PopUpType popuptype;

        bool Usingobjectiveicon;
        ObjectiveIcon objectiveicon;

        public TextPopUpManager()
        {
            IsExiting = false;
        }

        internal static bool GetPopUpIsActive()
        {
            return PopUpIsActive;
        }

        internal static void SetPopUpIsActive(bool SetToThis)
        {
            PopUpIsActive = SetToThis;
        }

        /// <summary>
        /// Only queues the pop-up; nothing is built until the next UpdateTextPopUpManager. A second
        /// call before then replaces the queued data, and any pending close request is cancelled.
        /// </summary>
        internal static void ActivatePopUp(PopUpData popupdate)
        {
            StaticPopupdata = popupdate;

            ACtivatePopUpNow = true;

            ForceExit = false;

            if (popupdate.popuptype == PopUpType.IAP || popupdate.popuptype == PopUpType.TimeTravelIAP)
            {
                Game1.costHolder.CheckCosts();
            }

            popuptype = popupdate.popuptype;
        }

        internal static PopUpType GetPopUpType()
        {
            return popuptype;
        }

        /// <summary>
        /// Rebuilds every part from popupdata and clears all type flags before setting the one the
        /// type needs, so a helper left from the previous pop-up is neither updated nor drawn.
        /// SetPositionOnRotate must follow, because it computes BasePosition and LerpMultiplier,
        /// which the slide and drawing use.
        /// </summary>
        public void SetUpNewPopUp(PopUpData popupdata, Player player)
        {
            if (popupdata.popuptype == PopUpType.BuildingInfo || popupdata.popuptype == PopUpType.BuyUpgrade)
            {
                BlockExitUntilThis = 0f;
            }

            ALphaForScreenBlackOut = 0f;

            nonstaticpopupdata = popupdata;

            PopUpIsActive = true;

            PopUpIsActive = true;
            lerper = new GalvoVio.LerpHandler_Float();
            // Starts the slide-in from 1 toward 0; input handling in UpdateTextPopUpManager waits
            // until the value is exactly 0.
            lerper.SetLerp(true, 1f, 0f, 3f, false);
            IsExiting = false;

            ForceExit = false;

            popupheading = new PopUpHeading(nonstaticpopupdata.Heading.ToUpper());

            popupframe = new PopUpFrame(popupdata.popuptype, popupdata.popupsize);

            // Icon height, passed to TextBody; it stays 0 when the data has no icon.
            float Hold = 0f;
            if (nonstaticpopupdata.popupicon != null)
            {
                Hold = nonstaticpopupdata.popupicon.GetHeight();
                icon = new PopUpIcon();
            }

            textbody = new TextBody(nonstaticpopupdata.TextBody_Words, Hold, nonstaticpopupdata.popupsize);

            popUpbuttons = new PopUpButtons(nonstaticpopupdata, player, popupframe, popupdata.popuptype, popupdata.popupbuttontype);

            BlockNonButtonTapExit = nonstaticpopupdata.BlockNonButtonTapExit;

            ShowingIAPIcon = false;
            ShowingTimeTravel = false;
            Usingnewcoinsmanager = false;
            usingcharecterselect = false;
            UsingDayOverManager = false;
            UsingHowTpoPlay = false;
            Usingobjectiveicon = false;

            Usenewthingunlockedmanager = false;

            // Each check below matches a different pop-up type, so at most one helper flag ends up
            // true. HelpAndAbout and MapScreen share the how-to-play helper.
            if (popupdata.popuptype == PopUpType.IAP)
            {
                iap_manager = new IAPGridManager(player);
                ShowingIAPIcon = true;
            } else if (popupdata.popuptype == PopUpType.TimeTravelIAP)
            {
                ShowingTimeTravel = true;
                iap_timetravel = new IAP_TimeTravelManager(player);
            } else if (popupdata.popuptype == PopUpType.PostVoteCoinGetReveal)
            {
                Usingnewcoinsmanager = true;
                newcoinsmanager = new NewCoinsManager(player);
            }

            if (popupdata.popuptype == PopUpType.DayIsOver)
            {
                UsingDayOverManager = true;
                dayoveranager = new DayOverManager(player);
            }

            if (popupdata.popuptype == PopUpType.HelpAndAbout)
            {
                UsingHowTpoPlay = true;
                howtoplaymanager = new HowToPlayManager(player, popupdata.popuptype);
            }

            if (popupdata.popuptype == PopUpType.MapScreen)
            {
                UsingHowTpoPlay = true;
                howtoplaymanager = new HowToPlayManager(player, popupdata.popuptype);
            }

            if (popupdata.popuptype == PopUpType.CandidateSelect || popupdata.popuptype == PopUpType.SpendMultipliersToUnlockCandidate)
            {
                usingcharecterselect = true;
                characterselect = new CharacterSelectIconManager(popupdata.candidate,player);
            }

            if (popupdata.popuptype == PopUpType.RevealCandidateJustUnlocked)
            {
                Usenewthingunlockedmanager = true;
                newthingunlockedmanager = new NewThingUnlockedManager(popupdata, player);
            }

            if (popupdata.popuptype == PopUpType.ObjectiveMilestone)
            {
                Usingobjectiveicon = true;
                objectiveicon = new ObjectiveIcon(popupdata.IndexFromStaticData);
            }
        }

        /// <summary>
        /// Called each frame with that frame's DeltaTime. It builds a queued pop-up first. Then,
        /// while a pop-up is active, it fades the overlay and advances the slide, and it either
        /// handles input (fully in and not exiting) or switches the pop-up off when the exit slide
        /// ends. DoAscend is passed to the buttons, which set it.
        /// </summary>
        public void UpdateTextPopUpManager(Player player, ref float DeltaTime, ref bool DoAscend)
        {
            if (ACtivatePopUpNow)
            {
                SetUpNewPopUp(StaticPopupdata, player);
                ACtivatePopUpNow = false;

                SetPositionOnRotate();
            }

            if (PopUpIsActive)
            {
                float XLoc = player.player.touchinput.MultiTouchTapArray[0].X;

                if (BlockExitUntilThis > 0f)
                {
                    BlockExitUntilThis -= DeltaTime;

                    player.EmptyTouchInput(true);
                }

                // Fading in at 2 per second reaches the 0.7 cap after 0.35 s; fading out at 4 per
                // second clears 0.7 in 0.175 s.
                if (IsExiting == false)
                {
                    ALphaForScreenBlackOut += DeltaTime * 2f;

                    if (ALphaForScreenBlackOut > 0.7f)
                    {
                        ALphaForScreenBlackOut = 0.7f;
                    }
                }
                else
                {
                    ALphaForScreenBlackOut -= DeltaTime * 4f;

                    if (ALphaForScreenBlackOut < 0f)
                    {
                        ALphaForScreenBlackOut = 0f;
                    }
                }

                bool DoExit = false;

                if (GalvoVio.Orientation.RotationFlippedThisFrame)
                {
                    SetPositionOnRotate();
                }

                lerper.UpdateLerpHandler(DeltaTime);

                // A close request takes effect only if the lerp has reached its target; during the
                // slide-in it is discarded, not delayed.
                if (ForceExit == true && IsExiting == false)
                {
                    if (lerper.Value == lerper.TargetValue)
                    {
                        Exit();
                    }
                    else
                    {
                        ForceExit = false;
                    }
                }

                // Example: at a lerper value of 0.5 the offset is (0, -384), halfway up from the
                // rest position.
                ScrollOffset = LerpMultiplier * lerper.Value;

                if (IsExiting == false)
                {
                    if (Usingobjectiveicon)
                    {
                        objectiveicon.UpdateObjectiveIcon(player);
                    }

                    // Buttons, back presses and taps are handled only once the slide-in has ended
                    // exactly at 0.
                    if (lerper.Value == 0)
                    {
                        if (ShowingIAPIcon)
                        {
                            iap_manager.UpdateIAPGridManager(ScrollOffset + BasePosition, player, DeltaTime);
                        }

                        bool PopUpValueSent = false;

                        if (popUpbuttons != null && lerper.Value == 0f)
                        {
                            popUpbuttons.UpdatePopUpButtons(player, ScrollOffset + BasePosition, nonstaticpopupdata, ref DoExit, ref DoAscend, ref PopUpValueSent);
                        }

                        bool BackHandled = false;

                        // A button value or a back press closes the pop-up, except for the
                        // new-coins, how-to-play and new-unlock types, which close through their
                        // own managers. Advert_ForSpecial_Complete counts as handled but stays
                        // open and leaves BackTapped set.
                        if (PopUpValueSent || player.inputmap.BackTapped == true)
                        {
                            if (Usingnewcoinsmanager == false && UsingHowTpoPlay == false && Usenewthingunlockedmanager == false)
                            {
                                BackHandled = true;

                                if (nonstaticpopupdata.popuptype != PopUpType.Advert_ForSpecial_Complete)
                                {
                                    player.inputmap.BackTapped = false;
                                    Exit();
                                }
                            }
                        }

                        // A tap in the first touch slot (X > 0) closes the pop-up, unless back
                        // already handled it, non-button taps are blocked, or a new unlock is
                        // showing.
                        if (BackHandled == false && player.player.touchinput.MultiTouchTapArray[0].X > 0f && BlockNonButtonTapExit == false && Usenewthingunlockedmanager == false)
                        {
                            Exit();
                        }

                        if (UsingDayOverManager == true)
                        {
                            dayoveranager.UpdateDayOverManager(player, DeltaTime);
                        }

                        if (ShowingTimeTravel)
                        {
                            iap_timetravel.UpdateIAP_TimeTravelManager(ScrollOffset + BasePosition, player, DeltaTime);
                        }

                        if (usingcharecterselect)
                        {
                            characterselect.UpdateCharacterSelectIconManager(DeltaTime);
                        }

                        if (UsingHowTpoPlay == true)
                        {
                            // These three helpers report completion by returning true, and the
                            // pop-up is then hidden at once, without the slide-out.
                            if (howtoplaymanager.UpdateHowToPlayManager(DeltaTime, player))
                            {
                                PopUpIsActive = false;
                            }
                        }

                        if (Usingnewcoinsmanager == true)
                        {
                            if (newcoinsmanager.UpdateNewCoinsManager(ref DeltaTime, player) == true)
                            {
                                PopUpIsActive = false;
                            }
                        }

                        if (Usenewthingunlockedmanager == true)
                        {
                            if (newthingunlockedmanager.UpdateNewThingUnlockedManager(DeltaTime, player) == true)
                            {
                                PopUpIsActive = false;
                            }
                        }

                        if (BlockNonButtonTapExit)
                        {
                            player.EmptyTouchInput(true);
                        }
                    }
                }
                else if (lerper.Value == 1f)
                {
                    PopUpIsActive = false;

                    if (nonstaticpopupdata != null)
                    {
                        if (nonstaticpopupdata.popuptype == PopUpType.IAPOK)
                        {
                            CampaignFailed.CampaignFailedManager.ExitedCOnfirmIAPDone = true;
                        }
                    }
                }

                // All touch input is emptied on every active frame, so taps never reach the game
                // beneath the pop-up.
                player.EmptyTouchInput(true);

                // A button-requested exit starts the slide-out but also clears PopUpIsActive at
                // once, so the pop-up disappears on this frame.
                if (DoExit == true)
                {
                    Exit();
                    PopUpIsActive = false;
                }
            }
        }

        /// <summary>
        /// Starts the slide back up from 0 to 1, and UpdateTextPopUpManager clears PopUpIsActive
        /// when it arrives. Clearing ForceExit stops a pending close request from calling Exit
        /// again.
        /// </summary>
        void Exit()
        {
            IsExiting = true;
            lerper.SetLerp(false, 0f, 1f, 3f, true);

            ForceExit = false;
        }

        /// <summary>
        /// Plays the button sound and requests a close, which the next update carries out if the
        /// slide has settled.
        /// </summary>
        internal static void ClosePopUpWindow()
        {
            SoundEffectsManager.PlaySpecificSound(SoundEffectType.BTNup);
            ForceExit = true;
        }

        /// <summary>
        /// Draws nothing unless a pop-up is active. ForceSpecialTop moves every part, including the
        /// buttons' second batch, to pointspritebatchTopLayer2. The order is fixed: overlay, frame,
        /// the how-to-play and unlock helpers, buttons, character icons, heading, body text, then
        /// the remaining helpers.
        /// </summary>
        public void DrawTextPopUpManager(bool ForceSpecialTop = false)
        {
            if (PopUpIsActive)
            {
                Microsoft.Xna.Framework.Graphics.SpriteBatch ForceSpriteBatch = AssetContainer.pointspritebatchTopLayer;

                if (ForceSpecialTop == true)
                {
                    ForceSpriteBatch = AssetContainer.pointspritebatchTopLayer2;
                }
                
                if (GalvoVio.Orientation.RotationFlippedThisFrame)
                {
                    SetPositionOnRotate();
                }

                // The new-coins, new-unlock and how-to-play types are drawn without the darkening
                // overlay or the frame.
                if (Usingnewcoinsmanager == false && Usenewthingunlockedmanager == false && UsingHowTpoPlay == false)
                {
                    GalvoVio.ScreenFade.ForceDrawFade(ForceSpriteBatch, AssetContainer.SpriteSheet, ALphaForScreenBlackOut);
                }
                // Turns ScrollOffset into the absolute draw position; UpdateTextPopUpManager
                // recomputes it from the lerper before using it again.
                ScrollOffset = ScrollOffset + BasePosition;

                if (Usingnewcoinsmanager == false && Usenewthingunlockedmanager == false && UsingHowTpoPlay == false)
                {
                    popupframe.DrawPopUpFrame(ScrollOffset, ForceSpriteBatch);
                }
                if (UsingHowTpoPlay == true)
                {
                    howtoplaymanager.DrawHowToPlayManager();
                }

                if (Usenewthingunlockedmanager == true)
                {
                    newthingunlockedmanager.DrawNewThingUnlockedManager();
                }

                if (popUpbuttons != null)
                {
                    if (ForceSpecialTop == true)
                    {
                        popUpbuttons.DrawPopUpButtons(ScrollOffset, ForceSpriteBatch, ForceSpriteBatch);
                    }
                    else
                    {
                        popUpbuttons.DrawPopUpButtons(ScrollOffset, ForceSpriteBatch, AssetContainer.spriteBatchTopLayer);
                    }
                }

                if (usingcharecterselect == true)
                {
                    // The character icons sit 100 units above the position the buttons report,
                    // offset by the pop-up position.
                    characterselect.DrawCharacterSelectIconManager(ScrollOffset + popUpbuttons.GetYLoc() + new Vector2(0f, -100f), 1f);
                }

                popupheading.DrawPopUpHeading(ScrollOffset, ForceSpriteBatch);

                textbody.DrawTextBody(ScrollOffset, ForceSpriteBatch);
                if (ShowingIAPIcon)
                {
                    iap_manager.DrawIAPGridManager(ScrollOffset, ForceSpriteBatch);
                }

                if (ShowingTimeTravel)
                {
                    iap_timetravel.DrawIAP_TimeTravelManager(ScrollOffset);
                }

                if (UsingDayOverManager == true)
                {
                    dayoveranager.DrawDayOverManager(ScrollOffset);
                }

                if (Usingnewcoinsmanager == true)
                {
                    newcoinsmanager.DrawNewCoinsManager(ScrollOffset);
                }

                if (Usingobjectiveicon)
                {
                    objectiveicon.DraweObjectiveIcon(ScrollOffset);
                }
            }
        }

        /// <summary>
        /// Recomputes the rest position for the current orientation and pop-up size, then
        /// repositions every part in use. Example: a Big pop-up rests at (512, 115.2) in portrait
        /// and at (512, 100) in landscape, and a FullScreen pop-up rests at Y 0. Does nothing while
        /// no pop-up is active.
        /// </summary>
        public void SetPositionOnRotate()
        {
            if (PopUpIsActive)
            {
                UIWindow.MobileUIHeightManager.ForceSetRotation();

                if (Orientation.IsLandscape == false)
                {
                    LerpMultiplier = new Vector2(0f, -(768f));
                    BasePosition = new Vector2(512f, 230.4f);
                }
                else
                {
                    LerpMultiplier = new Vector2(0f, -(768f));
                    BasePosition = new Vector2(512f, 200f);
                }

                if (nonstaticpopupdata.popupsize == PopUpSize.ReallyBig)
                {
                    BasePosition.Y = BasePosition.Y * 0.25f;
                }
                else if (nonstaticpopupdata.popupsize == PopUpSize.Big) {
                    BasePosition.Y = BasePosition.Y * 0.5f;
                }
                else if (nonstaticpopupdata.popupsize == PopUpSize.FullScreen)
                {
                    BasePosition.Y = BasePosition.Y * 0f;
                }

                popupframe.SetPositionOnRotate(true, true);
                popupheading.SetPositionOnRotate();
                textbody.SetPositionsOnRotate();

                if (popUpbuttons != null)
                {
                    popUpbuttons.SetPositionOnRotate();
                }

                if (ShowingIAPIcon)
                {
                    iap_manager.SetPositionOnRotate();
                }

                if (ShowingTimeTravel)
                {
                    iap_timetravel.SetPositionsOnRotate();
                }

                if (UsingDayOverManager == true)
                {
                    dayoveranager.SetPositionOnRotate();
                }

                if (Usingobjectiveicon)
                {
                    objectiveicon.SetPositionsOnRotate();
                }
            }
        }
    }
}
