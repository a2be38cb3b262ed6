/*
 * Draws the special-offer highlight over a parent. SetRectangle switches between the active and
 * inactive offer sprites.
 */
using System;
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.Audio;

namespace CampaignClicker.GameWindow.UI.Counters
{
    class SpecialOffer_MouseOver : GalvoVio.GameObject
    {
        public SpecialOffer_MouseOver()
        {
            DrawRect = new Rectangle(0, 513, 50, 36);
            SetDrawOriginToCentre();
        }

        /// <summary>
        /// Resets to the active sprite first, so repeated calls follow the current flag.
        /// </summary>
        public void SetRectangle(Boolean offerisActive)
        {
            DrawRect = new Rectangle(0, 513, 50, 36);
            if (!offerisActive)
            {
                DrawRect = DrawRect = new Rectangle(51, 513, 37, 36);
            }
        }

        public void DrawSpecialOffer_MouseOver(GameObject Parent, Vector2 Offset)
        {
            if (bActive)
            {
                SetDrawOriginToCentre();
                // Centres the origin and then pins X to 4, so the sprite is anchored near its left
                // edge.
                DrawOrigin.X = 4;
                scale = Parent.scale;
                vLocation = Parent.vLocation;
                Draw(AssetContainer.pointspritebatch, AssetContainer.TitleScreen_CC, Offset);
            }
        }
    }
}
