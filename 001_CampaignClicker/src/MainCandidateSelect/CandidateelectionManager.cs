/*
 * Runs the party-selection screen. It builds two CandidatePanel objects, the Democrat one on the
 * left and the Republican one on the right, plus a PartySelectText, then waits for a tap and
 * records the chosen party on the Player. After that it keeps updating until both panels have
 * exited and the title background has faded, then hands control back to the game. The constructor
 * sets Gameflags.CandidateSelectActive but leaves the static Active flag false, so nothing updates
 * or draws until ActivateManager is called. On exit it clears CandidateSelectActive, enables the
 * tab buttons and restarts random music play.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Animation;
using GalvoVio.Rendering;
using CampaignClicker.GenericUI;
using CampaignClicker.PlayerDir;
using CampaignClicker.FlagsAndSetUp;
using Microsoft.Xna.Framework.Input;
using CampaignClicker.Audio;
using CampaignClicker.GameWindow.UI;
using CampaignClicker.Utils;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;

namespace CampaignClicker.MainCandidateSelect
{
    class CandidateelectionManager
    {
        /// <summary>
        /// Index 0 is the Democrat panel and index 1 the Republican one; AutoSelect and the locking
        /// in the constructor rely on that order.
        /// </summary>
        CandidatePanel[] panels;
        internal static bool Active;

        PartySelectText partyselecttext;
        bool HasSelected;
        float Timer;

        /// <summary>
        /// -1 means the tap position chooses the party. The constructor sets 0 or 1 when the player
        /// already has a party, and any value other than -1 skips the position test, so the stored
        /// party is kept.
        /// </summary>
        int AutoSelect = -1;

        CampaignClicker.TitleScreen.TtleBG titleBG;
        /// <summary>
        /// Set only for a returning player with a stored party; on exit it triggers
        /// UIManager.DeactivateAndHideAllTabs.
        /// </summary>
        bool RevealTabsOnExitingCandidateSelect;

        bool IsFirstPlayEver;
        

        public CandidateelectionManager(Player player)
        {
            RevealTabsOnExitingCandidateSelect = false;
            Gameflags.CandidateSelectActive = true;
            Active = false;
            panels = new CandidatePanel[2];
            panels[0] = new CandidatePanel(Faction.Democrat_Clinton_Left);
            panels[1] = new CandidatePanel(Faction.Republican_Trump_Right);
            partyselecttext = new PartySelectText(player);

            // Must come after panels and partyselecttext are created, since SetPositionsOnRotate
            // calls into both.
            SetPositionsOnRotate();

            HasSelected = false;
            titleBG = new CampaignClicker.TitleScreen.TtleBG();
            titleBG.SetAllColours(0.05f, 0.05f, 0.00f);  titleBG.SetAlpha(0.9f);
            titleBG.bActive = false;

            IsFirstPlayEver = false;
            // Only a player past the intro uses the stored party. Faction.None matches neither
            // branch, which leaves AutoSelect at -1 and both panels unlocked.
            if (!player.livestats.IsNewPlay_ShowIntro)
            {
                Gameflags.SetCurrentlyOnScreenFaction(player.GetPartySelected(false));
                Gameflags.PlayerSelectedFactionCandidate = player.GetPartySelected(false);

                if (player.GetPartySelected(false) == Faction.Democrat_Clinton_Left)
                {
                    panels[1].SetLocked();
                    AutoSelect = 0;
                    RevealTabsOnExitingCandidateSelect = true;
                }
                else if (player.GetPartySelected(false) == Faction.Republican_Trump_Right)
                {
                    AutoSelect = 1;
                    panels[0].SetLocked();
                    RevealTabsOnExitingCandidateSelect = true;
                }
            }
            // A first play means no days completed and no party yet. Only then, and only when
            // AllowBernieOnCandidateSelect is set, does the left panel get DoBernie.
            if ((player.stats.GetDaysCompleted(true) == 0) && (player.GetPartySelected(false) == Faction.None))
            {
                IsFirstPlayEver = true;
            }

            if (IsFirstPlayEver)
            {
                if (Gameflags.AllowBernieOnCandidateSelect)
                {
                    panels[0].DoBernie();
                }
            }
        }

        public void ActivateManager()
        {
            Active = true;
            // Lays the screen out again on activation, in case the orientation changed after
            // construction.
            SetPositionsOnRotate();
        }

        public void UpdateCandidateelectionManager(float DeltaTime, Player player)
        {
            if (Active)
            {
                if (HasSelected == false)
                {
                    // Back opens the exit prompt and creates the shared popup manager on first
                    // use. BackTapped is cleared so that one press opens one prompt.
                    if (player.inputmap.BackTapped)
                    {
                        if (PreUpdateGameUIManager.textpopupmanager == null)
                        {
                            PreUpdateGameUIManager.textpopupmanager = new TextPopUpManager();
                        }
                        player.inputmap.BackTapped = false;

                        PopUpData PopData = new PopUpData();
                        PopData.SetUpForExitPrompt();
                        TextPopUpManager.ActivatePopUp(PopData);
                    }

                    // Taps are ignored until 0.5 s of update time has built up while active. Timer
                    // starts at 0 and is never reset, so this delay happens only once per manager
                    // instance.
                    if (Timer < 0.5f)
                    {
                        Timer += DeltaTime;
                    }
                    else
                    {
                        // A non-negative X in the first tap slot counts as a tap. HasSelected is
                        // set at once, so this selection block runs only one time.
                        if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                        {
                            HasSelected = true;

                            Orientation.SetRotationToFlipNextFrame();
                            TitleScreen.TitleScreenManager.TitleSCreenIsActive = false;

                            if (AutoSelect == -1)
                            {
                                // The screen splits at X 512: left picks Democrat, right
                                // Republican. A left tap with Y above 384 also sets
                                // Candidate.bernieSanders_Democrat when Bernie is allowed and no
                                // days are completed. For example, a tap at (300, 500) on a fresh
                                // save picks that candidate, while a tap at (300, 200) keeps the
                                // default one.
                                if (player.player.touchinput.MultiTouchTapArray[0].X < 512)
                                {
                                    player.SelectParty(Faction.Democrat_Clinton_Left);
                                    if (player.player.touchinput.MultiTouchTapArray[0].Y > 384)
                                    {
                                        if ((Gameflags.AllowBernieOnCandidateSelect) && (player.stats.GetDaysCompleted(false) == 0))
                                        {
                                            player.candidateinfo.SetCandidate(Candidate.bernieSanders_Democrat, Faction.Democrat_Clinton_Left, player);
                                        }
                                    }
                                }
                                else
                                {
                                    player.SelectParty(Faction.Republican_Trump_Right);
                                }
                            }
                            // Read after any SelectParty or SetCandidate call above, so both
                            // panels receive the final party and candidate.
                            bool DemIsRunningBernie = (player.candidateinfo.GetCurrentlySelectedCandidate(player.GetPartySelected(false), true) == Candidate.bernieSanders_Democrat);

                            for (int i = 0; i < panels.Length; i++)
                            {
                                panels[i].SelectedAParty(player.GetPartySelected(false), DemIsRunningBernie);
                            }
                            partyselecttext.Exit();

                            titleBG.bActive = true;
                            // titleBG starts drawing from here, and the world is told to switch to
                            // the chosen faction.
                            Gameflags.SwitchWorldFactionNow = true;
                            
                            SoundEffectsManager.PlaySpecificSound(SoundEffectType.BTN_IpMedium);
                        }
                    }
                }

                if (GalvoVio.Orientation.RotationFlippedThisFrame)
                {
                    SetPositionsOnRotate();
                }

                for (int i = 0; i < panels.Length; i++)
                {
                    bool HasJustExited = false;
                    // Each panel reports the frame on which it finishes exiting. That starts the
                    // titleBG alpha change, which the exit check below waits on to reach 0.
                    panels[i].UpdateCandidatePanel(DeltaTime, out HasJustExited);
                    if (HasJustExited)
                    {
                        titleBG.SetAlpha(true, 0.6f, 1, 0.0f);
                    }
                }

                partyselecttext.UpdatePartySelectText(DeltaTime);

                // Touch input is emptied on every active frame, after this manager has read it.
                player.EmptyTouchInput(true);

                //exit when the menu is gone
                if (HasSelected)
                {
                    titleBG.UpdateColours(DeltaTime);

                    bool AnyPanelActive = false;
                    for (int i = 0; i < panels.Length; i++)
                    {
                        if (panels[i].StillActive)
                        {
                            AnyPanelActive = true;
                        }
                    }


                    // Exit needs both panels inactive and titleBG alpha exactly 0. Until then the
                    // screen keeps updating and drawing.
                    if ((AnyPanelActive == false) && (titleBG.fAlpha == 0))
                    {
                        Active = false;
                        PlayerDir.LiveStats.CandidateSelectJustExited = true;
                        Gameflags.SetUpTabButtons_Enabled = true;
                        Gameflags.CandidateSelectActive = false;
                        RandomPlayMusicController.ActivateRandomPlay(false,false);

                        if (RevealTabsOnExitingCandidateSelect == true)
                        {
                            UIWindow.UIManager.DeactivateAndHideAllTabs(false, false);
                        }
                    }
                }
            }
        }

        public void DrawCandidateelectionManager()
        {
            if (Active)
            {
                if (titleBG.bActive)
                {
                    titleBG.DrawTtlBG();
                }

                for (int i = 0; i < panels.Length; i++)
                {
                    panels[i].DrawCandidatePanel();
                }

                partyselecttext.DrawPartySelectText();

                // The exit popup is drawn only before a party is chosen, which is the same window
                // in which Back is handled.
                if (HasSelected == false)
                {
                    if (PreUpdateGameUIManager.textpopupmanager != null)
                    {
                        PreUpdateGameUIManager.textpopupmanager.DrawTextPopUpManager(true);
                    }
                }
            }
        }

        void SetPositionsOnRotate()
        {
            partyselecttext.SetPositionsOnRotate();

            for (int i = 0; i < panels.Length; i++)
            {
                panels[i].SetPositionsOnRotate();
            }
        }

    }
}
