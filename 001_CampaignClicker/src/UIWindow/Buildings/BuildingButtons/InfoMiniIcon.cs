/*
 * Draws a small info icon, a fixed 22x22 region of the UI sheet, at the given offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace CampaignClicker.UIWindow.Buildings.BuildingButtons
{
    class InfoMiniIcon : GameObject
    {
        static GameObject MouseOver;

        public InfoMiniIcon()
        {
            DrawRect = new Rectangle(0, 274, 22, 22);
            // The first instance creates the static MouseOver object, and all later instances
            // share it.
            if (MouseOver == null)
            {
                MouseOver = new GameObject();
            }
        }

        public void UpdateInfoMiniIcon()
        {
        }

        public void DrawInfoIcon(Vector2 Offset, bool MouseIsOver)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.UISheet, Offset);
        }
    }
}
