/*
 * Declares a skip button that sets a sprite and scale at construction. Its update, draw and
 * rotation methods have empty bodies, so it neither reacts to input nor draws.
 */
using System;
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.GameWindow.UI.Counters;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.GameWindow.Particles;

namespace CampaignClicker.GameWindow.UI
{
    class TextSkipButton : GameObject
    {
        /// <summary>
        /// DrawRect is reassigned several times; the last rectangle, 44x44, is the one kept.
        /// </summary>
        public TextSkipButton ()
        {
            DrawRect = Game1.WHitePixelRect;
            scale = 10;
            SetDrawOriginToCentre();

            DrawRect = new Rectangle(721, 964, 32, 32);
            DrawRect = new Rectangle(655, 903, 44, 44);
        }


        public void UpdateTextSkipButton(float DeltaTime, Player player, Vector2 Offset, Boolean AllowTaps)
        {
           

        }

        public void DrawTextSkipButton(Vector2 Offset)
        {
            
        }

        public void SetPositionsOnROtate()
        {

        }
    }
}
