/*
 * Owns the text pop-up manager, exposed through a static field so other code can reach it, along
 * with a reveal for newly started jobs. Each update builds the job reveal when the player's flag
 * is raised, runs the pop-up, and starts the ascend transition when a pop-up button asks for it.
 */
using CampaignClicker.GameWindow.World;
using CampaignClicker.GameWindow.TextPopUp;

namespace CampaignClicker.GameWindow.UI
{
    class PreUpdateGameUIManager
    {
        public static TextPopUpManager textpopupmanager;


        NewJobRevealManager NewJobRevealManager;

        Ascencion.AscensionRenderManager ascencionrendermanager;

        bool ShowingAscend = false;
        public PreUpdateGameUIManager()
        {
            textpopupmanager = new TextPopUpManager();
        }

        public void UpdatePreUpdateGameUIManager(Player player, ref float DeltaTime, WorldManager worldmanager)
        {
            // Once the ascend has started, touch input is swallowed on every later frame.
            if (ShowingAscend == true)
            {
                player.EmptyTouchInput(true);
            }


            // Clearing the flag means the reveal is built once per new job; a later job replaces
            // the previous reveal.
            if (player.jobstatus.NewJobJustStarted == true)
            {
                NewJobRevealManager = new NewJobRevealManager(player);
                player.jobstatus.NewJobJustStarted = false;
            }

            if (NewJobRevealManager != null)
            {
                NewJobRevealManager.UpdateNewJobRevealManager(DeltaTime, player, worldmanager);
            }

            bool DoAscendNow = false;

            textpopupmanager.UpdateTextPopUpManager(player, ref DeltaTime, ref DoAscendNow);

            if (DoAscendNow == true)
            {
                // Only the first request starts the fade and sets the next game state to
                // WhiteHouseSetUp.
                if (ShowingAscend == false)
                {
                    ShowingAscend = true;
                    Game1.screenfade.BeginFade(true);

                    if (Game1.nextgamestate != GAMESTATE.WhiteHouseSetUp)
                    {
                        Game1.nextgamestate = GAMESTATE.WhiteHouseSetUp;
                    }
                }
            }
        }


        public void PreDrawUpdateGameUIManager()
        {
        }

        /// <summary>
        /// The pop-up is drawn first, then the job reveal.
        /// </summary>
        public void PostDrawPreUpdateGameUIManager()
        {
            textpopupmanager.DrawTextPopUpManager(false);

            if (NewJobRevealManager != null)
            {
                NewJobRevealManager.DrawNewJobRevealManager();
            }
        }
    }
}
