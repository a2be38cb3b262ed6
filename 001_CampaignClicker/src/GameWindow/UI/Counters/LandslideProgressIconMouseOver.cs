/*
 * Draws a highlight sprite over a parent object at the parent's position and scale, centred, from
 * the title-screen sheet.
 */
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.Audio;

namespace CampaignClicker.GameWindow.UI.Counters
{
    class LandslideProgressIconMouseOver : GalvoVio.GameObject
    {
        public LandslideProgressIconMouseOver()
        {
            DrawRect = new Rectangle(0, 493, 54, 19);
        }

        /// <summary>
        /// Empty per-frame update.
        /// </summary>
        public void UpdateLandslideProgressIconMouseOver() 
        {
        }

        public void DrawLandslideProgressIconMouseOver(GameObject Parent, Vector2 Offset)
        {
            // Location and scale are copied on every draw, so the highlight follows the parent
            // without separate updates.
            vLocation = Parent.vLocation;
            scale = Parent.scale;
            SetDrawOriginToCentre();
            Draw(AssetContainer.pointspritebatch, AssetContainer.TitleScreen_CC, Offset);
        }
    }
}
