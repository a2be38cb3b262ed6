/*
 * A thin layer over ModeButtonManager for the options screen. Each public method passes its
 * arguments unchanged to the single ModeButtonManager built from the player, so opening, exit,
 * update, draw and rotation handling all reach the button list through here.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalvoVio;

using CampaignClicker;
using CampaignClicker.Localization;
using CampaignClicker.UIWindow.Jobs.JobBar;
using CampaignClicker.GenericUI;

namespace CampaignClicker.UIWindow.Options.OptionsModeSelect
{
    class ModeSelectManager
    {

        /// <summary>
        /// Created once in the constructor and never replaced, so button state carries over between
        /// openings apart from what RefreshOnOpen resets.
        /// </summary>
        ModeButtonManager modebuttonmanager;

        public ModeSelectManager(Player player) {
            modebuttonmanager = new ModeButtonManager(player);
            
        }


        public void RefreshOnOpen(Player player) {
            modebuttonmanager.RefreshOnOpen(player);
        }
        public void BeginExit(Player player) {
            modebuttonmanager.BeginExit(player);
        }


        public void UpdateModeSelectManager(float DeltaTime, Player player, Vector2 Offset, GraphicsDeviceManager graphics, GraphicsDevice _GraphicsDevice) {
            modebuttonmanager.UpdateModeButtonManager(DeltaTime, player, Offset, graphics, _GraphicsDevice);

        }

        public void DrawModeSelectManager(Vector2 Offset) {
            modebuttonmanager.DrawModeButtonManager(Offset);
        }

        public void SetPositionOnRotate() {
            modebuttonmanager.SetPositionOnRotate();
        }
    }
}
