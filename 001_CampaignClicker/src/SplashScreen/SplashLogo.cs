/*
 * Sets up a black sprite from a fixed region of the sheet, scaled ten times about its centre and
 * placed six units right of the reference screen's midpoint, and draws it when asked.
 */
using Microsoft.Xna.Framework;
using GalvoVio;

namespace CampaignClicker.SplashScreen
{
    class SplashLogo : GameObject
    {
        public SplashLogo()
        {
            DrawRect = new Microsoft.Xna.Framework.Rectangle(5, 0, 53, 14);
            SetAllColours(0, 0, 0);

            scale = 10f;

            vLocation = Galvovio.ReferenceScreenRes*0.5f;
            vLocation.X += 6f;

            SetDrawOriginToCentre();
        }

        public void DrawSplashLogo()
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet);
        }
    }
}
