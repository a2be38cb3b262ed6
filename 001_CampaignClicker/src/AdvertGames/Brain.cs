/*
 * Centred sprite from the UI sheet, drawn at its own location and scale; its update has no
 * per-frame behaviour.
 */
using GalvoVio;
using Microsoft.Xna.Framework;

namespace CampaignClicker.AdvertGames
{
    class Brain : GameObject
    {
        SnappedPixelScale Extra;

        public Brain()
        {
            DrawRect = new Rectangle(0, 321, 277, 253);
            SetDrawOriginToCentre();
        }

        public void UpdateBrain()
        {

        }

        public void DrawBrain()
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.UISheet);
        }
    }
}
