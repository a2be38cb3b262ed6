/*
 * Holds the background image of one map page. The constructor picks the page's texture and a
 * per-page rectangle for Draw. setpositionsonrotate computes the scale and a negative X offset of
 * half the scaled width. The caller adds that offset to its centre point, which centres the image
 * horizontally. Until setpositionsonrotate runs, the scale and offset keep their defaults.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.App;
using GalvoVio;
using Microsoft.Xna.Framework;
using CampaignClicker.GameWindow;
using Microsoft.Xna.Framework.Graphics;
using Rendering = GalvoVio.Rendering;
namespace CampaignClicker.GameWindow.UI.HowToPlay.Maps
{
    class MapBG : GameObject
    {
        Texture2D TextureToDraw;
        /// <summary>
        /// Static and shared with the map pieces, so every piece is scaled exactly like the
        /// background it sits on.
        /// </summary>
        internal static float BaseScaleForMapPiece = 1;
        public Vector2 Offset;

        public MapBG(MapPages mappage)
        {
            TextureToDraw = PageData.GetMapPagesToTexture(mappage);

            // A page with no case here, such as None, leaves DrawRect as it was.
            switch (mappage)
            {
				case MapPages.Wyoming:
					DrawRect = new Rectangle(631, 714, 393, 310);
					break;
                case MapPages.USA:
                    DrawRect = new Rectangle(0, 531, 577, 493);
                    break;
                case MapPages.World:
                    DrawRect = new Rectangle(0, 641, 576, 383);
                    break;
                case MapPages.SolarSystem:
                    DrawRect = new Rectangle(0, 326, 577, 325);
                    break;
                case MapPages.Stars:
                    DrawRect = new Rectangle(0, 0, 526, 297);
                    break;
            }
        }

        public void UpdateMapBG()
        {

        }

        public void DrawMapBG(Vector2 Offset,float MasterAlpha)
        {
            // The Offset parameter hides the public field; the caller passes in the field value
            // already added to its own position.
            Draw(AssetContainer.spriteBatchTopLayer, TextureToDraw, Offset, scale, 0, true,DrawRect,fAlpha*MasterAlpha,GetColour());

        }

        public void setpositionsonrotate()
        {
            scale = Rendering.OrientationMath.GetScaleToMatchRotation(BaseScaleForMapPiece, false);

            if(GalvoVio.Orientation.IsLandscape)
            {
                // In landscape the scale is multiplied by two more platform factors, and the
                // pieces apply the same ones.
                scale*=Galvovio.ScreenRationReductionMultiplier.Y*FlagSettings.TextSizeMultiplierForLandscapePlatforms;
            }

            // Only X is set and Y stays at its default; for example scale 1 and width 577 give
            // 288.5, which is then negated to -288.5.
            Offset.X = scale * DrawRect.Width * 0.5f;
            Offset.X = -Offset.X;


        }


    }
}
