/*
 * Fills the whole reference screen with one tinted white pixel stretched to its size, drawn first
 * as the title background.
 */
using Microsoft.Xna.Framework;
using GalvoVio;

namespace CampaignClicker.TitleScreen
{
    class TtleBG : GameObject
    {
        public TtleBG()
        {
            DrawRect = Game1.WHitePixelRect;

            SetAllColours(0.8745098f, 0.84705883f, 0.7176471f);
        }

        public void DrawTtlBG()
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero, Galvovio.ReferenceScreenRes);
        }
    }
}
