/*
 * Draws the glow behind a debate button at the parent's position and scale, only while
 * DebateButton has marked it hovered.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace CampaignClicker.GameWindow.UI
{
    class DebateButtonMouseOver : GalvoVio.GameObject
    {
        public DebateButtonMouseOver()
        {
            // Starts hidden; DebateButton sets it on hover each update.
            bActive = false;
            SetRectangle(false);
        }

        /// <summary>
        /// Always sets the same glow sprite and centres the origin.
        /// </summary>
        public void SetRectangle(Boolean UsingInf)
        {
            DrawRect = new Rectangle(606, 903, 48, 48);
            SetDrawOriginToCentre();
        }

        public void DrawDebateButtonMouseOver(GameObject Parent, Vector2 Offset, SpriteBatch pointspritebatch) 
        {
            if (bActive)
            {
                vLocation = Parent.vLocation;
                scale = Parent.scale;
                Draw(pointspritebatch, AssetContainer.UISheet, Offset);
            }
        }
    }
}
