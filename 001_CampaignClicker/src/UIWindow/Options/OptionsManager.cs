/*
 * Runs the options screen: the mode-select buttons, a spinning-bar decoration in portrait, a debug
 * panel, and two GameCenterButton instances, one for social features and one for email. Update and
 * draw pass the shared main screen offset to each child. SetPositionsOnRotate repositions the
 * children when the screen opens and whenever the orientation flips.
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
using CampaignClicker.UIWindow.Options.OptionsModeSelect;
using CampaignClicker.TitleScreen;

namespace CampaignClicker.UIWindow.Options
{
    class OptionsManager
    {
        /// <summary>
        /// Static, so it is shared by every instance; only the first RefreshOnOpen after it is
        /// initialised skips refreshing the mode buttons.
        /// </summary>
        static bool FirstRun = true;

        ModeSelectManager modeselectmanager;
        SpiningBarManager spinningbars;
        Vector2 SpinPos;

        DebugPanel debugPanel;
        GameCenterButton gamecentrebutton;
        GameCenterButton emailusbutton;
        public OptionsManager(Player player) {
            modeselectmanager = new ModeSelectManager(player);
            spinningbars = new SpiningBarManager(true, Vector2.Zero, new Vector3(0.7f, 0.8f, 0.65f), 0.4f);
            // Fixed draw position for the spinning bars, below the 768 line.
            SpinPos = new Vector2(100, 768+400);
            debugPanel = new DebugPanel(player);
            gamecentrebutton = new GameCenterButton(player);
            emailusbutton = new GameCenterButton(player, true, true);
        }


        public void RefreshOnOpen(Player player) {
            SetPositionsOnRotate();
            // The debug panel is rebuilt on every open, before the first-run check, so it is fresh
            // even on the first open.
            debugPanel = new DebugPanel(player);
            if (FirstRun) {
                FirstRun = false;
                return;
            }
            modeselectmanager.RefreshOnOpen(player);
        }
        public void BeginExit(Player player) {
            modeselectmanager.BeginExit(player);
        }

        public void UpdateOptionsManager(float DeltaTime, Player player, GraphicsDeviceManager graphics, GraphicsDevice _GraphicsDevice) {
            if (GalvoVio.Orientation.RotationFlippedThisFrame) {
                SetPositionsOnRotate();
            }
            spinningbars.UpateSpiningBarManager(DeltaTime);
            modeselectmanager.UpdateModeSelectManager(DeltaTime, player, MobileUIHeightManager.MainScreenOffset, graphics, _GraphicsDevice);
            debugPanel.UpdateDebugPanel(DeltaTime);
            // Both buttons get the same offset, and each returns early on Steam builds.
            gamecentrebutton.UpdateGameCenterButton(MobileUIHeightManager.MainScreenOffset, player, DeltaTime);
            emailusbutton.UpdateGameCenterButton(MobileUIHeightManager.MainScreenOffset, player, DeltaTime);

        }

        public void DrawOptionsManager() {
            // The spinning bars are drawn only in portrait.
            if(!GalvoVio.Orientation.IsLandscape)
                spinningbars.DrawSpiningBarManager(SpinPos, AssetContainer.pointspritebatch);
            modeselectmanager.DrawModeSelectManager(MobileUIHeightManager.MainScreenOffset);
            gamecentrebutton.DrawGameCenterButton(MobileUIHeightManager.MainScreenOffset);
            emailusbutton.DrawGameCenterButton(MobileUIHeightManager.MainScreenOffset);
            debugPanel.DrawDebugPanel();
        }

        public void SetPositionsOnRotate() {
            spinningbars.SetPositionsOnRotate();
            modeselectmanager.SetPositionOnRotate();
            gamecentrebutton.SetUpPositionsOnRotate();
            emailusbutton.SetUpPositionsOnRotate();
        }
    }
}
