/*
 * Groups the logo, counter, specials and candidate-selection UI of the game world, and sends each
 * per-frame phase to the right parts depending on whether the title screen is showing. On the
 * title screen the logo runs, and when its update returns true it opens candidate selection.
 * During play the counters and specials update alongside the selector.
 */
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.GameWindow.World;
using CampaignClicker.GameWindow.UI.Counters;
using CampaignClicker.GameWindow.UI.Specials;
using CampaignClicker.Title;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.TitleScreen;
using Microsoft.Xna.Framework;

namespace CampaignClicker.GameWindow.UI
{
    class GameWorldUIManager
    {
        LogoManager logomanager;
        CounterManager countermanager;
        SpecialsManager specialmanager;

        CandidateelectionManager candidateselector;

        public GameWorldUIManager(Player player)
        {
            logomanager = new LogoManager(player);
            countermanager = new CounterManager(player);
            specialmanager = new SpecialsManager();

            candidateselector = new CandidateelectionManager(player);
        }

        /// <summary>
        /// Counters get their early update only when the title screen is not showing.
        /// </summary>
        public void PreTapUpdate(float DeltaTime, Player player)
        {
            if (TitleScreenManager.TitleSCreenIsActive == false)
            {
                countermanager.PreUpdateCounterManager(DeltaTime, player);
            }
        }

        public void PreUpdateGameWorldUIManager(float DeltaTime, Player player)
        {
            if (TitleScreenManager.TitleSCreenIsActive == true)
            {
                // A true result from the logo is the signal to open candidate selection; the
                // selector itself updates every frame in either mode.
                bool ActivateCandidateManager = logomanager.UpdateLogoManager(DeltaTime, player);
                if (ActivateCandidateManager == true)
                {
                    candidateselector.ActivateManager();
                }
                candidateselector.UpdateCandidateelectionManager(DeltaTime, player);
            }
            else
            {
                candidateselector.UpdateCandidateelectionManager(DeltaTime, player);
                countermanager.UpdateCounterManager(DeltaTime, player);
                specialmanager.UpdateSpecialsManager(player, DeltaTime);
            }
        }

        public void DrawGameWorldLogo()
        {
            logomanager.DrawLogoManager();
            candidateselector.DrawCandidateelectionManager();
        }

        /// <summary>
        /// Draws the counters' early pass and the specials, which have no later draw call here.
        /// </summary>
        public void PreDrawGameWorldUIManager()
        {
            countermanager.PreDrawCounterManager();
            specialmanager.DrawSpecialsManager();
        }

        /// <summary>
        /// Draws the counters' main pass, then the candidate selector.
        /// </summary>
        public void DrawGameWorldUIManager()
        {
            countermanager.DrawCounterManager();
            candidateselector.DrawCandidateelectionManager();
        }
    }
}
