/*
 * Shows an accept-landslide button only when the player's landslide check returned more than zero
 * at construction, and opens the ascend pop-up when that button is clicked. The Active flag is
 * fixed for the manager's lifetime and guards every use of btn, which stays null when Active is
 * false. Each rotation re-creates the button with a label and position for the current
 * orientation.
 */
using GalvoVio;
using GalvoVio.Satchel;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GalvoVio.Text;
using CampaignClicker.GameWindow.UI;
using CampaignClicker.GameWindow.UI.Counters;
using CampaignClicker.Localization;
using CampaignClicker.GameWindow;
using CampaicnClicker.TitleScreen;
using CampaignClicker.TitleScreen;
using GalvoVio.Rendering;
using CampaignClicker.GenericUI;
using CampaignClicker.Localization.Languages;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.GenericUI.ScorllViewScreen;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;

namespace CampaignClicker.UIWindow.Ascension.AscensionButtons
{
    class AscensionButtonManager
    {
        /// <summary>
        /// Decided once in the constructor, so a later landslide only shows once a new manager is
        /// built; the ascension tab builds a new one on each open.
        /// </summary>
        bool Active;
        UITextButton btn;

        public AscensionButtonManager(Player player)
        {
            if (player.vtimer.CheckHasLandslide(player) > 0)
            {
                Active = true;
            }

            if(Active)
            {
                btn = new UITextButton("ACCEPT LANDSLIDE VICTORY!", 1);
                SetPositionsOnRotate();
            }
        }

        public void UpdateAscensionButtonManager(Player player, float DeltaTime, Vector2 Offset)
        {
            if (Active)
            {
                if (btn.IsClickedUseFrameForCollision(player, Offset, false))
                {
                    // Ignores the click while any pop-up is showing, so a second pop-up is never
                    // stacked over the first.
                    if (!TextPopUpManager.GetPopUpIsActive())
                    {
                        PopUpData pop = new PopUpData();


                        pop.SetUpPopUpForAscend();

                        TextPopUpManager.ActivatePopUp(pop);
                    }
                }
            }
        }

        public void DrawAscensionButtonManager(Vector2 Offset)
        {
            if (Active)
            {
                btn.DrawButton(AssetContainer.pointspritebatch, Offset,AssetContainer.spriteBatch,1);
            }
        }

        public void SetPositionsOnRotate()
        {
            if (Active)
            {
                // Each call replaces the button, so its label and location always match the
                // current orientation. Landscape uses the shorter label and places the button at
                // half the negative X of the jobs/ascension position.
                if (Orientation.IsLandscape)
                {
                    btn = new UITextButton("ACCEPT LANDSLIDE!", 1);
                    btn.vLocation = new Vector2(-MobileUIHeightManager.Jobs_Or_AscensionPos.X * 0.5f, 650);
                }
                else
                {
                    btn = new UITextButton("ACCEPT LANDSLIDE VICTORY!", 1);
                    btn.vLocation = new Vector2(512, 1018);
                }
                btn.SetPositionOnRotate();
            }
        }
    }
}
