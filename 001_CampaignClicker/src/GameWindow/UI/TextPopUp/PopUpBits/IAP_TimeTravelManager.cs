/*
 * Shows a single time-travel purchase tile at index 0, so IAPIcon's fixed (0,120) placement for
 * that type applies. Costs are checked before the tile is built, because its price text reads
 * Costs at construction. Each update re-lays out the tile when the orientation flipped that frame
 * and then updates it.
 */
using GalvoVio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using CampaignClicker.Iap;

namespace CampaignClicker.GameWindow.UI.TextPopUp.PopUpBits
{
    class IAP_TimeTravelManager
    {
        IAPIcon iapicon;

        public IAP_TimeTravelManager(Player player)
        {
            Game1.costHolder.CheckCosts();

            iapicon = new IAPIcon(0,IAPType.T2_TimeTravel, player);
        }

        public void UpdateIAP_TimeTravelManager(Vector2 Offset, Player player, float DeltaTime)
        {
            // The layout is refreshed before the tile update, so the same frame's tap test uses
            // the new positions.
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }

            iapicon.UpdateIAPIcon(Offset, player, DeltaTime);
        }

        public void DrawIAP_TimeTravelManager(Vector2 Offset)
        {
            // Always draws on the top-layer point sprite batch.
            iapicon.DrawIAPIcon(Offset, AssetContainer.pointspritebatchTopLayer);
        }

        public void SetPositionsOnRotate()
        {
            iapicon.SetPositionOnRotate();
        }
    }
}
