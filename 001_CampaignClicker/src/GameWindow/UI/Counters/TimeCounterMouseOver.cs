/*
 * Draws the time-counter highlight over a parent with a fixed top-left origin.
 */
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.Audio;

namespace CampaignClicker.GameWindow.UI.Counters
{
    class TimeCounterMouseOver : GalvoVio.GameObject
    {
        public TimeCounterMouseOver()
        {
            // Immediately replaced by the next assignment, so the 49x19 sprite is the one used.
            DrawRect = new Rectangle(55, 493, 19, 19);
            DrawRect = new Rectangle(0, 582, 49, 19);
        }

        public void UpdateTimeCounterMouseOver()
        {
            
        }

        public void DrawTimeCounterMouseOver(Vector2 Offset, GameObject Parent)
        {
            if (bActive)
            {
                // A fixed origin of (4, 4) is used instead of the centre.
                DrawOrigin.Y = 4;
                DrawOrigin.X = 4;
                scale = Parent.scale;
                vLocation = Parent.vLocation;
                Draw(AssetContainer.pointspritebatch, AssetContainer.TitleScreen_CC, Offset);
            }
        }
    }
}
