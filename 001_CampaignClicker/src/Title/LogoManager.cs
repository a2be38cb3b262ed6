/*
 * Runs the title screen state: it owns a TitleScreenManager, updates and draws it while active,
 * and watches input to leave the title. Each update re-lays out after an orientation flip, then,
 * only while no screen fade is running, either handles back and tap or confirm input, or, once
 * exit has started, waits for the world camera to settle before going inactive. A tap or confirm
 * starts the camera transition, plays a sound, resets the cost holder and returns true for that
 * one frame only. Drawing also renders the shared text pop-up manager when one exists.
 */
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using Microsoft.Xna.Framework.Input;
using CampaignClicker.Audio;
using CampaignClicker.GameWindow.World;
using Rendering = GalvoVio.Rendering;


namespace CampaignClicker.Title
{
    class LogoManager : GameObject
    {
        float ScreenTimer;


        /// <summary>
        /// Set once a tap or confirm starts the move to the game; from then on input is ignored and
        /// the update only waits for the camera to settle.
        /// </summary>
        bool HasStartedExit;
        internal static float YBase;
        CampaignClicker.TitleScreen.TitleScreenManager titlescreenmanager;

        public LogoManager( Player player)
        {
            //Start off
            HasStartedExit = false;
            // bActive gates both the title update and its draw; it is cleared only after the exit
            // transition has finished.
            bActive = true;
            titlescreenmanager = new TitleScreen.TitleScreenManager(player);

            SetPositionOnRotate();
        }

        /// <summary>
        /// Return True to set game to game vision
        /// </summary>
        public bool UpdateLogoManager(float DeltaTime, Player player)
        {
            bool OutOfTitle = false;

            //Set Up Documents on rotation
            if (Orientation.RotationFlippedThisFrame)
                SetPositionOnRotate();

            if (!Game1.screenfade.FadeActive)
            {

                if (!HasStartedExit)
                {
                    //Back Button
                    #region BackButton
                    if(player.inputmap.BackTapped && !GameWindow.TextPopUp.TextPopUpManager.GetPopUpIsActive())
                    {
                        // The pop-up manager is a shared static that is created here if missing,
                        // so the quit prompt has a manager to show in even before the game UI has
                        // built one.
                        if(GameWindow.UI.PreUpdateGameUIManager.textpopupmanager == null)
                            GameWindow.UI.PreUpdateGameUIManager.textpopupmanager = new GameWindow.TextPopUp.TextPopUpManager();

                        //Flip back button
                        player.inputmap.BackTapped = false;

                        //Quit prompt
                        CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData.PopUpData popupdata = new GameWindow.UI.TextPopUp.Pop_UpData.PopUpData();
                        popupdata.SetUpForExitPrompt();

                        GameWindow.TextPopUp.TextPopUpManager.ActivatePopUp(popupdata);
                    }
                    #endregion

                    // A first touch with an X of zero or more counts as a tap; negative X values
                    // do not.
                    if (player.player.touchinput.MultiTouchTapArray[0].X >= 0 || player.inputmap.ConfirmButtonPressed)
                    {
                        WorldCamaraManager.StartTransitionToGameScreenFromLogo();
                        HasStartedExit = true;

                        SoundEffectsManager.PlaySpecificSound(SoundEffectType.BTNup);
                        OutOfTitle = true;

                        #region TitleToGameSceneOptions

                        //Restart Costs for life
                        Game1.costHolder.SetUpCosts();

                        #endregion
                    }
                }
                else
                {
                    // Exact float equality: the title stays active until the world origin Y has
                    // reached its target value exactly.
                    if (Galvovio.TargetWorldOriginandScale.Y == Galvovio.WorldOriginandScale.Y)
                        bActive = false;
                }

            }

            if (bActive)
            {
                titlescreenmanager.UpdateTitleScreenManager(DeltaTime,player);
            }


            return OutOfTitle;
        }

        public void DrawLogoManager()
        {
            if (bActive)
            {
                titlescreenmanager.DrawTitleScreenManager(Microsoft.Xna.Framework.Vector2.Zero);

                //Text PopUps
                if (GameWindow.UI.PreUpdateGameUIManager.textpopupmanager != null)
                    GameWindow.UI.PreUpdateGameUIManager.textpopupmanager.DrawTextPopUpManager(false);
            }
        }

        public void SetPositionOnRotate()
        {
            scale = Rendering.OrientationMath.GetScaleToMatchRotation(10);
            scale *= Galvovio.Portrait_ScreenRationReductionMultiplier.Y;
            vLocation = new Microsoft.Xna.Framework.Vector2(512, 384);
            titlescreenmanager.SetPositionsOnRotate();
        }
    }
}
