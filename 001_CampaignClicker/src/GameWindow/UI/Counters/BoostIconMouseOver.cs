/*
 * A hover highlight sprite that a boost icon draws behind itself, copying its position and scale.
 * It uses the same rectangle whether or not tokens are unlimited.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace CampaignClicker.GameWindow.UI.Counters
{
    class BoostIconMouseOver : GameObject
    {
        public BoostIconMouseOver()
        {
            bActive = false;
            SetRectangle(false);
        }

        public void UpdateBoostIconMouseOver()
        {

        }

        public void SetRectangle(bool UsingInf)
        {
            DrawRect = new Rectangle(606, 903, 48, 48);

            SetDrawOriginToCentre();
        }

        public void DrawBoostIconMouseOver(GameObject Parent, Vector2 Offset, SpriteBatch pointspritebatch)
        {
            // Copies the parent's position and scale on every draw, so it follows the icon without
            // its own layout code.
            vLocation = Parent.vLocation;
            scale = Parent.scale;

            Draw(pointspritebatch, AssetContainer.UISheet, Offset);
        }
    }
}
