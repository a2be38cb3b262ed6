/*
 * Draws one translucent sprite from the icons sheet, tinted with the colour of the given map page
 * and centred horizontally at y 400. The constructor sets the scale once, and SetPositionsOnRotate
 * must be called again after a rotation to refresh it.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.App;
using GalvoVio;
using Microsoft.Xna.Framework;
using CampaignClicker.GameWindow;
using Rendering = GalvoVio.Rendering;

namespace CampaignClicker.GameWindow.UI.HowToPlay.Maps
{
    class LockedPad : GameObject
    {
        public LockedPad(MapPages mappage)
        {
			SetAllColours(PageData.GetPageColour(InfoHelpPageType.None, false,mappage));
			DrawRect = new Rectangle(945, 586, 79, 110);
			SetDrawOriginToCentre();
			SetPositionsOnRotate();

			vLocation = new Vector2( GFXElements.SCREEN_WIDTH / 2 , 400);

			this.SetAlpha(0.5f);
        }

        public void UpdateLockedPad()
        {

        }

        public void DrawLockedPad(Vector2 Offset,float MaterAlpha)
        {
			// The final alpha is the pad's own 0.5 times the caller's master alpha, so a master
			// alpha of 0.8 draws it at 0.4.
			Draw(AssetContainer.spriteBatchTopLayer, AssetContainer.IconsSheet, vLocation + Offset, scale, 0, true, DrawRect, fAlpha*MaterAlpha, GetColour());
        }

		public void SetPositionsOnRotate()
		{
			// The base scale of 2 goes through the orientation helper so the pad keeps its size
			// across rotations.
			scale = Rendering.OrientationMath.GetScaleToMatchRotation(2, false);
		}
    }
}
