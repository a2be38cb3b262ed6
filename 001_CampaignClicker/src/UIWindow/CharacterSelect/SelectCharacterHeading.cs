/*
 * Draws the "SELECT CANDIDATE" title above the candidate grid. In portrait it is one line. In
 * landscape it is split into two lines, scaled further by the screen-ratio reduction factor. Its
 * position and scale are recomputed only when the owner calls SetPosiionOnRotate.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

using CampaignClicker.Effects;
using CampaignClicker.Server;
using GalvoVio;
using GalvoVio.Assets;
using GalvoVio.Rendering;
using GalvoVio.Text;

using GalvoVio.Objects;
namespace CampaignClicker.UIWindow.CharacterSelect
{
    class SelectCharacterHeading : GameObject
    {
        public SelectCharacterHeading()
        {
            vLocation = new Vector2(512 , 70);

        }

        public void UpdateSelectCharacterHeading()
        {

        }
        public void DrawSelectCharacterHeading(Vector2 Offset)
        {
            // In landscape the two words are stacked 65 units apart and drawn with spriteBatch;
            // portrait uses pointspritebatch.
            if(Orientation.IsLandscape)
            {
                             TextFunctions.DrawJustifiedText( "SELECT", scale * Galvovio.ScreenRationReductionMultiplier.Y, vLocation+Offset, GetColour(), fAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatch);
                             TextFunctions.DrawJustifiedText( "CANDIDATE", scale * Galvovio.ScreenRationReductionMultiplier.Y, vLocation+Offset+new Vector2(0,65), GetColour(), fAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatch);
   
            }
            else
            {
            	                  TextFunctions.DrawJustifiedText( "SELECT CANDIDATE", scale , vLocation+Offset, GetColour(), fAlpha, AssetContainer.GillSana_Font, AssetContainer.pointspritebatch);

            }
   
        }
        public void SetPosiionOnRotate()
        {
            // The position is reset to the portrait default first, so the landscape override below
            // starts from a known value on every rotation.
            vLocation = new Vector2(512 , 70);
            scale = OrientationMath.GetScaleToMatchRotation(0.5f, false);
                   
            if(Orientation.IsLandscape)
            {
                // In landscape the heading is placed at half the trophies X position, negated, and
                // near the top at y 40.
                vLocation = new Vector2(MobileUIHeightManager.TrophiesPos.X*-0.5f  , 40);
                
            }
        }
    }
}
