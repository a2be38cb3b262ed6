/*
 * Lays a black layer over the game that fades in while a purchase runs and fades out after it
 * ends. While the purchase is active it swallows the player's touches.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CampaignClicker.PC_Adverts
{
    // Covers the game while the store handles a purchase; taps do nothing until it ends.
    class PurchaseOverlay
    {
        bool Active;
        float Alpha;

        public void StartPurchase()
        {
            Active = true;
        }

        public void EndPPurchase(bool WasSuccess)
        {
            Active = false;
        }

        public bool IsPurchaseActiave()
        {
            return Active;
        }

        public void UpdatePurchaseOverlay(Player player, float DeltaTime)
        {
            // Alpha moves 4 per second and stops at 0.7, so it reaches full cover in 0.175
            // seconds. It keeps fading out after EndPPurchase.
            Alpha = MathHelper.Clamp(Alpha + (Active ? DeltaTime : -DeltaTime) * 4f, 0f, 0.7f);
            if (Active)
            {
                player.EmptyTouchInput(true);
            }
        }

        public void DrawPurchaseOverlay(SpriteBatch spritebatch)
        {
            if (Alpha > 0)
            {
                // The white pixel is stretched to a 4000-pixel square to cover the screen.
                spritebatch.Draw(AssetContainer.SpriteSheet, new Rectangle(0, 0, 4000, 4000), Game1.WHitePixelRect, Color.Black * Alpha);
            }
        }
    }
}
