/*
 * Declares an end-game progress manager whose methods do nothing, and a progress text object that
 * lays out a paragraph at a fixed spot. The paragraph is built only in SetPorsitionsOnRotate,
 * which sizes it for the current orientation. The text object's update and draw methods do
 * nothing.
 */
using System;
using GalvoVio;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio.Rendering;
using Microsoft.Xna.Framework;
using GalvoVio.Sub_Texture;
using GalvoVio.Text;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using GalvoVio.Particles;
using GalvoVio.Objects;
using CampaignClicker.Characters;
using CampaignClicker.UIWindow.Stats;

namespace CampaignClicker.ProgressTowardsNewCharcter
{
    class EndGameProgressManager
    {
        public EndGameProgressManager()
        {
        }
        public void UpdateEndGameProgressManager()
        {
        }
        public void DrawEndGameProgressManager()
        {
        }
    }

    class ProgressTextManager : GalvoVio.GameObject
    {
        GalvoVio.Text.ParagraphTeletext text2;
        /// <summary>
        /// Starts empty and is upper-cased each time the paragraph is built.
        /// </summary>
        string Text = string.Empty;
        public ProgressTextManager(Player player)
        {
            vLocation = new Vector2(512, 100);
            text2 = new GalvoVio.Text.ParagraphTeletext(false);
        }
        public void UpdateProgressTextManager()
        {

        }
        public void DrawProgressTextManager()
        {
        }
        public void SetPorsitionsOnRotate()
        {
            scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(1);
            // This run of X characters is passed to SetUpParagraph along with the text; landscape
            // uses a longer run than portrait.
            string Size = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            if (Orientation.IsLandscape)
            {

                Size = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            }
            // The font size is 0.3 of the orientation scale, so each rotation rebuilds the
            // paragraph at the new size.
            text2.SetUpParagraph(Vector2.Zero, 0, AssetContainer.GillSana_Font, scale * 0.3f, Text.ToUpper(), Size, false, false, 2, 1, false, -1);
            text2.AutoCompleteParagraph();
        }
    }
}
