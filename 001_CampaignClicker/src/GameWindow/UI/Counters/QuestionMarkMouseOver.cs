/*
 * Draws a question-mark highlight over a parent object, using one of three sprites chosen at
 * construction.
 */
using System;
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.Audio;

namespace CampaignClicker.GameWindow.UI.Counters
{
    class QuestionMarkMouseOver : GameObject
    {
        /// <summary>
        /// Later checks override earlier ones, so when both flags are true the help-shortcut sprite
        /// wins over the high-resolution one.
        /// </summary>
        public QuestionMarkMouseOver(Boolean IsHighRes, Boolean IsForShortCutToHelp = false)
        {
            DrawRect = new Rectangle(0, 550, 31, 31);
            if (IsHighRes)
            {
                DrawRect = new Rectangle(361, 933, 89, 91);
            }
            if (IsForShortCutToHelp)
            {
                DrawRect = new Rectangle(51, 513, 37, 36);
            }
        }

        public void UpdateQuestionMarkMouseOver()
        {
            
        }

        /// <summary>
        /// The caller supplies the batch and texture. Position and scale are copied from the parent
        /// on every draw.
        /// </summary>
        public void DrawQuestionMarkMouseOver(SpriteBatch pointspritebatch, Texture2D Image, Vector2 Offset, GameObject parent)
        {
            vLocation = parent.vLocation;
            SetDrawOriginToCentre();
            scale = parent.scale;
            Draw(pointspritebatch, Image, Offset);
        }
    }
}
