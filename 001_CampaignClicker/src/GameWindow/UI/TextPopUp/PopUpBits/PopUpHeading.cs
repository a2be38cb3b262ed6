/*
 * Draws a pop-up's title text in the heading colour, 50 units below the pop-up offset. The scale
 * is 1.5 in portrait and 1 in landscape. SetPositionOnRotate resets both position and scale, and
 * the constructor calls it once. At draw time the scale is also multiplied by Game1.GiilsMult and
 * the platform text multiplier.
 */
using GalvoVio;
using GalvoVio.Rendering;
using GalvoVio.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using CampaignClicker;
using CampaignClicker.Audio;
using CampaignClicker.GenericUI;

namespace CampaignClicker.GameWindow.UI.TextPopUp.PopUpBits
{
    class PopUpHeading : GameObject
    {
        string TextToWrite;

        public PopUpHeading(string TextForHeading)
        {


            TextToWrite = TextForHeading;

            SetAllColours(ColourData.PopUpBoxTextHeadingColour);

            SetPositionOnRotate();
        }

        public void UpdatePopUpHeading()
        {
            
        }

        public void SetPositionOnRotate()
        {
            // The position is relative to the pop-up. DrawPopUpHeading adds the offset, so it is
            // rebuilt fresh here rather than accumulated.
            vLocation = new Vector2(0f, 50f);
            if (Orientation.IsLandscape == false)
            {
                scale = 1.5f;

            }
            else
            {
               


                scale = 1f;

            }
        }

        public void DrawPopUpHeading(Vector2 Offset, SpriteBatch pointspritebatch)
        {
            // The heading moves with the pop-up. For example, an offset of (200, 100) draws it at
            // (200, 150).
            TextFunctions.DrawJustifiedText(TextToWrite, scale * (Game1.GiilsMult )* FlagSettings.TextSizeMultiplierForLandscapePlatforms, Offset + vLocation, GetColour(), fAlpha, AssetContainer.GillSana_Font, pointspritebatch, false, false);
        }

    }
}
