/*
 * Runs a job-change cutscene as a state machine that advances at most one stage per update. It
 * hides the UI tabs, sends characters off screen and zooms the camera, waits for the zoom to
 * settle, then shows the speech until a tap. After the tap it zooms back while the king jumps
 * away, changes the job after a timed delay and restores the UI. The state is static, so
 * constructing a sequencer restarts the cutscene for all code that reads it.
 */
using Microsoft.Xna.Framework;

using CampaignClicker.UIWindow;
using CampaignClicker.UIWindow.Tabs;

using CampaignClicker.GameWindow.World;

using CampaignClicker.GameWindow.Characters.King; 

namespace CampaignClicker.NewJobTaken
{
    class JobRevealSequencer 
    {
        /// <summary>
        /// Static and internal so other code can read the current stage; None means idle.
        /// </summary>
        static internal CutSceneState cutscenestate = CutSceneState.None;
        float Timer;

        public JobRevealSequencer()
        {
            cutscenestate = CutSceneState.GuySpeakingSetUp;
        }

        public bool UpdateJobRevealSequencer(WorldManager worldmanager, Player player, float DeltaTime)
        {
            // Stays true on every update except the one that completes the final stage.
            bool ActiveFade = true;            

            if (cutscenestate != CutSceneState.None)
            {
                switch (cutscenestate)
                {
                    case CutSceneState.GuySpeakingSetUp:

                        UIManager.DeactivateAndHideAllTabs(true,false);
                        worldmanager.charactermanager.RunOffScreen();

                        WorldCamaraManager.ZoomForKingTransition(false);
                        cutscenestate = CutSceneState.WaitingForCameraAndGuyWillSpeak;

                        break;
                    case CutSceneState.WaitingForCameraAndGuyWillSpeak:
                        // Proceeds only when the current world origin/scale Y and Z exactly equal
                        // their targets.
                        if (GalvoVio.Galvovio.TargetWorldOriginandScale.Y == GalvoVio.Galvovio.WorldOriginandScale.Y &&
                            GalvoVio.Galvovio.TargetWorldOriginandScale.Z == GalvoVio.Galvovio.WorldOriginandScale.Z)
                        {
                            cutscenestate = CutSceneState.GuySpeaking;
                            KingManager.SpeakKing("I Devote My Life to the new career");
                        }

                        break;
                    case CutSceneState.GuySpeaking:

                        // Any tap in the first slot with X at or above zero advances the scene.
                        if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                        {
                            KingManager.StopSpeaking();
                            KingManager.JumpAway();
                            cutscenestate = CutSceneState.GuyJumpingAway;
                            WorldCamaraManager.ZoomForKingTransition(true);
                        }

                        break;
                    case CutSceneState.GuyJumpingAway:
                        Timer += DeltaTime;

                        if (Timer > 1.0f)
                        {
                            // The job changes only after more than one second of the jump stage
                            // has accumulated.
                            worldmanager.ChangeJob(player);
                            cutscenestate = CutSceneState.WaitingForShitToFinishAnimatig;
                            KingManager.SwitchJob();
                        }                            

                        break;
                    case CutSceneState.WaitingForShitToFinishAnimatig:
                        Timer += DeltaTime;

                        if (Timer > 1.0f)
                        { 
                            cutscenestate = CutSceneState.None;
                            UIManager.DeactivateAndHideAllTabs(false,false);
                            TabManager.SwitchAscencionTabIconNow = true;
                            // Only this stage returns false, signalling the caller that the
                            // sequence has ended.
                            ActiveFade = false;
                        }                        

                        break;
                }

            }
            
            return ActiveFade;
        }

    }
}
