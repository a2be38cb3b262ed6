/*
 * Lays out and runs a single achievement icon grid that shows all achievements. Layout is
 * recomputed at construction, on each open and on the frame the rotation flips. Update and draw
 * both place the grid at the main screen offset plus an orientation-dependent top offset.
 */
using System.Linq;
using GalvoVio;
using GalvoVio.Satchel;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using CampaignClicker.UIWindow.Achievements.AchievementIcons;

namespace CampaignClicker.UIWindow.Achievements
{
    class AchievementsViewManager
    {
        AchievementIconGrid gridOne;
        Vector2 TopOffset;

        public AchievementsViewManager(Player player)
        {
            gridOne = new AchievementIconGrid(player, ViewTypeForAchievements.All);
            SetPositionsOnRotate();
        }

        /// <summary>
        /// Re-lays out before clearing selections, so a tab opened after a rotation matches the
        /// current orientation.
        /// </summary>
        public void RefreshOnOpn(Player player)
        {
            SetPositionsOnRotate();
            gridOne.DeselectAll();
        }

        public void UpdateAchievementsViewManager(Player player, float DeltaTime)
        {
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }
            gridOne.UpdateAchievementIconGrid(MobileUIHeightManager.MainScreenOffset + TopOffset,player,DeltaTime);
        }

        public void DrawAchievementsViewManager()
        {
            gridOne.DrawUpgradeArrayHolder(MobileUIHeightManager.MainScreenOffset + TopOffset);
        }

        public void SetPositionsOnRotate()
        {
            // Portrait pushes the grid 100 units down. Landscape keeps it flush with the main
            // screen offset.
            if (Orientation.IsLandscape)
            {
                TopOffset = new Vector2(0, 0);
            }
            else
            {
                TopOffset = new Vector2(0, 100);
            }
            gridOne.SetPositionsOnRotate();
        }
    }
}
