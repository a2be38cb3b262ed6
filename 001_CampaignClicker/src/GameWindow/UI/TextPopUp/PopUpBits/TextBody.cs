/*
 * Lays out and draws the body paragraph of a pop-up below the heading and any icon.
 * SetPositionsOnRotate, which the constructor calls, builds a new paragraph object each time and
 * completes it at once with AutoCompleteParagraph, so the whole text is ready for the first draw.
 * The sample string and the text scale depend on the pop-up size and the orientation. DrawTextBody
 * draws the paragraph at the pop-up offset plus Position.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalvoVio.Rendering;
using GalvoVio.Text;
using CampaignClicker;
using CampaignClicker.Audio;
using CampaignClicker.GenericUI;
using CampaignClicker.GameWindow;
using CampaignClicker.GameWindow.UI.ButtonBox;
using CampaignClicker.GameWindow.UI.TextPopUp;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
namespace CampaignClicker.GameWindow.UI.TextPopUp.PopUpBits
{
    class TextBody
    {

        ParagraphTeletext text;
        Vector2 Position;




        float IconHeight;
        string TextForParagraph;
        PopUpSize popupsize;
        public TextBody(string TextToUse, float _IconHeight, PopUpSize _popupsize)
        {
            popupsize = _popupsize;
            IconHeight = _IconHeight;
            TextForParagraph = TextToUse;
            SetPositionsOnRotate();
        }

        public void SetPositionsOnRotate()
        {
            // Building a new paragraph on each rotation redoes the layout with the current
            // orientation's scale and sample string.
            text = new ParagraphTeletext(false);

            String S = "XXXXXXXXXXXXXXXXXXXXXX";

            // ReallyBig pop-ups pass a longer sample string, and a longer one again in landscape.
            // Every other size uses the default.
            if (popupsize == PopUpSize.ReallyBig)
            {
                S = "XXXXXXXXXXXXXXXXXXXXXXXXXX";
                if (GalvoVio.Orientation.IsLandscape == true)
                {
                    S = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
                }
            }

            // The base scale of 4 is snapped to the current rotation's resolution and then
            // multiplied by the platform text multiplier.
            float TextScale = 4f;
            TextScale = OrientationMath.GetResolutionSnappedScaleToMatchRotation(TextScale);
            text.SetUpParagraph(Vector2.Zero, 0f, AssetContainer.MainFont, TextScale * FlagSettings.TextSizeMultiplierForLandscapePlatforms, TextForParagraph, S, false, false, 2f, 0.8f,false,-1);
            text.AutoCompleteParagraph();

            Position = new Vector2(0f, 100f);

            // Only this second assignment takes effect. The body starts 100 units below the offset
            // plus the icon height, so a 96-unit icon places it at y = 196.
            Position = new Vector2(0f, 100f+ IconHeight);
        }

        public void DrawTextBody(Vector2 Offset, SpriteBatch pointspritebatch)
        {
            text.DrawParagraphTeletext(AssetContainer.MainFont, pointspritebatch, Offset + Position,true);
        }



    }
}
