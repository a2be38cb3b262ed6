/*
 * Draws the swap-faction highlight over a parent. Its sprite depends on which faction is on
 * screen, and it can draw from either of two sheets.
 */
using System;
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.Audio;

namespace CampaignClicker.GameWindow.UI.Counters
{
    class SwapFactionButtonMouseOver: GameObject
    {
        public SwapFactionButtonMouseOver() 
        {
            SetDrawRectForFaction();
        }

        /// <summary>
        /// The faction is read only here, so this must be called again whenever the on-screen
        /// faction changes.
        /// </summary>
        public void SetDrawRectForFaction() 
        {
            if (Gameflags.GetCurrentlyOnScreenFaction() == Faction.Republican_Trump_Right)
            {
                // Used when the faction on screen matches the checked value; otherwise the sprite
                // at Y 807 is used.
                DrawRect = new Rectangle(132, 845, 37, 37);
            }
            else 
            {
                DrawRect = new Rectangle(132, 807, 37, 37);
            
            }
            SetDrawOriginToCentre();
        }

        /// <summary>
        /// IsSkipButton picks the UI sheet; otherwise the title-screen sheet is used.
        /// </summary>
        public void DrawSwapFactionButtonMouseOver(GameObject Parent, Vector2 Offset, Boolean IsSkipButton) 
        {
            if (bActive)
            {
                scale = Parent.scale;
                vLocation = Parent.vLocation;
                if (IsSkipButton)
                {
                    Draw(AssetContainer.pointspritebatch, AssetContainer.UISheet, Offset);
                }
                else
                {
                    Draw(AssetContainer.pointspritebatch, AssetContainer.TitleScreen_CC, Offset);
                }
            }
        }
    }
}
